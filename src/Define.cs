/*
 * Keeps the application's shared constants and static state, turns jig reply strings into typed
 * Packet objects, builds outgoing command strings, and models one 8-bit register with per-bit
 * write masks. A reply goes through RecvSet, which cuts out the two-character head and the data,
 * then _set_pkkind maps the head to a Kind, and _set_pk splits the data according to that kind.
 * Parsing is not isolated: some replies write straight into Define.RegControl and Define.GV.Relay,
 * or pass values to forms registered in Define. GetSendPacketString goes the other way, wrapping a
 * head and its data as "@" + head + data + "#". CRegister stores its address and value as hex
 * text, and SetVal merges a new value while keeping the bits that are disabled.
 */
using ADLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Every member is const or static, so all forms and packets read and write one shared copy of
    /// this state.
    /// </summary>
    class Define
    {
        public const int MAX_CH_CNT = 10;
        /// <summary>
        /// Indices 8 and 9 are the last two of the MAX_CH_CNT slots, so arrays sized by MAX_CH_CNT,
        /// such as Threshold, include them.
        /// </summary>
        public const int CH_DM1_IDX = 8;
        public const int CH_DM2_IDX = 9;
        public const int MAX_MFM_CNT = 13;
        /// <summary>
        /// Kept as two hex characters, the same text form CRegister uses for its addresses.
        /// </summary>
        public const string CHIP_ID_ADDR = "06";

        /// <summary>
        /// None (-1) means nobody is logged in, and LoginID starts at that value.
        /// </summary>
        public enum ELoginIds
        {
            None = -1,
            Engineer = 0,
            Test,
            Work,
            Admin,
        }

        public enum MDDisplay
        {
            None = -1,
            Touch = 0,
            ALL,
        }

        public static string T_Version = "V1.26";

        public static bool PercentFilter { get; set; }
        /// <summary>
        /// Packet calls Invoke on these forms through "?.", so while a form is left null its
        /// display update is skipped.
        /// </summary>
        public static FormChangeI2cSpeed FrmChangeI2cSpeed { get; set; }
        public static FormChangeMonInterval FrmChangeMonInterval { get; set; }
        public static FormMain FrmMain { get; set; }
        public static FormLogin FrmLogin { get; set; }

        /// <summary>
        /// Packet reads the delDisplaySpeed and delDisplayMonInterval delegates and the Relay
        /// object from this instance.
        /// </summary>
        public static Class.CGlobalVariable GV { get; } = new Class.CGlobalVariable();
        /// <summary>
        /// RegSingleRead replies write their address and value into this object while the packet is
        /// still being parsed.
        /// </summary>
        public static CRegData RegControl { get; } = new CRegData();
        /// <summary>
        /// Holds one entry per channel, but the setter can replace the array, so its length is only
        /// MAX_CH_CNT until someone assigns a new one.
        /// </summary>
        public static double[] Threshold { get; set; } = new double[MAX_CH_CNT];
        public static Queue<Packet> RpkQue { get; } = new Queue<Packet>();
        public static Queue<string> ReceiveDataQue { get; } = new Queue<string>();
        public static MDDisplay MonDataDisplay { get; set; } = MDDisplay.None;
        public static CMonitorData MonData { get; } = new CMonitorData();
        public static int SenseLoop { get; set; } = 0;
        public static int AverageCnt { get; set; } = 4;
        public static string ChipId { get; set; } = "48";
        public static string ComPort { get; set; } = "";
        public static ELoginIds LoginID { get; set; } = ELoginIds.None;
    }

    /// <summary>
    /// Holds one parsed jig reply. All parsing runs in the constructor or RecvSet, and afterwards
    /// the read-only properties expose the fields that apply to that Kind. Fields that do not apply
    /// stay null or at zero.
    /// </summary>
    class Packet
    {
        public enum Kinds
        {
            PK_NONE = -1,
            RegReadBaseInfo = 0,
            RegReadChipId,
            RegWriteChipId,
            RegSwReset,
            JigReadEeprom,
            JigWriteEeprom,
            IcWriteEeprom,
            IcVerifyEeprom,
            IcClearEeprom,
            RegMonPercentOneCh,
            RegMonPercent,
            RegRead,
            RegMonTouch,
            RegWrite,
            RegSingleRead,  // 단일 리드추가.
            MonReadMonInterval,
            MonSetMonInterval,
            HwReadRelayStatus,
            HwSetRelayStatus,
            HwReadJigFwVer,
            HwReadJigLibVer,
            HwReadJigI2cSpeed,
            HwSetJigI2cSpeed,
        }

        /// <summary>
        /// GetSendPacketString looks up a head by position with ElementAt((int)kind), so these
        /// entries must stay in the same order as Kinds, starting at RegReadBaseInfo = 0. This
        /// table and the switch in _set_pkkind must also list the same head-to-kind pairs.
        /// </summary>
        private static Dictionary<string, Kinds> m_dicPacket = new Dictionary<string, Kinds>()
        {
            {  "RA", Kinds.RegReadBaseInfo },
            {  "RC", Kinds.RegReadChipId },
            {  "RH", Kinds.RegWriteChipId },
            {  "RI", Kinds.RegSwReset },
            {  "RJ", Kinds.JigReadEeprom },
            {  "RK", Kinds.JigWriteEeprom },
            {  "RL", Kinds.IcWriteEeprom },
            {  "RM", Kinds.IcVerifyEeprom },
            {  "RN", Kinds.IcClearEeprom },
            {  "RO", Kinds.RegMonPercentOneCh },
            {  "RP", Kinds.RegMonPercent },
            {  "RR", Kinds.RegRead },
            {  "RT", Kinds.RegMonTouch },
            {  "RW", Kinds.RegWrite },
            {  "RX", Kinds.RegSingleRead },
            {  "MR", Kinds.MonReadMonInterval },
            {  "MW", Kinds.MonSetMonInterval },
            {  "HR", Kinds.HwReadRelayStatus },
            {  "HW", Kinds.HwSetRelayStatus },
            {  "HF", Kinds.HwReadJigFwVer },
            {  "HL", Kinds.HwReadJigLibVer },
            {  "HD", Kinds.HwReadJigI2cSpeed },
            {  "HP", Kinds.HwSetJigI2cSpeed },
        };

        /// <summary>
        /// Set to true by _set_pkkind for a known head. It goes back to false for an unknown head
        /// or when _set_pk throws while splitting the data.
        /// </summary>
        private bool m_bPKData = false;
        private string m_sRecv = null;
        private Kinds m_PKKind = Kinds.PK_NONE;

        private string m_sHead = null;
        private string m_sData = null;

        private string m_sTouch = null;
        private string m_sChStr = null;
        private string m_sPercent = null;
        /// <summary>
        /// Stays 0 until a read reply is parsed, and becomes -1 when the reply reports failure.
        /// </summary>
        private int m_iRCnt = 0;
        private string m_sRegData = null;
        private string m_sChipID = null;
        /// <summary>
        /// Read replies set this to "S" or "F". Write and EEPROM replies copy the raw data into it
        /// unchanged.
        /// </summary>
        private string m_sSucc = null;

        private bool m_b12V = false;
        private bool m_b5V = false;
        private bool m_bI2C = false;
        private bool m_bReset = false;

        private string m_sFWVer = null;
        private string m_sMakeDate = null;
        private string m_sFWTargetIC = null;

        private string m_jigLibVer;             // 지그 Firmware Lib 버전.
        /// <summary>
        /// This field and m_monInterval have no getter. They are only passed to the registered
        /// forms, and RecvSet(Packet) does not copy them.
        /// </summary>
        private ushort m_jigI2cSpeed;             // I2C 스피드.
        private ushort m_monInterval;             // Monitoring Interval.
        public string JigLibVer { get { return m_jigLibVer; } set { m_jigLibVer = value; } }
        public bool IsPacket => m_bPKData;
        public Kinds Kind => m_PKKind;
        public string Head => m_sHead;
        public string Data => m_sData;
        public string Channel => m_sChStr;
        public string Percent => m_sPercent;
        public int RCount => m_iRCnt;
        public string RegData => m_sRegData;
        public string ChipID => m_sChipID;
        public string Succ => m_sSucc;
        public bool H12V => m_b12V;
        public bool H5V => m_b5V;
        public bool HI2C => m_bI2C;
        public bool HReset => m_bReset;
        public string Touch => m_sTouch;
        public string FWVersion => m_sFWVer;
        public string FWMakeDate => m_sMakeDate;
        public string FWTargetIC => m_sFWTargetIC;

        /// <summary>
        /// Because parsing happens here, a malformed string can throw out of the constructor
        /// itself, as well as leave IsPacket false.
        /// </summary>
        public Packet(string recvdata)
        {
            RecvSet(recvdata);
        }

        /// <summary>
        /// The order matters: the head must be cut first so the kind can be set, and the kind must
        /// be set before _set_pk, which branches on it. A null string throws a
        /// NullReferenceException at the first Substring.
        /// </summary>
        public virtual void RecvSet(String recvdata)
        {
            m_sRecv = recvdata;
            m_sHead = m_sRecv.Substring(1, 2);
            _set_pkkind();
            // Drops the leading '@', the two-character head and the closing '#', so a reply like
            // "@RR02ABCD#" gives data "02ABCD". A string shorter than four characters throws here,
            // before _set_pk can catch anything.
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 - 2);
            _set_pk();
        }

        /// <summary>
        /// Copies the parsed fields but not m_jigLibVer, m_jigI2cSpeed or m_monInterval. It also
        /// does not repeat the side effects of parsing on RegControl, Relay or the forms.
        /// </summary>
        public virtual void RecvSet(Packet pk)
        {
            m_bPKData = pk.m_bPKData;   //패킷인지?
            m_PKKind = pk.m_PKKind;     //패킷 종류
            m_sRecv = pk.m_sRecv;       //받아온 패킷

            m_sHead = pk.m_sHead;       //헤더
            m_sData = pk.m_sData;       //데이터

            m_sTouch = pk.m_sTouch;     // Mon_Touch 결과 데이터만
            m_sChStr = pk.m_sChStr;     //Mon_Percent channel번호만
            m_sPercent = pk.m_sPercent; //Mon_Percent 결과 데이터만

            m_iRCnt = pk.m_iRCnt;       //읽는 갯수.   // Read, WriteChipID 
            m_sRegData = pk.m_sRegData;  //읽은 값         // Read, WriteChipID

            m_sChipID = pk.m_sChipID;    // Read, WriteChipID

            m_sSucc = pk.m_sSucc;       // Write
            m_b12V = pk.m_b12V;         // Reset
            m_b5V = pk.m_b5V;
            m_bI2C = pk.m_bI2C;
            m_bReset = pk.m_bReset;

            m_sFWVer = pk.m_sFWVer;
            m_sMakeDate = pk.m_sMakeDate;
            m_sFWTargetIC = pk.m_sFWTargetIC;
        }

        /// <summary>
        /// For an unknown head, only IsPacket becomes false and m_PKKind keeps its earlier value,
        /// which is PK_NONE on a new object.
        /// </summary>
        private void _set_pkkind()
        {
            m_bPKData = true;

            switch (m_sHead)
            {
                case "RT": m_PKKind = Kinds.RegMonTouch; break;
                case "RP": m_PKKind = Kinds.RegMonPercent; break;
                case "RO": m_PKKind = Kinds.RegMonPercentOneCh; break;
                case "RR": m_PKKind = Kinds.RegRead; break;
                case "RW": m_PKKind = Kinds.RegWrite; break;
                case "RC": m_PKKind = Kinds.RegReadChipId; break;
                case "RH": m_PKKind = Kinds.RegWriteChipId; break;
                case "RA": m_PKKind = Kinds.RegReadBaseInfo; break;
                case "RI": m_PKKind = Kinds.RegSwReset; break;
                case "RX": m_PKKind = Kinds.RegSingleRead; break;
                case "RJ": m_PKKind = Kinds.JigReadEeprom; break;
                case "RK": m_PKKind = Kinds.JigWriteEeprom; break;
                case "RL": m_PKKind = Kinds.IcWriteEeprom; break;
                case "RM": m_PKKind = Kinds.IcVerifyEeprom; break;
                case "RN": m_PKKind = Kinds.IcClearEeprom; break;
                case "MR": m_PKKind = Kinds.MonReadMonInterval; break;
                case "MW": m_PKKind = Kinds.MonSetMonInterval; break;
                case "HR": m_PKKind = Kinds.HwReadRelayStatus; break;
                case "HW": m_PKKind = Kinds.HwSetRelayStatus; break;
                case "HF": m_PKKind = Kinds.HwReadJigFwVer; break;
                case "HL": m_PKKind = Kinds.HwReadJigLibVer; break;
                case "HD": m_PKKind = Kinds.HwReadJigI2cSpeed; break;
                case "HP": m_PKKind = Kinds.HwSetJigI2cSpeed; break;
                default: m_bPKData = false; break;
            }
        }

        /// <summary>
        /// Any exception from a too-short or non-hex data field is caught below. In that case
        /// IsPacket is set to false, but Kind keeps the value taken from the head.
        /// </summary>
        private void _set_pk()
        {
            try
            {
                switch (m_PKKind)
                {
                    case Kinds.RegMonTouch: m_sTouch = m_sData; break;

                    case Kinds.RegMonPercentOneCh:
                    case Kinds.RegMonPercent:
                        {
                            // The data needs at least ten characters. For example, "0003012345"
                            // gives Channel "0003" and Percent "012345".
                            m_sChStr = m_sData.Substring(0, 4);
                            m_sPercent = m_sData.Substring(4, 6);
                        }
                        break;
                    case Kinds.RegReadBaseInfo:
                    case Kinds.JigReadEeprom:
                    case Kinds.RegRead:
                        {
                            // The first two hex characters give the count. For example, "03A1B2C3"
                            // gives RCount 3, Succ "S" and RegData "A1B2C3".
                            m_iRCnt = Convert.ToInt16(m_sData.Substring(0, 2), 16);
                            // "FF" parses to 255, which is positive, so it has to be tested as
                            // text here or it would count as a successful read.
                            if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                            {
                                m_iRCnt = -1;
                                m_sSucc = "F";
                            }
                            // Reached only for counts 1 to 254. The remaining text is stored
                            // without checking its length against the count.
                            if (m_iRCnt > 0)
                            {
                                m_sSucc = "S";
                                m_sRegData = m_sData.Substring(2);
                            }
                        }
                        break;

                    case Kinds.RegSingleRead:
                        {
                            m_sSucc = "S";
                            // For data "3A7F", address "3A" and value "7F" go into RegControl.
                            // This happens while parsing, whether or not anyone looks at the
                            // packet.
                            Define.RegControl.OneByteAddr = m_sData.Substring(0, 2);
                            Define.RegControl.OneByteVal = m_sData.Substring(2, 2);
                            Define.RegControl.SetVal(Define.RegControl.OneByteAddr, Define.RegControl.OneByteVal);
                        }
                        break;

                    case Kinds.JigWriteEeprom:
                    case Kinds.RegWrite: m_sSucc = m_sData; break;

                    case Kinds.RegReadChipId:
                    case Kinds.RegWriteChipId: m_sChipID = m_sData; break;

                    case Kinds.IcWriteEeprom:
                    case Kinds.IcVerifyEeprom:
                    case Kinds.IcClearEeprom: m_sSucc = m_sData; break;

                    // The raw relay text is passed on without being parsed here, and this packet
                    // keeps no relay fields of its own.
                    case Kinds.HwReadRelayStatus: Define.GV.Relay.Set(m_sData); break;

                    case Kinds.HwReadJigFwVer:
                        {
                            // The layout is fixed: characters 0–4 are the version, 5–12 the make
                            // date, and 13 onward the target IC. Data shorter than 13 characters
                            // throws and is caught below.
                            m_sFWVer = m_sData.Substring(0, 5);
                            m_sMakeDate = m_sData.Substring(5, 8);
                            m_sFWTargetIC = m_sData.Substring(13);
                        }
                        break;

                    case Kinds.HwReadJigLibVer: m_jigLibVer = m_sData; break;
                    case Kinds.HwReadJigI2cSpeed:
                    case Kinds.HwSetJigI2cSpeed:
                        {
                            // The whole data field is read as hex, so "0190" becomes 400. Text
                            // that is not hex, or that is larger than FFFF, throws and is caught
                            // below.
                            m_jigI2cSpeed = Convert.ToUInt16(m_sData, 16);
                            Define.FrmChangeI2cSpeed?.Invoke(Define.GV.delDisplaySpeed, m_jigI2cSpeed);
                        }
                        break;

                    case Kinds.MonReadMonInterval:
                    case Kinds.MonSetMonInterval:
                        {
                            m_monInterval = Convert.ToUInt16(m_sData, 16);
                            Define.FrmChangeMonInterval?.Invoke(Define.GV.delDisplayMonInterval, m_monInterval);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // The log line includes the raw data, so the failing reply can be seen next to the
                // exception.
                SystemLog.ERROUT($"[Packet][_set_pk() : {m_sData}]");
                SystemLog.ExceptionLog(e);
                m_bPKData = false;
            }
        }

        /// <summary>
        /// 전송할 패킷 만들기.
        /// </summary>
        /// <param name="args">
        ///     [0]idx Packet.Kinds
        ///     [1]string data
        /// </param>
        /// <returns></returns>
        public static string GetSendPacketString(params object[] args)
        {
            string t_strdata = "";

            // The switch only chooses the body. The head comes from m_dicPacket further down.
            // Kinds not listed here, such as RegReadChipId or RegSwReset, are sent with an empty
            // body.
            switch ((Kinds)args[0])
            {
                case Kinds.RegReadBaseInfo:
                case Kinds.RegWriteChipId:
                case Kinds.JigWriteEeprom:
                case Kinds.IcWriteEeprom:
                case Kinds.IcVerifyEeprom:
                case Kinds.RegRead:
                case Kinds.RegWrite:
                case Kinds.RegSingleRead:
                case Kinds.MonSetMonInterval:
                case Kinds.HwSetRelayStatus:
                case Kinds.HwSetJigI2cSpeed:
                    // args[1] must be a string. Any other type throws InvalidCastException, and a
                    // missing argument throws IndexOutOfRangeException.
                    t_strdata = (string)args[1];
                    break;

                case Kinds.RegMonPercentOneCh:
                case Kinds.RegMonPercent:
                case Kinds.RegMonTouch:
                    // A true argument enables and a false one disables, so true for RegMonTouch
                    // builds "@RTE#".
                    t_strdata = (bool)args[1] ? "E" : "D";
                    break;
            }

            // For example, RegRead (11) is the twelfth entry "RR", so data "0A02" gives
            // "@RR0A02#". PK_NONE (-1) makes ElementAt throw.
            return "@" + m_dicPacket.ElementAt((int)args[0]).Key + t_strdata + "#";
        }
    }

    /// <summary>
    /// Describes one 8-bit register: its hex address and value, a name for each bit, an enable flag
    /// for each bit, an admin flag and a preserve flag.
    /// </summary>
    class CRegister
    {
        private string m_sAddr = "";            // 어드레스값.
        private string m_sValue = "";           // 현재 가지고 있는 데이터.
        /// <summary>
        /// Both arrays always start with eight elements, matching the eight bits handled by SetVal.
        /// </summary>
        private string[] m_saBName = new string[8];
        private bool[] m_baBitEn = new bool[8];
        private bool m_bAdmin = false;
        private string m_RegName = "";
        private bool m_preserve = false;

        public bool Preserve { get { return m_preserve; } set { m_preserve = value; } }
        public string RegName { get { return m_RegName; } set { m_RegName = value; } }
        public string Addr => m_sAddr;
        public string Value => m_sValue;
        public bool IsAdminEN => m_bAdmin;
        public string[] BitName => m_saBName;
        /// <summary>
        /// The setter stores the caller's array rather than a copy. SetVal then reads indices 0–7
        /// of it, so an array shorter than eight elements throws there and the exception is logged.
        /// </summary>
        public bool[] BitEn { get { return m_baBitEn; } set { m_baBitEn = value; } }

        public CRegister()
        {
            m_sAddr = "00";
            m_sValue = "00";
            m_bAdmin = false;
            m_preserve = false;

            for (int ii = 0; ii < 8; ii++)
            {
                m_saBName[ii] = "";
                m_baBitEn[ii] = true;
            }
        }

        /// <summary>
        /// Array.Copy needs at least eight elements in bit_en and in bit_name, and anything past
        /// eight is ignored. Preserve stays false.
        /// </summary>
        public CRegister(string addr, string value, bool adminEn, bool[] bit_en, string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bAdmin = adminEn;

            Array.Copy(bit_name, m_saBName, 8);
            Array.Copy(bit_en, m_baBitEn, 8);
        }

        public CRegister(string addr, string value, string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bAdmin = false;

            Array.Copy(bit_name, m_saBName, 8);

            for (int ii = 0; ii < 8; ii++)
            {
                m_baBitEn[ii] = true;
            }
        }

        public CRegister(string addr, string value, string regName, string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bAdmin = false;
            m_RegName = regName;

            Array.Copy(bit_name, m_saBName, 8);

            for (int ii = 0; ii < 8; ii++)
            {
                m_baBitEn[ii] = true;
            }
        }

        public CRegister(string addr, string value, bool adminEn, string regName, string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bAdmin = adminEn;
            m_RegName = regName;

            Array.Copy(bit_name, m_saBName, 8);

            for (int ii = 0; ii < 8; ii++)
            {
                m_baBitEn[ii] = true;
            }
        }

        /// <summary>
        /// Bit names are copied one element at a time, so a bit_name array shorter than eight
        /// elements throws IndexOutOfRangeException. Every bit starts enabled.
        /// </summary>
        public CRegister(string addr, string value, bool adminEn, bool debug, bool preserve, string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bAdmin = adminEn;
            m_preserve = preserve;

            for (int ii = 0; ii < 8; ii++)
            {
                m_saBName[ii] = bit_name[ii];
                m_baBitEn[ii] = true;
            }
        }

        public CRegister(string addr, string value)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bAdmin = false;

            for (int ii = 0; ii < 8; ii++)
            {
                m_saBName[ii] = "";
                m_baBitEn[ii] = true;
            }
        }

        /// <summary>
        /// Copies the address, value, admin flag and both bit arrays into new arrays. RegName and
        /// Preserve are not copied and keep their defaults.
        /// </summary>
        public CRegister(CRegister cr)
        {
            m_sAddr = cr.m_sAddr;
            m_sValue = cr.m_sValue;
            m_bAdmin = cr.m_bAdmin;

            Array.Copy(cr.m_saBName, m_saBName, 8);
            Array.Copy(cr.m_baBitEn, m_baBitEn, 8);
        }

        /// <summary>
        /// Builds the new value from val, but every disabled bit keeps its current value. m_sValue
        /// is assigned only at the end, so text that is not hex, or a conversion error, leaves the
        /// old value in place and only logs the exception.
        /// </summary>
        public void SetVal(string val)
        {
            try
            {
                int varInt;
                bool[] barr_set = new bool[8];
                bool[] barr_cur = new bool[8];

                varInt = Convert.ToInt16(val, 16);
                Function.IntToBinArr(varInt, barr_set, 8);

                varInt = Convert.ToInt16(m_sValue, 16);
                Function.IntToBinArr(varInt, barr_cur, 8);

                for (int nCh = 0; nCh < 8; nCh++)
                {
                    // The arrays filled by Function.IntToBinArr are indexed in the reverse order
                    // of BitEn, so BitEn entry 7 - nCh guards array slot nCh.
                    if (!m_baBitEn[7 - nCh])
                    {// Disable.
                        barr_set[nCh] = barr_cur[nCh];
                    }
                }

                varInt = Function.BinArrToInt(barr_set, 8);

                // The result is always written back as at least two uppercase hex digits, whatever
                // case or padding val used.
                m_sValue = varInt.ToString("X2");
            }
            catch (Exception e)
            {
                SystemLog.ExceptionLog(e);
            }
        }

        /// <summary>
        /// Stores the text as given, with no bit masking, no hex check and no reformatting.
        /// </summary>
        public void SetVal2(string val)
        {
            m_sValue = val;
        }
    }
}
