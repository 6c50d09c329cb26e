// Stand-in for the test jig that UnitedUI drives over a serial port: reads command frames
// '@' + code + data + '#' and answers each with '@' + the same code + data + '#', from state kept
// in memory. Usage: mono JigStub.exe PORT
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace JigStub
{
    class Program
    {
        private static Dictionary<string, string> m_dicReg = new Dictionary<string, string>();
        private static string m_sChipId = "48";
        private static string m_sEeprom = null;
        private static string m_sInterval = "0064";
        private static string m_sRelay = "0000";
        private static string m_sSpeed = "0190";

        static void Main(string[] args)
        {
            SerialPort port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One);
            string sBuf = "";
            int iStart;
            int iEnd;

            port.Open();
            Console.WriteLine("JigStub on " + args[0]);
            while (true)
            {
                // Mono raises no DataReceived: poll.
                if (port.BytesToRead == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }

                sBuf += port.ReadExisting();
                while ((iStart = sBuf.IndexOf('@')) >= 0 && (iEnd = sBuf.IndexOf('#', iStart)) >= 0)
                {
                    string sFrame = sBuf.Substring(iStart, iEnd - iStart + 1);

                    sBuf = sBuf.Substring(iEnd + 1);
                    Console.WriteLine("<- " + sFrame);
                    try
                    {
                        string sCode = sFrame.Substring(1, 2);
                        string sAnswer = Answer(sCode, sFrame.Substring(3, sFrame.Length - 4));
                        if (sAnswer != null)
                        {
                            port.Write("@" + sCode + sAnswer + "#");
                            Console.WriteLine("-> @" + sCode + sAnswer + "#");
                        }
                    }
                    catch (Exception e)
                    {
                        // a request too short for its code gets no answer
                        Console.WriteLine("   " + e.Message);
                    }
                }
            }
        }

        private static string RegVal(string sAddr)
        {
            return m_dicReg.TryGetValue(sAddr, out string sVal) ? sVal : "00";
        }

        /// <summary>
        /// The answer's data for one request, or null for no answer.
        /// </summary>
        private static string Answer(string sCode, string sData)
        {
            switch (sCode)
            {
                case "RR":
                case "RA":
                    {
                        // count, then that many addresses; answered with address and value each
                        int iCnt = Convert.ToInt32(sData.Substring(0, 2), 16);
                        string sAns = sData.Substring(0, 2);
                        for (int ii = 0; ii < iCnt; ii++)
                        {
                            string sAddr = sData.Substring(2 + ii * 2, 2);
                            sAns += sAddr + RegVal(sAddr);
                        }
                        return sAns;
                    }
                case "RW":
                    {
                        int iCnt = Convert.ToInt32(sData.Substring(0, 2), 16);
                        for (int ii = 0; ii < iCnt; ii++)
                        {
                            m_dicReg[sData.Substring(2 + ii * 4, 2)] = sData.Substring(4 + ii * 4, 2);
                        }
                        return "S";
                    }
                case "RX": return sData.Substring(0, 2) + RegVal(sData.Substring(0, 2));
                case "RC": return m_sChipId;
                case "RH": m_sChipId = sData; return m_sChipId;
                case "RI": m_dicReg.Clear(); return "";
                case "RK": m_sEeprom = sData; return "S";
                case "RJ": return m_sEeprom ?? "00";
                case "RL":
                case "RM":
                case "RN": return "S";
                case "RT": return "00";
                case "RP":
                case "RO": return "0001" + "000.00";
                case "MR": return m_sInterval;
                case "MW": m_sInterval = sData; return m_sInterval;
                case "HR": return m_sRelay;
                case "HW": m_sRelay = sData; return m_sRelay;
                case "HF": return "V1.00" + "20261213" + "JIGSTUB";
                case "HL": return "JIGSTUB-LIB-1.0";
                case "HD": return m_sSpeed;
                case "HP": m_sSpeed = sData; return m_sSpeed;
                default: return null;
            }
        }
    }
}
