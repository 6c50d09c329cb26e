namespace UnitedUI
{
    /// <summary>
    /// 비트 변환 함수
    /// </summary>
    class Function
    {
        /// <summary>
        /// Fills bits from value; index 0 is the least significant bit.
        /// </summary>
        public static void IntToBinArr(int value, bool[] bits, int count)
        {
            for (int ii = 0; ii < count; ii++)
            {
                bits[ii] = ((value >> ii) & 1) == 1;
            }
        }

        /// <summary>
        /// Turns bits (index 0 the least significant bit) back into a number.
        /// </summary>
        public static int BinArrToInt(bool[] bits, int count)
        {
            int iVal = 0;

            for (int ii = 0; ii < count; ii++)
            {
                if (bits[ii])
                {
                    iVal |= 1 << ii;
                }
            }

            return iVal;
        }
    }
}
