/*
 * Converts between DateTime and milliseconds since 1970-01-01 UTC: for example, 86400000 maps to
 * 1970-01-02 00:00 UTC, returned in local time.
 */
using System;

namespace SyteTor
{
    public class Unix
    {
        public static DateTime UnixTimeStampToDateTime(long unixTimeStamp)
        {
            // Unix timestamp is milliseconds past epoch
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified);
            // ToLocalTime treats the Unspecified epoch as UTC.
            dtDateTime = dtDateTime.AddMilliseconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }

        public static long DateTimeToUnixTimestamp(DateTime dateTime)
        {
            // ConvertTimeToUtc treats Unspecified or Local input as local time before the epoch is
            // subtracted.
            return (long)(TimeZoneInfo.ConvertTimeToUtc(dateTime) - new DateTime(1970, 1, 1, 0, 0, 0, 0,
                DateTimeKind.Unspecified)).TotalMilliseconds;
        }
    }
}
