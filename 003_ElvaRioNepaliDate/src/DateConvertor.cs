using System;
using System.Collections.Generic;
using System.IO;

namespace ElvaRio.NepaliDate
{
    /// <summary>
    /// Converts between Bikram Sambat (BS) and Gregorian (AD) dates by counting days from one
    /// anchor through the table of month lengths in BsMonthLengths.txt (embedded beside this file).
    /// Dates outside the table, or a month or day that does not exist, raise
    /// ArgumentOutOfRangeException; a string that is not "yyyy/MM/dd" raises FormatException.
    /// </summary>
    public static class DateConvertor
    {
        internal const int FirstYear = 2000;

        // BS 2000/01/01 (FirstYear, Baisakh 1).
        private static readonly DateTime Anchor = new DateTime(1943, 4, 14);

        private static readonly int[][] MonthLengths = ReadMonthLengths();

        /// <summary>The last BS year in the table.</summary>
        public static int MaxAllowedNepaliYear
        {
            get { return FirstYear + MonthLengths.Length - 1; }
        }

        public static int GetDaysInNepaliMoth(int year, int month)
        {
            if (year < FirstYear || year > MaxAllowedNepaliYear)
                throw new ArgumentOutOfRangeException("year", year, "The Nepali date table covers BS " + FirstYear + " to " + MaxAllowedNepaliYear + ".");
            if (month < 1 || month > 12)
                throw new ArgumentOutOfRangeException("month", month, "A month runs from 1 to 12.");
            return MonthLengths[year - FirstYear][month];
        }

        public static DateTime GetEnglishDate(string nepaliDate)
        {
            NepaliDate date = new NepaliDate(nepaliDate);
            int days = date.Day - 1;
            if (date.Day < 1 || date.Day > GetDaysInNepaliMoth(date.Year, date.Month))
                throw new ArgumentOutOfRangeException("nepaliDate", nepaliDate, "No such day in that month.");
            for (int year = FirstYear; year < date.Year; year++)
                for (int month = 1; month <= 12; month++)
                    days += GetDaysInNepaliMoth(year, month);
            for (int month = 1; month < date.Month; month++)
                days += GetDaysInNepaliMoth(date.Year, month);
            return Anchor.AddDays(days);
        }

        public static NepaliDate GetNepaliDate(DateTime englishDate)
        {
            int days = (int)(englishDate.Date - Anchor).TotalDays;
            if (days >= 0)
            {
                for (int year = FirstYear; year <= MaxAllowedNepaliYear; year++)
                {
                    for (int month = 1; month <= 12; month++)
                    {
                        int length = GetDaysInNepaliMoth(year, month);
                        if (days < length)
                            return new NepaliDate(year, month, days + 1);
                        days -= length;
                    }
                }
            }
            throw new ArgumentOutOfRangeException("englishDate", englishDate, "The Nepali date table covers BS " + FirstYear + " to " + MaxAllowedNepaliYear + ".");
        }

        private static int[][] ReadMonthLengths()
        {
            List<int[]> years = new List<int[]>();
            using (Stream stream = typeof(DateConvertor).Assembly.GetManifestResourceStream("ElvaRio.NepaliDate.BsMonthLengths.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    // "year m1 .. m12" (so a row is indexed by month); the years follow each other from FirstYear.
                    string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    years.Add(Array.ConvertAll(parts, int.Parse));
                }
            }
            return years.ToArray();
        }
    }
}
