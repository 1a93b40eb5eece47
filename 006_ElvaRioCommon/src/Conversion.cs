/*
 * Reduces object input to trimmed invariant-culture text through Text, then parses it with
 * invariant culture and NumberStyles.Any, giving the type's default when parsing fails. The
 * DataRow overloads fetch the cell through Value, so a null row or an absent column counts as null
 * input.
 */
using System;
using System.Data;
using System.Globalization;

namespace ElvaRio.Common
{
    /// <summary>
    /// Lenient conversions of user, grid and database values: null, DBNull, empty or invalid input
    /// gives 0, false or "" instead of throwing.
    /// </summary>
    public static class Conversion
    {
        private static string Text(object value)
        {
            // Invariant culture writes a decimal 1.5 as "1.5" on any machine, so the invariant
            // parse that follows reads it back the same.
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
        }

        public static int ToInt32(string value)
        {
            int result;
            // NumberStyles.Any accepts "1,234" as 1234 and "(5)" as -5; a value beyond the int
            // range gives 0.
            return int.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static int ToInt32(object value)
        {
            // A bool would become "True", which the int parse rejects, so it is mapped to 1 or 0
            // before that.
            if (value is bool) return (bool)value ? 1 : 0;
            return ToInt32(Text(value));
        }

        public static int ToInt32(DataRow row, string column)
        {
            return ToInt32(Value(row, column));
        }

        public static int ToInteger(object value)
        {
            return ToInt32(value);
        }

        public static decimal ToDecimal(string value)
        {
            decimal result;
            return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static double ToDouble(string value)
        {
            double result;
            return double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>True/False (any case), Yes/Y, or a number that is not 0 (Access stores Yes as -1).</summary>
        public static bool ToBoolean(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;
            value = value.Trim();
            bool result;
            if (bool.TryParse(value, out result)) return result;
            if (value.Equals("Y", StringComparison.OrdinalIgnoreCase) || value.Equals("Yes", StringComparison.OrdinalIgnoreCase)) return true;
            decimal number;
            // Only text that is neither a bool word nor Y/Yes gets here: "-1" gives true, while
            // "0" and "No" give false.
            return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out number) && number != 0;
        }

        public static bool ToBoolean(object value)
        {
            if (value is bool) return (bool)value;
            return ToBoolean(Text(value));
        }

        public static bool ToBoolean(DataRow row, string column)
        {
            return ToBoolean(Value(row, column));
        }

        public static string ToString(DataRow row, string column)
        {
            return Text(Value(row, column));
        }

        private static object Value(DataRow row, string column)
        {
            return row == null || !row.Table.Columns.Contains(column) ? null : row[column];
        }
    }
}
