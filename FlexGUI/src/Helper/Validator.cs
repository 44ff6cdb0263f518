using System;
using System.Text.RegularExpressions;

namespace FlexGUI.Helper
{
    public static class Validator
    {
        /// <summary>
        /// Plain decimal numbers such as "12", "-0.5"; no grouping or exponent.
        /// </summary>
        public static bool IsNumber(string value)
        {
            return value != null && Regex.IsMatch(value.Trim(), @"^[+-]?(\d+(\.\d*)?|\.\d+)$");
        }

        public static bool IsDateTime(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, out date);
        }
    }
}
