/*
 * Converts dates and times to and from short text forms: month/day/year, year-month-day with a
 * zero-based month, and hour:minute. It also builds a display string and gets Unix epoch
 * milliseconds. Each parser splits on its separator and falls back to a current value when the
 * part count is wrong, while int.Parse throws on non-numeric parts.
 */
using System;

namespace TelvaRix.Utilities
{
    public class DateTimeUtils
    {
        /// <summary>
        /// Convert From DateTime To checkmark Date Format.
        /// </summary>
        /// <returns>3/24/2006 </returns>
        public static string ConvertToCheckmarkDateFormat(DateTime date)
        {
            return date.Month.ToString() + "/" + date.Day.ToString() + "/" + date.Year.ToString();
        }

        public static DateTime ConvertFromCheckmarkDateFormat(string strDate)
        {
            string[] arrDateSplitted = strDate.Split('/');
            if (arrDateSplitted.Length != 3)
            {
                // A wrong part count yields the current date and time rather than an error.
                return DateTime.Now;
            }
            // Parts are read as month, day, year, so "3/24/2006" gives year 2006, month 3, day 24.
            return new DateTime(int.Parse(arrDateSplitted[2]), int.Parse(arrDateSplitted[0]), int.Parse(arrDateSplitted[1]));
        }

        /// <summary>
        /// Convert From DateTime To DateFormatDetail.
        /// </summary>
        /// <returns>2004-2-2 </returns>
        public static string ConvertToDateFormatDetail(DateTime date)
        {
            // The month is stored minus one, so March 24 2006 becomes "2006-2-24".
            return date.Year.ToString() + "-" + (date.Month - 1).ToString() + "-" + date.Day.ToString();
        }

        public static DateTime ConvertFromDateFormatDetail(string strDate)
        {
            string[] arrDateSplitted = strDate.Split('-');
            if (arrDateSplitted.Length != 3)
            {
                return DateTime.Today;
            }
            // One is added back to the month, undoing the zero-based form written above.
            return new DateTime(int.Parse(arrDateSplitted[0]), int.Parse(arrDateSplitted[1]) + 1, int.Parse(arrDateSplitted[2]));
        }

        public static string ConvertToTimeFormatDetail(DateTime time)
        {
            // There is no zero padding, so 9:05 becomes "9:5", which the parser below still
            // accepts.
            return time.Hour.ToString() + ":" + time.Minute.ToString();
        }

        public static DateTime ConvertFromTimeFormatDetail(string strTime)
        {
            DateTime now = DateTime.Now;
            string[] arrTime = strTime.Split(':');
            if (arrTime.Length != 2)
            {
                return now;
            }

            // TimeSpan allows hours above 23, so "25:00" lands at 1:00 on the next day.
            TimeSpan timeSpan = new TimeSpan(int.Parse(arrTime[0]), int.Parse(arrTime[1]), 0);

            return (now.Date + timeSpan);
        }

        public static string GetDateTimeForDisplay(string strDate, string strTime)
        {
            // null handler
            if (strDate == null)
            {
                return string.Empty;
            }

            // convert date
            string[] arrDateSplitted = strDate.Split('-');
            if (arrDateSplitted.Length != 3)
            {
                return string.Empty;
            }

            // The same zero-based month rule as ConvertFromDateFormatDetail applies here.
            DateTime date = new DateTime(int.Parse(arrDateSplitted[0]), int.Parse(arrDateSplitted[1]) + 1, int.Parse(arrDateSplitted[2]));

            // convert time
            if (strTime == null)
            {
                return date.ToShortDateString();
            }

            string[] arrTime = strTime.Split(':');
            if (arrTime.Length != 2)
            {
                return date.ToShortDateString();
            }

            TimeSpan timeSpan = new TimeSpan(int.Parse(arrTime[0]), int.Parse(arrTime[1]), 0);

            DateTime dt = date.Date + timeSpan;
            return dt.ToShortDateString() + " " + dt.ToShortTimeString();            
        }

        public static long GetCurrentTimeInMilliseconds()
        {
           DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
          // The cast truncates fractional milliseconds since 1970-01-01 UTC.
          return (long) (DateTime.UtcNow - epoch).TotalMilliseconds;
 
        }
    }
}
