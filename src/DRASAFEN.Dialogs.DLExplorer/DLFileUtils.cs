using System;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Helper functions to format times and sizes
    /// </summary>
    public class DLFileUtils
    {
        /// <summary>
        /// Transform a GPS week and a time in ms to a date and time
        /// </summary>
        /// <param name="weeks">The number of weeks from start of GPS time</param>
        /// <param name="mseconds">The number of ms from start of week</param>
        /// <returns></returns>
        public static DateTime GPSToLocalDateTime(int weeks, int mseconds)
        {
            // GPS time counts from its epoch, 6 January 1980 at midnight UTC.
            DateTime gpsStart = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);
            gpsStart = gpsStart.AddDays(weeks * 7);
            // Integer division drops the sub-second part, so 1999 ms adds only 1 second.
            gpsStart = gpsStart.AddSeconds(mseconds / 1000);

            return gpsStart.ToLocalTime();
        }

        /// <summary>
        /// Transform a byte size to a shorter string readable size (xx unit)
        /// </summary>
        /// <param name="bytes">File size in bytes</param>
        /// <returns>A short readable string</returns>
        public static string BytesToShortSize(double bytes)
        {
            // Each unit needs at least one whole unit. For example, 1536 bytes gives "1.50 KB",
            // with two decimals and the current culture's separator.
            if (bytes >= (1024 * 1024 * 1024))
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:F}", bytes / (1024 * 1024 * 1024)) + " GB";
            if (bytes >= (1024 * 1024))
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:F}", bytes / (1024 * 1024)) + " MB";
            if (bytes >= 1024)
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:F}", bytes / 1024) + " KB";

            // Values under 1024 are shown as a whole number with group separators.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:N0}", bytes) + " Bytes";
        }

        /// <summary>
        /// Transform a date and a time to a local and readable form
        /// </summary>
        /// <param name="date">A date format as YYYYMMDD</param>
        /// <param name="time">A time format as hhmmss</param>
        /// <returns>Returns a readable string</returns>
        public static string DateTimeToLocal(int date, int time)
        {
            // Digits are split by division. A time of 123456 gives 12, 34 and 56.
            int year = date / 10000;
            int month = (date - year * 10000) / 100;
            int day = (date - year * 10000 - month * 100);
            int hour = time / 10000;
            int minu = (time - hour * 10000) / 100;
            int sec = (time - hour * 10000 - minu * 100);

            // The fields are read as UTC. Out-of-range parts make the DateTime constructor throw
            // ArgumentOutOfRangeException.
            var utcTime = new DateTime(year, month, day, hour, minu, sec, DateTimeKind.Utc);
            return utcTime.ToLocalTime().ToString();
        }
    }
}
