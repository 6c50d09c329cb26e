/*
 * Checks Packet in both directions: building '@' + code + data + '#' request strings from a kind
 * and an argument, and parsing replies into fields. Some replies are written into the shared
 * Define.GV.Relay and Define.RegControl, so tests that touch that state reset it at their end.
 */
using UnitedUI;
using Xunit;

// Define holds static state that every test shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnitedUI.Tests
{
    public class PacketTests
    {
        [Fact]
        public void SendStringsCarryCodeAndData()
        {
            string sRead = Define.RegControl.GetReadStr();
            Assert.Equal("@RR" + sRead + "#", Packet.GetSendPacketString(Packet.Kinds.RegRead, sRead));
            // In these cases a boolean argument becomes one letter: true gives E for the touch
            // monitor and false gives D for the percent monitor, while a null argument sends the
            // code alone.
            Assert.Equal("@RTE#", Packet.GetSendPacketString(Packet.Kinds.RegMonTouch, true));
            Assert.Equal("@RPD#", Packet.GetSendPacketString(Packet.Kinds.RegMonPercent, false));
            Assert.Equal("@HF#", Packet.GetSendPacketString(Packet.Kinds.HwReadJigFwVer, null));
        }

        [Fact]
        public void RegisterReadReplyGivesCountAndData()
        {
            Packet pk = new Packet("@RR0201120561#");
            Assert.True(pk.IsPacket);
            Assert.Equal(Packet.Kinds.RegRead, pk.Kind);
            // For RR0201120561 the count is 02, followed by the pairs 0112 and 0561, which are
            // kept as RegData; a reply of FF alone gives count -1, failure F and no data.
            Assert.Equal(2, pk.RCount);
            Assert.Equal("S", pk.Succ);
            Assert.Equal("01120561", pk.RegData);

            pk = new Packet("@RRFF#");
            Assert.Equal(-1, pk.RCount);
            Assert.Equal("F", pk.Succ);
            Assert.Null(pk.RegData);
        }

        [Fact]
        public void FixedLayoutRepliesSplitIntoFields()
        {
            Packet pk = new Packet("@RP0003012.50#");
            // The RP data splits into a four-character channel and a six-character percent; the HF
            // data splits into five, eight and the remaining characters.
            Assert.Equal("0003", pk.Channel);
            Assert.Equal("012.50", pk.Percent);

            pk = new Packet("@HFV1.0020261213JIGSTUB#");
            Assert.Equal("V1.00", pk.FWVersion);
            Assert.Equal("20261213", pk.FWMakeDate);
            Assert.Equal("JIGSTUB", pk.FWTargetIC);

            Assert.Equal("48", new Packet("@RC48#").ChipID);
        }

        [Fact]
        public void RelayReplyLandsInGlobalRelay()
        {
            new Packet("@HR1010#");
            // The four relay characters 1, 0, 1, 0 map in order to 12V, 5V, I2C and reset.
            Assert.True(Define.GV.Relay.H12V);
            Assert.False(Define.GV.Relay.H5V);
            Assert.True(Define.GV.Relay.HI2C);
            Assert.False(Define.GV.Relay.HReset);
            Define.GV.Relay.Set("0000");
        }

        [Fact]
        public void SingleReadReplyLandsInRegisterTable()
        {
            Packet pk = new Packet("@RX3A5C#");
            Assert.Equal("S", pk.Succ);
            Assert.Equal("5C", Define.RegControl.GetData("3A").Value);
            Define.RegControl.Datas["3A"].SetVal2("00");
        }

        [Fact]
        public void UnknownHeadAndShortPercentAreNotPackets()
        {
            Assert.False(new Packet("@ZZ12#").IsPacket);
            // An unknown code, or an RP reply shorter than its ten data characters, is not a
            // packet.
            Assert.False(new Packet("@RP0001#").IsPacket);
        }
    }
}
