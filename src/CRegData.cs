/*
 * Keeps an in-memory table of a device's byte registers, keyed by address strings, and converts it
 * to and from the hex text strings used elsewhere. The constructor fills a fixed table of 89
 * registers, using uppercase two-character hex addresses. Each register starts at value "00" and
 * has eight bit names listed from bit 7 down to bit 0. The constructor then narrows the editable
 * bits for non-admin logins through SetBitEnabled. Values come in one at a time through SetVal, or
 * as packed address/value text through SetVals, which for an Admin login can also add addresses
 * the table lacks. GetWriteStr, GetFileSaveStr and GetReadStr walk the same dictionary in its
 * enumeration order and emit address/value pairs or bare addresses; GetWriteStr and GetReadStr
 * also add a hex count in front.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace UnitedUI
{
    /// <summary>
    /// 레지스터 데이타 저장
    /// </summary>
    class CRegData
    {
        /// <summary>
        /// 표시될 레지스터 개수
        /// 관리자 레벨에 따른 Hidden 레지스터 수가 다름
        /// </summary>
        public int RegCnt { get { return GetDisRegCnt(); } }
        /// <summary>
        /// 데이타
        /// </summary>
        public Dictionary<string, CRegister> Datas { get { return m_dicReg; } }
        /// <summary>
        /// 레지스터 OneByte 읽기에 사용하는 주소
        /// </summary>
        public string OneByteAddr { get { return m_oneByteAddr; } set { m_oneByteAddr = value; } }
        /// <summary>
        /// 레지스터 OneByte 읽기에 사용하는 값
        /// </summary>
        public string OneByteVal { get { return m_oneByteVal; } set { m_oneByteVal = value; } }

        /// <summary>
        /// Holds every register by address string, both the constructor's entries and any that
        /// SetVals adds for an Admin login. Datas hands out this same instance, so changes callers
        /// make through it show up in every output string. Lookups use the default case-sensitive
        /// comparer, so "0a" does not find "0A".
        /// </summary>
        Dictionary<string, CRegister> m_dicReg = new Dictionary<string, CRegister>();
		Dictionary<string, string> m_dicFailReg = new Dictionary<string, string>();

		/// <summary>
		/// Subtracted from m_iTotalRegCnt in GetDisRegCnt for non-admin logins; its initializer
		/// sets it to 0.
		/// </summary>
		int m_iAdminRegCnt = 0;
        /// <summary>
        /// Snapshot of the register count, taken once at the end of the constructor. Registers that
        /// SetVals adds later do not change it, unlike the live count that GetReadStr and
        /// GetWriteStr print.
        /// </summary>
        int m_iTotalRegCnt = 0;

        /// <summary>
        /// Backing fields for OneByteAddr and OneByteVal. None of the methods here read or set
        /// them, so they hold whatever callers last assigned, and null until then.
        /// </summary>
        string m_oneByteAddr;
        string m_oneByteVal;

        /// <summary>
        /// Builds the fixed register table, then applies the login-based bit masks and records the
        /// total. Entries are stored through the indexer, so a repeated address would overwrite the
        /// earlier entry instead of throwing.
        /// </summary>
        public CRegData()
        {
            // Each entry passes its address, the starting value "00", three flags whose meaning
            // lies in CRegister, and eight bit names. The names run from bit 7 at index 0 to bit 0
            // at index 7, as the _7 to _0 suffixes show.
            m_dicReg["00"] = new CRegister("00", "00", false, false, true, new string[] { "EEPROM_SET1_7", "EEPROM_SET1_6", "EEPROM_SET1_5", "EEPROM_SET1_4", "EEPROM_SET1_3", "EEPROM_SET1_2", "EEPROM_SET1_1", "EEPROM_SET1_0" });
            m_dicReg["01"] = new CRegister("01", "00", false, false, false, new string[] { "CH8_EN", "CH7_EN", "CH6_EN", "CH5_EN", "CH4_EN", "CH3_EN", "CH2_EN", "CH1_EN" });
            m_dicReg["05"] = new CRegister("05", "00", true, false, false, new string[] { "DC_DIFF", "SEN_TUNE_EN", "tCLOCK_SEL", "tCLOCK_OUT_EN", "MICOM_SLEEP", "MFM_2ND_OPT_1", "MFM_2ND_OPT_0", "TRI_SAW_SEL" });
            m_dicReg["06"] = new CRegister("06", "00", false, false, false, new string[] { "I2C_ID_6", "I2C_ID_5", "I2C_ID_4", "I2C_ID_3", "I2C_ID_2", "I2C_ID_1", "I2C_ID_0", "WR_BIT" });
            m_dicReg["08"] = new CRegister("08", "00", true, false, false, new string[] { "MFM_03_04_3", "MFM_03_04_2", "MFM_03_04_1", "MFM_03_04_0", "MFM_01_02_3", "MFM_01_02_2", "MFM_01_02_1", "MFM_01_02_0" });
            m_dicReg["09"] = new CRegister("09", "00", true, false, false, new string[] { "MFM_07_08_3", "MFM_07_08_2", "MFM_07_08_1", "MFM_07_08_0", "MFM_05_06_3", "MFM_05_06_2", "MFM_05_06_1", "MFM_05_06_0" });
            m_dicReg["0A"] = new CRegister("0A", "00", true, false, false, new string[] { "MFM_11_12_3", "MFM_11_12_2", "MFM_11_12_1", "MFM_11_12_0", "MFM_09_10_3", "MFM_09_10_2", "MFM_09_10_1", "MFM_09_10_0" });
            m_dicReg["0B"] = new CRegister("0B", "00", true, false, false, new string[] { "MFM_15_16_3", "MFM_15_16_2", "MFM_15_16_1", "MFM_15_16_0", "MFM_13_14_3", "MFM_13_14_2", "MFM_13_14_1", "MFM_13_14_0" });
            m_dicReg["0C"] = new CRegister("0C", "00", true, false, false, new string[] { "MFM_19_20_3", "MFM_19_20_2", "MFM_19_20_1", "MFM_19_20_0", "MFM_17_18_3", "MFM_17_18_2", "MFM_17_18_1", "MFM_17_18_0" });
            m_dicReg["0D"] = new CRegister("0D", "00", true, false, false, new string[] { "MFM_23_24_3", "MFM_23_24_2", "MFM_23_24_1", "MFM_23_24_0", "MFM_21_22_3", "MFM_21_22_2", "MFM_21_22_1", "MFM_21_22_0" });
            m_dicReg["0E"] = new CRegister("0E", "00", true, false, false, new string[] { "FDUTY_3", "FDUTY_2", "FDUTY_1", "FDUTY_0", "MFM_25_26_3", "MFM_25_26_2", "MFM_25_26_1", "MFM_25_26_0" });
            m_dicReg["0F"] = new CRegister("0F", "00", true, false, false, new string[] { "LERR_PER_7", "LERR_PER_6", "LERR_PER_5", "LERR_PER_4", "LERR_PER_3", "LERR_PER_2", "LERR_PER_1", "LERR_PER_0" });
            m_dicReg["10"] = new CRegister("10", "00", true, false, false, new string[] { "CUT_PER_7", "CUT_PER_6", "CUT_PER_5", "CUT_PER_4", "CUT_PER_3", "CUT_PER_2", "CUT_PER_1", "CUT_PER_0" });
            m_dicReg["11"] = new CRegister("11", "00", true, false, false, new string[] { "HERR_PER_7", "HERR_PER_6", "HERR_PER_5", "HERR_PER_4", "HERR_PER_3", "HERR_PER_2", "HERR_PER_1", "HERR_PER_0" });
            m_dicReg["12"] = new CRegister("12", "00", true, false, false, new string[] { "HERR_CNT_3", "HERR_CNT_2", "HERR_CNT_1", "HERR_CNT_0", "LERR_CNT_3", "LERR_CNT_2", "LERR_CNT_1", "LERR_CNT_0" });
            m_dicReg["13"] = new CRegister("13", "00", true, false, false, new string[] { "LOW_FILTER_3", "LOW_FILTER_2", "LOW_FILTER_1", "LOW_FILTER_0", "TOUCH_CNT_3", "TOUCH_CNT_2", "TOUCH_CNT_1", "TOUCH_CNT_0" });
            m_dicReg["14"] = new CRegister("14", "00", true, false, false, new string[] { "CUT_CNT_3", "CUT_CNT_2", "CUT_CNT_1", "CUT_CNT_0", "CUT_CH_CNT_3", "CUT_CH_CNT_2", "CUT_CH_CNT_1", "CUT_CH_CNT_0" });
            m_dicReg["15"] = new CRegister("15", "00", true, false, false, new string[] { "MFM_UP_CNT_3", "MFM_UP_CNT_2", "MFM_UP_CNT_1", "MFM_UP_CNT_0", "MFM_UP_CH_CNT_3", "MFM_UP_CH_CNT_2", "MFM_UP_CH_CNT_1", "MFM_UP_CH_CNT_0" });
            m_dicReg["16"] = new CRegister("16", "00", true, false, false, new string[] { "UP_HOLD_CNT_7", "UP_HOLD_CNT_6", "UP_HOLD_CNT_5", "UP_HOLD_CNT_4", "UP_HOLD_CNT_3", "UP_HOLD_CNT_2", "UP_HOLD_CNT_1", "UP_HOLD_CNT_0" });
            m_dicReg["17"] = new CRegister("17", "00", true, false, false, new string[] { "DOWN_CNT_3", "DOWN_CNT_2", "DOWN_CNT_1", "DOWN_CNT_0", "DOWN_CH_CNT_3", "DOWN_CH_CNT_2", "DOWN_CH_CNT_1", "DOWN_CH_CNT_0" });
            m_dicReg["18"] = new CRegister("18", "00", true, false, false, new string[] { "CS_FILTER_3", "CS_FILTER_2", "CS_FILTER_1", "CS_FILTER_0", "CS_TOUCH_CNT_3", "CS_TOUCH_CNT_2", "CS_TOUCH_CNT_1", "CS_TOUCH_CNT_0" });
            m_dicReg["19"] = new CRegister("19", "00", true, false, false, new string[] { "D2_DC_DIFF", "D2_TCAL_HOLD", "RF_EXP_TIME_FAST", "CS_FILTER_EN", "CUT_CAL_HTIME_3", "CUT_CAL_HTIME_2", "CUT_CAL_HTIME_1", "CUT_CAL_HTIME_0" });
            m_dicReg["1A"] = new CRegister("1A", "00", true, false, false, new string[] { "D2_COMP_OPT", "DUMMY2_EN", "MAX_PER_EN", "INIT_BF_CAL_DIS", "INI_BF_CAL_SPD_3", "INI_BF_CAL_SPD_2", "INI_BF_CAL_SPD_1", "INI_BF_CAL_SPD_0" });
            m_dicReg["1B"] = new CRegister("1B", "00", true, false, false, new string[] { "MAX_PERCENT_7", "MAX_PERCENT_6", "MAX_PERCENT_5", "MAX_PERCENT_4", "MAX_PERCENT_3", "MAX_PERCENT_2", "MAX_PERCENT_1", "MAX_PERCENT_0" });
            m_dicReg["1C"] = new CRegister("1C", "00", true, false, false, new string[] { "D2_ERR_DISPLAY", "D2_CURR_CTRL_4", "D2_CURR_CTRL_3", "D2_CURR_CTRL_2", "D2_CURR_CTRL_1", "D2_CURR_CTRL_0", "D2_CAP_CTRL_1", "D2_CAP_CTRL_0" });
            m_dicReg["1D"] = new CRegister("1D", "00", true, false, false, new string[] { "D2_CH7_SEL", "D2_CH6_SEL", "D2_CH5_SEL", "D2_CH4_SEL", "D2_CH3_SEL", "D2_CH2_SEL", "D2_CH1_SEL", "D2_CH0_SEL" });
            m_dicReg["1E"] = new CRegister("1E", "00", true, false, false, new string[] { "D2_PERCENT_7", "D2_PERCENT_6", "D2_PERCENT_5", "D2_PERCENT_4", "D2_PERCENT_3", "D2_PERCENT_2", "D2_PERCENT_1", "D2_PERCENT_0" });
            m_dicReg["1F"] = new CRegister("1F", "00", true, false, false, new string[] { "D2_CAL_HTIME_3", "D2_CAL_HTIME_2", "D2_CAL_HTIME_1", "D2_CAL_HTIME_0", "D2_MFM_CNT_OPT3", "D2_MFM_CNT_OPT2", "D2_MFM_CNT_OPT1", "D2_MFM_CNT_OPT0" });
            m_dicReg["20"] = new CRegister("20", "00", true, false, false, new string[] { "D2_EXP_TIME_FAST", "D2_EXP_TIME_6", "D2_EXP_TIME_5", "D2_EXP_TIME_4", "D2_EXP_TIME_3", "D2_EXP_TIME_2", "D2_EXP_TIME_1", "D2_EXP_TIME_0" });
            m_dicReg["21"] = new CRegister("21", "00", true, false, false, new string[] { "DUMMY_FDUTY_3", "DUMMY_FDUTY_2", "DUMMY_FDUTY_1", "DUMMY_FDUTY_0", "SENSE_FDUTY_3", "SENSE_FDUTY_2", "SENSE_FDUTY_1", "SENSE_FDUTY_0" });
            // An empty string marks a bit position with no name; here that is index 2, the same
            // slot SetBitEnabled switches off for non-admin logins.
            m_dicReg["22"] = new CRegister("22", "00", true, false, false, new string[] { "SCALE_LLEVEL_9", "SCALE_LLEVEL_8", "", "SCALE_LMFM_SEL12", "SCALE_LMFM_SEL11", "SCALE_LMFM_SEL10", "SCALE_LMFM_SEL9", "SCALE_LMFM_SEL8" });
            m_dicReg["23"] = new CRegister("23", "00", true, false, false, new string[] { "SCALE_LMFM_SEL7", "SCALE_LMFM_SEL6", "SCALE_LMFM_SEL5", "SCALE_LMFM_SEL4", "SCALE_LMFM_SEL3", "SCALE_LMFM_SEL2", "SCALE_LMFM_SEL1", "SCALE_LMFM_SEL0" });
            m_dicReg["24"] = new CRegister("24", "00", true, false, false, new string[] { "SCALE_HLEVEL_9", "SCALE_HLEVEL_8", "", "SCALE_HMFM_SEL12", "SCALE_HMFM_SEL11", "SCALE_HMFM_SEL10", "SCALE_HMFM_SEL9", "SCALE_HMFM_SEL8" });
            m_dicReg["25"] = new CRegister("25", "00", true, false, false, new string[] { "SCALE_HMFM_SEL7", "SCALE_HMFM_SEL6", "SCALE_HMFM_SEL5", "SCALE_HMFM_SEL4", "SCALE_HMFM_SEL3", "SCALE_HMFM_SEL2", "SCALE_HMFM_SEL1", "SCALE_HMFM_SEL0" });
            m_dicReg["26"] = new CRegister("26", "00", true, false, false, new string[] { "SCALE_LLEVEL_7", "SCALE_LLEVEL_6", "SCALE_LLEVEL_5", "SCALE_LLEVEL_4", "SCALE_LLEVEL_3", "SCALE_LLEVEL_2", "SCALE_LLEVEL_1", "SCALE_LLEVEL_0" });
            m_dicReg["27"] = new CRegister("27", "00", true, false, false, new string[] { "SCALE_HLEVEL_7", "SCALE_HLEVEL_6", "SCALE_HLEVEL_5", "SCALE_HLEVEL_4", "SCALE_HLEVEL_3", "SCALE_HLEVEL_2", "SCALE_HLEVEL_1", "SCALE_HLEVEL_0" });
            m_dicReg["28"] = new CRegister("28", "00", true, false, false, new string[] { "SCALED_LSENS_7", "SCALED_LSENS_6", "SCALED_LSENS_5", "SCALED_LSENS_4", "SCALED_LSENS_3", "SCALED_LSENS_2", "SCALED_LSENS_1", "SCALED_LSENS_0" });
            m_dicReg["29"] = new CRegister("29", "00", true, false, false, new string[] { "SCALED_HSENS_7", "SCALED_HSENS_6", "SCALED_HSENS_5", "SCALED_HSENS_4", "SCALED_HSENS_3", "SCALED_HSENS_2", "SCALED_HSENS_1", "SCALED_HSENS_0" });
            m_dicReg["2B"] = new CRegister("2B", "00", true, false, false, new string[] { "SCALE_LEN_CH8", "SCALE_LEN_CH7", "SCALE_LEN_CH6", "SCALE_LEN_CH5", "SCALE_LEN_CH4", "SCALE_LEN_CH3", "SCALE_LEN_CH2", "SCALE_LEN_CH1" });
            m_dicReg["2C"] = new CRegister("2C", "00", true, false, false, new string[] { "SCALE_HEN_CH8", "SCALE_HEN_CH7", "SCALE_HEN_CH6", "SCALE_HEN_CH5", "SCALE_HEN_CH4", "SCALE_HEN_CH3", "SCALE_HEN_CH2", "SCALE_HEN_CH1" });
            m_dicReg["34"] = new CRegister("34", "00", false, false, false, new string[] { "INIT_CAL_OPT_2", "INIT_CAL_OPT_1", "INIT_CAL_OPT_0", "STS_CLR_EN", "CLK_SEL_1", "CLK_SEL_0", "RB_SEL_1", "RB_SEL_0" });
            m_dicReg["35"] = new CRegister("35", "00", true, false, false, new string[] { "SEN_FAST_OPT", "RF_EXP_TIME_6", "RF_EXP_TIME_5", "RF_EXP_TIME_4", "RF_EXP_TIME_3", "RF_EXP_TIME_2", "RF_EXP_TIME_1", "RF_EXP_TIME_0" });
            m_dicReg["36"] = new CRegister("36", "00", false, false, false, new string[] { "RESP_OFF_CTRL_2", "RESP_OFF_CTRL_1", "RESP_OFF_CTRL_0", "RESP_CTRL_2", "RESP_CTRL_1", "RESP_CTRL_0", "BF_MODE", "SOFT_RST" });
            m_dicReg["37"] = new CRegister("37", "00", false, false, false, new string[] { "STATE_CNT_2", "STATE_CNT_1", "STATE_CNT_0", "CAL_PRE_SCALER_4", "CAL_PRE_SCALER_3", "CAL_PRE_SCALER_2", "CAL_PRE_SCALER_1", "CAL_PRE_SCALER_0" });
            m_dicReg["38"] = new CRegister("38", "00", false, false, false, new string[] { "IMP_SEL", "SIN_MULTI_MODE", "CAL_HOLD_TIME_3", "CAL_HOLD_TIME_2", "CAL_HOLD_TIME_1", "CAL_HOLD_TIME_0", "PRESCALE_CLR", "CLK_OFF" });
            m_dicReg["39"] = new CRegister("39", "00", false, false, false, new string[] { "SENSITIVITY01_7", "SENSITIVITY01_6", "SENSITIVITY01_5", "SENSITIVITY01_4", "SENSITIVITY01_3", "SENSITIVITY01_2", "SENSITIVITY01_1", "SENSITIVITY01_0" });
            m_dicReg["3A"] = new CRegister("3A", "00", false, false, false, new string[] { "SENSITIVITY02_7", "SENSITIVITY02_6", "SENSITIVITY02_5", "SENSITIVITY02_4", "SENSITIVITY02_3", "SENSITIVITY02_2", "SENSITIVITY02_1", "SENSITIVITY02_0" });
            m_dicReg["3B"] = new CRegister("3B", "00", false, false, false, new string[] { "SENSITIVITY03_7", "SENSITIVITY03_6", "SENSITIVITY03_5", "SENSITIVITY03_4", "SENSITIVITY03_3", "SENSITIVITY03_2", "SENSITIVITY03_1", "SENSITIVITY03_0" });
            m_dicReg["3C"] = new CRegister("3C", "00", false, false, false, new string[] { "SENSITIVITY04_7", "SENSITIVITY04_6", "SENSITIVITY04_5", "SENSITIVITY04_4", "SENSITIVITY04_3", "SENSITIVITY04_2", "SENSITIVITY04_1", "SENSITIVITY04_0" });
            m_dicReg["3D"] = new CRegister("3D", "00", false, false, false, new string[] { "SENSITIVITY05_7", "SENSITIVITY05_6", "SENSITIVITY05_5", "SENSITIVITY05_4", "SENSITIVITY05_3", "SENSITIVITY05_2", "SENSITIVITY05_1", "SENSITIVITY05_0" });
            m_dicReg["3E"] = new CRegister("3E", "00", false, false, false, new string[] { "SENSITIVITY06_7", "SENSITIVITY06_6", "SENSITIVITY06_5", "SENSITIVITY06_4", "SENSITIVITY06_3", "SENSITIVITY06_2", "SENSITIVITY06_1", "SENSITIVITY06_0" });
            m_dicReg["3F"] = new CRegister("3F", "00", false, false, false, new string[] { "SENSITIVITY07_7", "SENSITIVITY07_6", "SENSITIVITY07_5", "SENSITIVITY07_4", "SENSITIVITY07_3", "SENSITIVITY07_2", "SENSITIVITY07_1", "SENSITIVITY07_0" });
            m_dicReg["40"] = new CRegister("40", "00", false, false, false, new string[] { "SENSITIVITY08_7", "SENSITIVITY08_6", "SENSITIVITY08_5", "SENSITIVITY08_4", "SENSITIVITY08_3", "SENSITIVITY08_2", "SENSITIVITY08_1", "SENSITIVITY08_0" });
            m_dicReg["41"] = new CRegister("41", "00", false, false, false, new string[] { "RND_BF_UP_1", "RND_BF_UP_0", "RND_BF_DOWN_1", "RND_BF_DOWN_0", "SEN_BF_UP_1", "SEN_BF_UP_0", "SEN_BF_DOWN_1", "SEN_BF_DOWN_0" });
            m_dicReg["42"] = new CRegister("42", "00", false, false, false, new string[] { "RND_BS_UP_1", "RND_BS_UP_0", "RND_BS_DOWN_1", "RND_BS_DOWN_0", "SEN_BS_UP_1", "SEN_BS_UP_0", "SEN_BS_DOWN_1", "SEN_BS_DOWN_0" });
            m_dicReg["43"] = new CRegister("43", "00", false, false, false, new string[] { "PWN_D1_3", "PWN_D1_2", "PWN_D1_1", "PWN_D1_0", "PWN_D0_3", "PWN_D0_2", "PWN_D0_1", "PWN_D0_0" });
            m_dicReg["44"] = new CRegister("44", "00", false, false, false, new string[] { "PWN_D3_3", "PWN_D3_2", "PWN_D3_1", "PWN_D3_0", "PWN_D2_3", "PWN_D2_2", "PWN_D2_1", "PWN_D2_0" });
            m_dicReg["45"] = new CRegister("45", "00", false, false, false, new string[] { "PWN_D5_3", "PWN_D5_2", "PWN_D5_1", "PWN_D5_0", "PWN_D4_3", "PWN_D4_2", "PWN_D4_1", "PWN_D4_0" });
            m_dicReg["46"] = new CRegister("46", "00", false, false, false, new string[] { "PWN_D7_3", "PWN_D7_2", "PWN_D7_1", "PWN_D7_0", "PWN_D6_3", "PWN_D6_2", "PWN_D6_1", "PWN_D6_0" });
            m_dicReg["47"] = new CRegister("47", "00", true, false, false, new string[] { "SENS_LOOP_7", "SENS_LOOP_6", "SENS_LOOP_5", "SENS_LOOP_4", "SENS_LOOP_3", "SENS_LOOP_2", "SENS_LOOP_1", "SENS_LOOP_0" });
            m_dicReg["48"] = new CRegister("48", "00", true, false, false, new string[] { "TUNE_SIGN", "TUNED_SENS_6", "TUNED_SENS_5", "TUNED_SENS_4", "TUNED_SENS_3", "TUNED_SENS_2", "TUNED_SENS_1", "TUNED_SENS_0" });
            m_dicReg["4A"] = new CRegister("4A", "00", true, false, false, new string[] { "", "", "", "", "LDO_CAP_CTRL3", "LDO_CAP_CTRL2", "LDO_CAP_CTRL1", "LDO_CAP_CTRL0" });
            m_dicReg["4B"] = new CRegister("4B", "00", true, false, false, new string[] { "", "INIT_CAL_D2_UP_2", "INIT_CAL_D2_UP_1", "INIT_CAL_D2_UP_0", "", "INIT_CAL_D2_DN_2", "INIT_CAL_D2_DN_1", "INIT_CAL_D2_DN_0" });
            m_dicReg["4C"] = new CRegister("4C", "00", true, false, false, new string[] { "D2_BF_UP_1", "D2_BF_UP_0", "D2_BF_DOWN_1", "D2_BF_DOWN_0", "D2_BS_UP_1", "D2_BS_UP_0", "D2_BS_DOWN_1", "D2_BS_DOWN_0" });
            m_dicReg["4F"] = new CRegister("4F", "00", false, false, false, new string[] { "PORT_MODE_7", "PORT_MODE_6", "PORT_MODE_5", "PORT_MODE_4", "PORT_MODE_3", "PORT_MODE_2", "PORT_MODE_1", "PORT_MODE_0" });
            m_dicReg["58"] = new CRegister("58", "00", true, false, false, new string[] { "", "", "", "", "ETEST_RESULT", "ETEST_END", "EVERIFY_MODE", "ETEST_START" });
            m_dicReg["59"] = new CRegister("59", "00", true, false, false, new string[] { "", "UP_TEST_STS", "DOWN_TEST_STS", "S_BS_TEST", "", "", "RAM_CHK_END", "RAM_CHK_START" });
            m_dicReg["5A"] = new CRegister("5A", "00", true, false, false, new string[] { "RAM_CHK_DATA_7", "RAM_CHK_DATA_6", "RAM_CHK_DATA_5", "RAM_CHK_DATA_4", "RAM_CHK_DATA_3", "RAM_CHK_DATA_2", "RAM_CHK_DATA_1", "RAM_CHK_DATA_0" });
            m_dicReg["5F"] = new CRegister("5F", "00", false, false, false, new string[] { "", "EEPROM_ADDR_6", "EEPROM_ADDR_5", "EEPROM_ADDR_4", "EEPROM_ADDR_3", "EEPROM_ADDR_2", "EEPROM_ADDR_1", "EEPROM_ADDR_0" });
            m_dicReg["60"] = new CRegister("60", "00", false, false, false, new string[] { "EEPROM_WR_DATA_7", "EEPROM_WR_DATA_6", "EEPROM_WR_DATA_5", "EEPROM_WR_DATA_4", "EEPROM_WR_DATA_3", "EEPROM_WR_DATA_2", "EEPROM_WR_DATA_1", "EEPROM_WR_DATA_0" });
            m_dicReg["61"] = new CRegister("61", "00", false, false, true, new string[] { "EEPROM_RD_DATA_7", "EEPROM_RD_DATA_6", "EEPROM_RD_DATA_5", "EEPROM_RD_DATA_4", "EEPROM_RD_DATA_3", "EEPROM_RD_DATA_2", "EEPROM_RD_DATA_1", "EEPROM_RD_DATA_0" });
            m_dicReg["62"] = new CRegister("62", "00", false, false, false, new string[] { "PER_RD_1CH", "CH_SEL_3", "CH_SEL_2", "CH_SEL_1", "CH_SEL_0", "POR_2", "POR_1", "POR_0" });
            m_dicReg["6F"] = new CRegister("6F", "00", false, false, false, new string[] { "USR_SPEC_EROM1_7", "USR_SPEC_EROM1_6", "USR_SPEC_EROM1_5", "USR_SPEC_EROM1_4", "USR_SPEC_EROM1_3", "USR_SPEC_EROM1_2", "USR_SPEC_EROM1_1", "USR_SPEC_EROM1_0" });
            m_dicReg["70"] = new CRegister("70", "00", true, false, false, new string[] { "USR_SPEC_EROM2_7", "USR_SPEC_EROM2_6", "USR_SPEC_EROM2_5", "USR_SPEC_EROM2_4", "USR_SPEC_EROM2_3", "USR_SPEC_EROM2_2", "USR_SPEC_EROM2_1", "USR_SPEC_EROM2_0" });
            m_dicReg["71"] = new CRegister("71", "00", true, false, false, new string[] { "USR_SPEC_EROM3_7", "USR_SPEC_EROM3_6", "USR_SPEC_EROM3_5", "USR_SPEC_EROM3_4", "USR_SPEC_EROM3_3", "USR_SPEC_EROM3_2", "USR_SPEC_EROM3_1", "USR_SPEC_EROM3_0" });
            m_dicReg["72"] = new CRegister("72", "00", true, false, false, new string[] { "USR_SPEC_EROM4_7", "USR_SPEC_EROM4_6", "USR_SPEC_EROM4_5", "USR_SPEC_EROM4_4", "USR_SPEC_EROM4_3", "USR_SPEC_EROM4_2", "USR_SPEC_EROM4_1", "USR_SPEC_EROM4_0" });
            m_dicReg["73"] = new CRegister("73", "00", true, false, false, new string[] { "USR_SPEC_EROM5_7", "USR_SPEC_EROM5_6", "USR_SPEC_EROM5_5", "USR_SPEC_EROM5_4", "USR_SPEC_EROM5_3", "USR_SPEC_EROM5_2", "USR_SPEC_EROM5_1", "USR_SPEC_EROM5_0" });
            m_dicReg["74"] = new CRegister("74", "00", true, false, false, new string[] { "USR_SPEC_EROM6_7", "USR_SPEC_EROM6_6", "USR_SPEC_EROM6_5", "USR_SPEC_EROM6_4", "USR_SPEC_EROM6_3", "USR_SPEC_EROM6_2", "USR_SPEC_EROM6_1", "USR_SPEC_EROM6_0" });
            m_dicReg["75"] = new CRegister("75", "00", true, false, false, new string[] { "USR_SPEC_EROM7_7", "USR_SPEC_EROM7_6", "USR_SPEC_EROM7_5", "USR_SPEC_EROM7_4", "USR_SPEC_EROM7_3", "USR_SPEC_EROM7_2", "USR_SPEC_EROM7_1", "USR_SPEC_EROM7_0" });
            m_dicReg["76"] = new CRegister("76", "00", true, false, false, new string[] { "USR_SPEC_EROM8_7", "USR_SPEC_EROM8_6", "USR_SPEC_EROM8_5", "USR_SPEC_EROM8_4", "USR_SPEC_EROM8_3", "USR_SPEC_EROM8_2", "USR_SPEC_EROM8_1", "USR_SPEC_EROM8_0" });
            m_dicReg["77"] = new CRegister("77", "00", true, false, false, new string[] { "USR_SPEC_EROM9_7", "USR_SPEC_EROM9_6", "USR_SPEC_EROM9_5", "USR_SPEC_EROM9_4", "USR_SPEC_EROM9_3", "USR_SPEC_EROM9_2", "USR_SPEC_EROM9_1", "USR_SPEC_EROM9_0" });
            m_dicReg["78"] = new CRegister("78", "00", true, false, false, new string[] { "USR_SPEC_EROM10_7", "USR_SPEC_EROM10_6", "USR_SPEC_EROM10_5", "USR_SPEC_EROM10_4", "USR_SPEC_EROM10_3", "USR_SPEC_EROM10_2", "USR_SPEC_EROM10_1", "USR_SPEC_EROM10_0" });
            m_dicReg["79"] = new CRegister("79", "00", true, false, false, new string[] { "USR_SPEC_EROM11_7", "USR_SPEC_EROM11_6", "USR_SPEC_EROM11_5", "USR_SPEC_EROM11_4", "USR_SPEC_EROM11_3", "USR_SPEC_EROM11_2", "USR_SPEC_EROM11_1", "USR_SPEC_EROM11_0" });
            m_dicReg["7A"] = new CRegister("7A", "00", true, false, false, new string[] { "USR_SPEC_EROM12_7", "USR_SPEC_EROM12_6", "USR_SPEC_EROM12_5", "USR_SPEC_EROM12_4", "USR_SPEC_EROM12_3", "USR_SPEC_EROM12_2", "USR_SPEC_EROM12_1", "USR_SPEC_EROM12_0" });
            m_dicReg["7B"] = new CRegister("7B", "00", true, false, false, new string[] { "USR_SPEC_EROM13_7", "USR_SPEC_EROM13_6", "USR_SPEC_EROM13_5", "USR_SPEC_EROM13_4", "USR_SPEC_EROM13_3", "USR_SPEC_EROM13_2", "USR_SPEC_EROM13_1", "USR_SPEC_EROM13_0" });
            m_dicReg["7C"] = new CRegister("7C", "00", true, false, false, new string[] { "USR_SPEC_EROM14_7", "USR_SPEC_EROM14_6", "USR_SPEC_EROM14_5", "USR_SPEC_EROM14_4", "USR_SPEC_EROM14_3", "USR_SPEC_EROM14_2", "USR_SPEC_EROM14_1", "USR_SPEC_EROM14_0" });
            m_dicReg["7D"] = new CRegister("7D", "00", true, false, false, new string[] { "USR_SPEC_EROM15_7", "USR_SPEC_EROM15_6", "USR_SPEC_EROM15_5", "USR_SPEC_EROM15_4", "USR_SPEC_EROM15_3", "USR_SPEC_EROM15_2", "USR_SPEC_EROM15_1", "USR_SPEC_EROM15_0" });
            m_dicReg["7E"] = new CRegister("7E", "00", true, false, false, new string[] { "USR_SPEC_EROM16_7", "USR_SPEC_EROM16_6", "USR_SPEC_EROM16_5", "USR_SPEC_EROM16_4", "USR_SPEC_EROM16_3", "USR_SPEC_EROM16_2", "USR_SPEC_EROM16_1", "USR_SPEC_EROM16_0" });
            m_dicReg["7F"] = new CRegister("7F", "00", false, false, true, new string[] { "EEPROM_SET2_7", "EEPROM_SET2_6", "EEPROM_SET2_5", "EEPROM_SET2_4", "EEPROM_SET2_3", "EEPROM_SET2_2", "EEPROM_SET2_1", "EEPROM_SET2_0" });

            // Must run after the table is filled, because SetBitEnabled indexes entries such as 22
            // and 61 directly and would throw KeyNotFoundException if one were missing.
            SetBitEnabled();
            // This total drives GetDisRegCnt.
            m_iTotalRegCnt = m_dicReg.Count;
        }

        /// <summary>
        /// Replaces the BitEn arrays of eight registers when the login is not Admin. For an Admin
        /// login it leaves every array as it is, so calling it again after a non-admin login has
        /// switched to Admin does not undo the masks already set. All eight addresses must exist in
        /// m_dicReg.
        /// </summary>
        public void SetBitEnabled()
        {
            if(Define.LoginID != Define.ELoginIds.Admin)
            {
                // Each array follows its register's name order, and false lands on index 2, the
                // unnamed slot between SCALE_LLEVEL_8 and SCALE_LMFM_SEL12. The same holds for 24,
                // 4A, 4B, 58, 59 and 5F: every false matches an empty name in the constructor
                // table.
                m_dicReg["22"].BitEn = new bool[8] { true, true, false, true, true, true, true, true };
                m_dicReg["24"].BitEn = new bool[8] { true, true, false, true, true, true, true, true };
                m_dicReg["4A"].BitEn = new bool[8] { false, false, false, false, true, true, true, true };
                m_dicReg["4B"].BitEn = new bool[8] { false, true, true, true, false, true, true, true };
                m_dicReg["58"].BitEn = new bool[8] { false, false, false, false, true, true, true, true };
                m_dicReg["59"].BitEn = new bool[8] { false, true, true, true, false, false, true, true };
                m_dicReg["5F"].BitEn = new bool[8] { false, true, true, true, true, true, true, true };
                // Unlike the lines above, register 61 has all eight bits named, yet every bit is
                // switched off for non-admin logins.
                m_dicReg["61"].BitEn = new bool[8] { false, false, false, false, false, false, false, false };
            }
        }
        /// <summary>
        /// Returns the number of registers to display: the constructor-time total for Admin,
        /// otherwise that total minus m_iAdminRegCnt. Example: with the 89 table entries and
        /// m_iAdminRegCnt at 0, both branches give 89. Registers added later by SetVals are in
        /// neither figure, because m_iTotalRegCnt is fixed at construction.
        /// </summary>
        public int GetDisRegCnt()
        {
            int iRegCnt = 0;

            // Define.LoginID is read on every call, so the result follows whoever is logged in
            // now, not who was logged in when the object was built.
            if (Define.LoginID == Define.ELoginIds.Admin)
            {
                iRegCnt = m_iTotalRegCnt;
            }
            else
            {
                iRegCnt = m_iTotalRegCnt - m_iAdminRegCnt;
            }

            return iRegCnt;
        }
        /// <summary>
        /// Updates one register through CRegister.SetVal. An address not in the table, including a
        /// lowercase form of a known one, is ignored with no error or log, and this path never adds
        /// entries.
        /// </summary>
        public void SetVal(string addr, string value)
        {
            // A null addr makes ContainsKey throw ArgumentNullException, which this method does
            // not catch.
            if (!m_dicReg.ContainsKey(addr))
            { 
                return;
            }

            m_dicReg[addr].SetVal(value);
        }
        /// <summary>
        /// Applies a packed string of cnt entries, four characters each: two for the address, then
        /// two for the value, with no separator and no count inside data. Example: cnt 2 and data
        /// "01FF0580" set 01 to FF, then 05 to 80. Entries are applied in order, so when one fails,
        /// the earlier ones stay applied and the rest are skipped.
        /// </summary>
        public void SetVals(int cnt, string data)
        {
            try
            { 
                // A cnt of 0 or less runs no iterations and changes nothing. If cnt is larger than
                // data holds, Substring throws once the text runs out, and the catch below handles
                // it.
                for (int i = 0; i < cnt; i++)
                {
                    // Entry i starts at character i * 4; for i = 3 the address is characters 12–13
                    // and the value is characters 14–15.
                    string addr = data.Substring(i * 4, 2);
                    string val = data.Substring(i * 4 + 2, 2);

                    // Admin 레벨에서 레지스터 정보를 받은 경우 혹시 모를 다른 레지스터 정보 추가
                    if (!m_dicReg.ContainsKey(addr) && (Define.LoginID == Define.ELoginIds.Admin))
                    {
                        // Only an Admin login grows the table, and new entries use the
                        // two-argument CRegister constructor. m_iTotalRegCnt is not updated, so
                        // RegCnt keeps the constructor count while GetReadStr, GetWriteStr and
                        // GetFileSaveStr include the new entries.
                        m_dicReg.Add(addr, new CRegister(addr, val));
                    }
                    // For a non-admin login, an unknown address reaches this indexer and throws
                    // KeyNotFoundException, which ends the loop. Known addresses are set through
                    // SetVal2, not through the SetVal used by the single-register path.
                    m_dicReg[addr].SetVal2(val);
                }
            }
            catch(Exception e)
            {
                // A failure is only logged, first the call with its arguments and then the
                // exception text. The method then returns normally, so callers get no sign that
                // some entries were skipped.
                ADLib.SystemLog.ERROUT(string.Format("[{0}][SetVals({1},{2})]", this.ToString(), cnt, data));
                ADLib.SystemLog.ERROUT(e.ToString());
            }
        }

        /// <summary>
        /// Looks up one register with three outcomes: null for a null or empty address, a fresh
        /// default CRegister for an address not in the table, and otherwise the stored instance
        /// itself.
        /// </summary>
        public CRegister GetData(string addr)
        {
            // Checked first so that a null address returns null here instead of reaching
            // ContainsKey, which throws ArgumentNullException on null.
            if (addr == null || addr == "")
            {
                return null;
            }

            if (!m_dicReg.ContainsKey(addr))
            {
                // The fresh object is not added to m_dicReg, so anything written into it is lost
                // and never appears in the output strings. Each call with the same unknown address
                // returns a different object.
                return new CRegister();
            }

            return m_dicReg[addr];
        }
        /// <summary>
        /// Builds the write text: a hex count, then address+value pairs for every register, or only
        /// for the non-preserved ones when writePreserveReg is false. iCnt counts only the pairs
        /// actually appended, so the prefix always matches the pairs that follow. Example: with the
        /// 89 table entries and writePreserveReg true, the prefix is "59"; when each Addr and Value
        /// is two characters, the whole string is 2 + 89 * 4 = 358 characters.
        /// </summary>
        public string GetWriteStr(bool writePreserveReg)
        {
            int iCnt = 0;
            string strWrite = "";

            if (writePreserveReg)
            {
                foreach (var item in m_dicReg)
                {
                    iCnt++;
                    // Addr and Value are read from the register object, not from the dictionary
                    // key, so each pair carries whatever the register itself reports.
                    strWrite += string.Format("{0}{1}", item.Value.Addr, item.Value.Value);
                }
            }
            else
            {
                // Preserve is read from each register at call time, so whether a register is
                // skipped depends on that CRegister's current state.
                foreach (var item in m_dicReg)
                {
                    // 보존 레지스터가 아니면
                    if (!item.Value.Preserve)
                    {
                        iCnt++;
                        strWrite += string.Format("{0}{1}", item.Value.Addr, item.Value.Value);
                    }
                }
            }
            // X2 sets a minimum of two uppercase digits: a count of 9 becomes "09", and 256 or
            // more prints three digits.
            return string.Format("{0}{1}", iCnt.ToString("X2"),strWrite);
        }
        /// <summary>
        /// Emits the same pairs as GetWriteStr with writePreserveReg true, but with no count
        /// prefix. The count is therefore not stored in the text; when every Addr and Value is two
        /// characters, it equals the length divided by four.
        /// </summary>
        public string GetFileSaveStr()
        {
            string strWrite = "";

            foreach (var item in m_dicReg)
            {
                strWrite += string.Format("{0}{1}", item.Value.Addr, item.Value.Value);
            }

            return strWrite;
        }

        /// <summary>
        /// Builds the read request: a two-digit hex count, then the bare addresses with no values.
        /// Example: with only the 89 table entries, the text is "59" followed by 89 two-character
        /// addresses.
        /// </summary>
        public string GetReadStr()
        {
            // The count and the address list below both come from the dictionary as it stands now,
            // so registers that SetVals added for an Admin login are counted too.
            string strRead = string.Format("{0:X2}", m_dicReg.Count);

            // 주소만 보낸다
            foreach (var item in m_dicReg)
            {
                // Uses the register's own Addr, so the list matches the addresses that GetWriteStr
                // and GetFileSaveStr emit for the same registers.
                strRead += item.Value.Addr;
            }

            return strRead;
        }
        /// <summary>
        /// Case-sensitive test for an exact address key, including registers added by SetVals.
        /// Unlike GetData, it never creates an object and returns false for an unknown address.
        /// </summary>
        public bool CheckContainsKey(string keyStr)
        {
            return m_dicReg.ContainsKey(keyStr);
        }
    }
}
