// Part of the stand-in for the MS Access engine behind System.Data.OleDb: turns the Access SQL the
// program writes into SQLite SQL and gives SQLite the Access functions the program calls. SQLite
// itself already takes True/False, IIF, [names], OLEObject/Number/bit column types and
// parenthesised joins, so only the rest is rewritten.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        // Quoted text is matched first and left alone, so '&' and '#' inside values stay.
        private static readonly Regex Token = new Regex(
            @"'(?:[^']|'')*'|""[^""]*""|#[^#'\r\n]+#|&|\bAUTOINCREMENT\s+PRIMARY\s+KEY\b",
            RegexOptions.IgnoreCase);

        public static string ToSqlite(string sql)
        {
            return Token.Replace(sql, match =>
            {
                string token = match.Value;
                if (token == "&")
                    return "||";
                if (token[0] == '#')
                    return "'" + DateText(ToDate(token.Trim('#'))) + "'";
                if (char.IsLetter(token[0]))
                    return "INTEGER PRIMARY KEY AUTOINCREMENT";
                return token;
            });
        }

        /// <summary>
        /// The one text form dates are stored in, so that text order is date order and a date at
        /// midnight equals the 'yyyy-MM-dd' text the program compares date columns with.
        /// </summary>
        public static string DateText(DateTime value)
        {
            return value.ToString(value.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss",
                CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a date as Access does: ISO or month/day/year first, day/month/year where the
        /// month would be out of range.
        /// </summary>
        public static DateTime ToDate(object value)
        {
            DateTime date;
            string text = value.ToString().Trim();
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.ParseExact(text, new[] { "d/M/yyyy", "d/M/yyyy H:m:s" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        public static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(NowFunction));
            SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
            SqliteFunction.RegisterFunction(typeof(DateValueFunction));
            SqliteFunction.RegisterFunction(typeof(StrFunction));
        }

        [SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class NowFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateText(DateTime.Now);
            }
        }

        /// <summary>DateDiff("d", from, to): the number of midnights between the two dates.</summary>
        [SqliteFunction(Name = "DateDiff", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateDiffFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (!string.Equals(args[0].ToString(), "d", StringComparison.OrdinalIgnoreCase))
                    throw new NotSupportedException("DateDiff interval " + args[0]);
                if (args[1] is DBNull || args[2] is DBNull)
                    return DBNull.Value;
                return (ToDate(args[2]).Date - ToDate(args[1]).Date).Days;
            }
        }

        [SqliteFunction(Name = "DateValue", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class DateValueFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? (object)DBNull.Value : DateText(ToDate(args[0]).Date);
            }
        }

        /// <summary>Str(number): the number as text, with a leading space when not negative.</summary>
        [SqliteFunction(Name = "Str", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class StrFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull)
                    return DBNull.Value;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                return text.StartsWith("-") ? text : " " + text;
            }
        }
    }
}
