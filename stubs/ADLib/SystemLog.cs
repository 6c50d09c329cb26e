// Stand-in for the maker's ADLib library (its SystemLog), which can't be had here: writes each
// line, time-stamped, to standard error.
using System;

namespace ADLib
{
    class SystemLog
    {
        public static void ERROUT(string sMsg)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, sMsg);
        }

        public static void ExceptionLog(Exception e)
        {
            ERROUT(e.ToString());
        }
    }
}
