namespace UnitedUI.Class
{
    /// <summary>
    /// Shows a value that a jig reply carries (I2C speed, monitoring interval).
    /// </summary>
    delegate void DelDisplayValue(ushort value);

    /// <summary>
    /// 전역 변수
    /// </summary>
    class CGlobalVariable
    {
        public CRelay Relay { get; } = new CRelay();
        /// <summary>
        /// Set by FormChangeI2cSpeed while it is open.
        /// </summary>
        public DelDisplayValue delDisplaySpeed { get; set; }
        /// <summary>
        /// Set by FormChangeMonInterval while it is open.
        /// </summary>
        public DelDisplayValue delDisplayMonInterval { get; set; }
    }
}
