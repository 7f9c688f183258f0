/*
 * Extension methods that write DateTime values as year-first text at three precisions, so that
 * string order follows time order. Each nullable overload returns an empty string for null and
 * otherwise calls its non-nullable twin.
 */
using System;

namespace DaldeZo.Library.DateFormat
{
    public static class Format
    {
        public static string ToSortableDate(this DateTime datetime)
            => datetime.ToString("yyyy-MM-dd");

        public static string ToSortableDate(this DateTime? datetime)
        {
            if (!datetime.HasValue) return string.Empty;
            return ToSortableDate(datetime.Value);
        }

        /// <summary>
        /// HH is the 24-hour clock, so afternoon times sort after morning ones. No offset or Kind
        /// is written.
        /// </summary>
        public static string ToSortableDateTime(this DateTime datetime)
            => datetime.ToString("yyyy-MM-ddTHH:mm:ss");

        public static string ToSortableDateTime(this DateTime? datetime)
        {
            if (!datetime.HasValue) return string.Empty;
            return ToSortableDateTime(datetime.Value);
        }

        /// <summary>
        /// fff cuts off after three digits rather than rounding, so 12:30:45.6789 becomes
        /// 12:30:45.678.
        /// </summary>
        public static string ToSortableDateTimeWithMillisecond(this DateTime datetime)
            => datetime.ToString("yyyy-MM-ddTHH:mm:ss.fff");

        public static string ToSortableDateTimeWithMillisecond(this DateTime? datetime)
        {
            if (!datetime.HasValue) return string.Empty;
            return ToSortableDateTimeWithMillisecond(datetime.Value);
        }
    }
}
