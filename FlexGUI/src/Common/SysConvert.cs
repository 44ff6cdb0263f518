using System;
using System.Globalization;

namespace FlexGUI.Common
{
    /// <summary>
    /// Conversions that never throw: null, DBNull and input that does not convert give the
    /// default (empty text, 0, false, Consts.NullDate). Usable as extension methods.
    /// </summary>
    public static class SysConvert
    {
        public static string TryToString(this object value)
        {
            if (value == null || value is DBNull) return "";
            return value.ToString();
        }

        public static int TryToInt32(this object value)
        {
            decimal d;
            if (!TryToNumber(value, out d) || d < int.MinValue || d > int.MaxValue) return 0;
            return Convert.ToInt32(d);
        }

        public static long TryToInt64(this object value)
        {
            decimal d;
            if (!TryToNumber(value, out d) || d < long.MinValue || d > long.MaxValue) return 0;
            return Convert.ToInt64(d);
        }

        public static decimal TryToDecimal(this object value)
        {
            decimal d;
            return TryToNumber(value, out d) ? d : 0;
        }

        public static bool TryToBoolean(this object value)
        {
            if (value is bool) return (bool)value;
            bool b;
            if (bool.TryParse(TryToString(value).Trim(), out b)) return b;
            return TryToDecimal(value) != 0;
        }

        public static DateTime TryToDateTime(this object value)
        {
            if (value is DateTime) return (DateTime)value;
            DateTime d;
            return DateTime.TryParse(TryToString(value).Trim(), out d) ? d : Consts.NullDate;
        }

        /// <summary>
        /// The form the SQL text of the code takes, e.g. "2024-03-05 14:07:09".
        /// </summary>
        public static string DateToString(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The date alone, e.g. "2024-03-05".
        /// </summary>
        public static string DateToShort(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Text such as "3.00" counts as a number; a value that is no number gives false.
        /// </summary>
        static bool TryToNumber(object value, out decimal result)
        {
            result = 0;
            if (value == null || value is DBNull) return false;
            if (value is string)
                return decimal.TryParse(((string)value).Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out result);
            try
            {
                result = Convert.ToDecimal(value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
