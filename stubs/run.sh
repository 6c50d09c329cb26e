#!/usr/bin/env bash
# Starts UnitedUI against the jig stand-in (stubs/JigStub) over a virtual serial cable made by
# socat. In the program, open the port /tmp/ttyUnitedUI.
set -e
cd "$(dirname "$0")/.."
dotnet build src/UnitedUI.csproj
dotnet build stubs/JigStub/JigStub.csproj
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
SHIM="$PWD/stubs/bin/ptyshim.so"

rm -f /tmp/ttyUnitedUI /tmp/ttyJig
socat pty,raw,echo=0,link=/tmp/ttyUnitedUI pty,raw,echo=0,link=/tmp/ttyJig &
SOCAT_PID=$!
trap 'kill ${JIG_PID:-} $SOCAT_PID 2>/dev/null' EXIT
while [ ! -e /tmp/ttyJig ] || [ ! -e /tmp/ttyUnitedUI ]; do sleep 0.1; done

LD_PRELOAD="$SHIM" mono stubs/JigStub/bin/Debug/net48/JigStub.exe /tmp/ttyJig &
JIG_PID=$!
LD_PRELOAD="$SHIM" mono src/bin/Debug/net48/UnitedUI.exe
