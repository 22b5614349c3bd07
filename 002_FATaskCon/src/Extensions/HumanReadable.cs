/*
 * Turns a byte count into a short size string in the largest binary unit it reaches: bytes, KB, MB
 * or GB, stepping by 1024. The one-argument DiskSpace truncates to a whole number. Its overload
 * keeps a chosen number of decimal places through RoundDown, which truncates toward zero instead
 * of rounding.
 */
using System;

namespace FATaskCon.Extensions
{
    public class HumanReadable
    {
        public HumanReadable()
        {

        }

        public static string DiskSpace(double diskSpace)
        {
            // Zero gives an empty string rather than a "0" size. Negative values are below 1024,
            // so they take the bytes branch unchanged.
            if (diskSpace == 0)
            {
                return "";
            }

            string str = "";

            if (diskSpace < 1024.0)
            {
                str = diskSpace + "バイト";
            }
            //1024バイト～1メガ未満
            if (diskSpace >= 1024.0 && diskSpace < 1048576.0)
            {
                // Example: 1536 bytes gives 1.5, which is floored to 1, so the result is "1KB".
                double dbl = (diskSpace / 1024.0);
                dbl = Math.Floor(dbl);
                str = dbl.ToString() + "KB";
            }
            //1メガ～1ギガ未満
            if (diskSpace >= 1048576.0 && diskSpace < 1073741824.0)
            {
                double dbl = (diskSpace / 1048576.0);
                dbl = Math.Floor(dbl);
                str = dbl.ToString() + "MB";
            }
            //1ギガ　～
            if (diskSpace >= 1073741824.0)
            {
                double dbl = (diskSpace / 1073741824.0);
                dbl = Math.Floor(dbl);
                str = dbl.ToString() + "GB";
            }

            return str;
        }

        public static string DiskSpace(double diskSpace, int i)
        {
            if (diskSpace == 0)
            {
                return "";
            }

            string str = "";

            if (diskSpace < 1024.0)
            {
                str = diskSpace + "バイト";
            }
            //1024バイト～1メガ未満
            if (diskSpace >= 1024.0 && diskSpace < 1048576.0)
            {
                double dbl = (diskSpace / 1024.0);
                // The i argument is the number of decimal places kept. So 1536 bytes with i = 1
                // gives "1.5KB", and 1600 bytes (1.5625) with i = 2 gives "1.56KB".
                dbl = RoundDown(dbl, i);
                str = dbl.ToString() + "KB";
            }
            //1メガ～1ギガ未満
            if (diskSpace >= 1048576.0 && diskSpace < 1073741824.0)
            {
                double dbl = (diskSpace / 1048576.0);
                dbl = RoundDown(dbl, i);
                str = dbl.ToString() + "MB";
            }
            //1ギガ　～
            if (diskSpace >= 1073741824.0)
            {
                double dbl = (diskSpace / 1073741824.0);
                dbl = RoundDown(dbl, i);
                str = dbl.ToString() + "GB";
            }

            return str;
        }

        static double RoundDown(double dValue, int iDigits)
        {
            // Scales by 10 to the power of iDigits, truncates, and scales back. Positive values go
            // down with Floor and negative ones go up with Ceiling, so both move toward zero.
            // Example: 1.567 with 2 digits becomes 156.7, then 156, then 1.56.
            double dCoef = Math.Pow(10, iDigits);

            return dValue > 0 ? Math.Floor(dValue * dCoef) / dCoef :
                                Math.Ceiling(dValue * dCoef) / dCoef;

        }
    }
}
