/*
 * Converts between DateTime values and Unix timestamps in seconds or milliseconds, measures the
 * absolute gap between two moments in a chosen unit, and builds order numbers from the local
 * clock. The dtTimeSpan overloads that take timestamps first turn them into local DateTime values
 * through dtUnix2DateTime. They then hand off to the DateTime overload, which does the subtraction
 * and picks the unit. All methods are static and share no state.
 */
using System;

namespace MelreTix.ApiSign
{
    public class TimeHelper
    {
        #region UNIX时间转换
        /// <summary>
        /// Unix时间戳转Datetime
        /// </summary>
        /// <param name="dtUnix"></param>
        /// <returns></returns>
        public static DateTime dtUnix2DateTime(long dtUnix)
        {
            DateTime dateTime = DateTime.MinValue;
            string str = dtUnix.ToString();

            // The digit count picks the unit: a 10-digit value such as 1234567890 is read as
            // seconds and a 13-digit value as milliseconds. Any other length, including zero and
            // negative values, returns DateTime.MinValue.
            if (str.Length == 10)
            {
                // FromUnixTimeSeconds yields a UTC offset, and its DateTime has Kind Unspecified.
                // ToLocalTime treats Unspecified as UTC, so the result is shifted into the
                // machine's local zone.
                dateTime = DateTimeOffset.FromUnixTimeSeconds(dtUnix).DateTime.ToLocalTime();
            }
            else if (str.Length == 13)
            {
                dateTime = DateTimeOffset.FromUnixTimeMilliseconds(dtUnix).DateTime.ToLocalTime();
            }
            else
            {

            }

            return dateTime;
        }

        /// <summary>
        /// Datetime转Unix时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static long DtDateTime2Unix(DateTime time, int len = 10)
        {
            long dtUnix = 0;
            // A Utc-kind time keeps offset zero, while a Local or Unspecified time takes the local
            // offset, so either kind maps to the same instant.
            DateTimeOffset dateTimeOffset = new DateTimeOffset(time);
            // Any len other than 10 gives milliseconds, not only 13.
            if (len == 10)
            {
                dtUnix = (int)dateTimeOffset.ToUnixTimeSeconds();
            }
            else
            {
                dtUnix = dateTimeOffset.ToUnixTimeMilliseconds();
            }

            return dtUnix;
        }

        /// <summary>
        /// 得到当前时间戳
        /// </summary>
        /// <param name="len"></param>
        /// <returns></returns>
        public static long DtDateTime2Unix(int len = 10)
        {
            long dtUnix = 0;
            if (len == 10)
            {
                dtUnix = (int)DateTimeOffset.Now.ToUnixTimeSeconds();
            }
            else
            {
                dtUnix = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            }

            return dtUnix;
        }
        #endregion

        #region 计算时间戳的时间差

        /// <summary>
        /// 计算时间戳之间的时间差
        /// </summary>
        /// <param name="firUnix">第一个时间戳</param>
        /// <param name="secUnix">第二个时间戳</param>
        /// <param name="f">f=D返回天，f=M返回分钟,f=H返回小时,f=S返回秒</param>
        /// <returns></returns>
        public static long dtTimeSpan(long firUnix, long secUnix, string f = "M")
        {
            DateTime firTime = dtUnix2DateTime(firUnix);
            DateTime secTime = dtUnix2DateTime(secUnix);

            return dtTimeSpan(firTime, secTime, f);
        }

        /// <summary>
        /// 计算时间戳和时间对象的时间差
        /// </summary>
        /// <param name="dtUnix"></param>
        /// <param name="secTime"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static long dtTimeSpan(long dtUnix, DateTime secTime, string f = "M")
        {
            DateTime firTime = dtUnix2DateTime(dtUnix);
            return dtTimeSpan(firTime, secTime, f);
        }
        /// <summary>
        /// 计算时间对象的时间差
        /// </summary>
        /// <param name="firTime"></param>
        /// <param name="secTime"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static long dtTimeSpan(DateTime firTime, DateTime secTime, string f = "M")
        {
            // The Ticks are compared directly and each value's Kind is ignored, so both arguments
            // should be in the same zone.
            TimeSpan tm1 = new TimeSpan(firTime.Ticks);
            TimeSpan tm2 = new TimeSpan(secTime.Ticks);

            // Duration drops the sign, so swapping the two arguments gives the same result.
            System.TimeSpan ts = tm1.Subtract(tm2).Duration();

            double dtn = 0;
            // Matching is case-insensitive, and any letter other than D, M, H or S falls back to
            // minutes.
            switch (f.ToUpper())
            {
                case "D":
                    dtn = ts.TotalDays;
                    break;
                case "M":
                    dtn = ts.TotalMinutes;
                    break;
                case "H":
                    dtn = ts.TotalHours;
                    break;
                case "S":
                    dtn = ts.TotalSeconds;
                    break;
                default:
                    dtn = ts.TotalMinutes;
                    break;
            }

            // Convert.ToInt64 rounds to the nearest whole number, with ties going to even. For
            // example, 90 seconds in minutes is 1.5 and gives 2, while 150 seconds is 2.5 and also
            // gives 2.
            return System.Convert.ToInt64(dtn);
        }
        #endregion


        /// <summary>
        /// 生成订单号
        /// </summary>
        /// <returns></returns>
        public static string GenerateOrderNo()
        {
            Random ran = new Random();
            // The 14-digit local time is followed by ran.Next(999), which is 0 to 998 with no zero
            // padding, so order numbers are 15 to 17 characters long.
            return string.Format("{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), ran.Next(999));
        }
    }

}
