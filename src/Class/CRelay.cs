namespace UnitedUI.Class
{
    /// <summary>
    /// 지그 릴레이 상태 (12V, 5V, I2C, Reset)
    /// </summary>
    class CRelay
    {
        public bool H12V { get; private set; }
        public bool H5V { get; private set; }
        public bool HI2C { get; private set; }
        public bool HReset { get; private set; }

        /// <summary>
        /// Takes the data of the "HR" reply: four characters, '1' on and '0' off, for 12V, 5V,
        /// I2C and Reset in that order.
        /// </summary>
        public void Set(string data)
        {
            H12V = data[0] == '1';
            H5V = data[1] == '1';
            HI2C = data[2] == '1';
            HReset = data[3] == '1';
        }
    }
}
