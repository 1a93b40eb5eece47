using System;

namespace ElvaRio.NepaliDate
{
    /// <summary>
    /// A Bikram Sambat (BS) date. The setters do not check each other (the designer sets Day,
    /// Month, Year in that order); DateConvertor checks a date when it converts it.
    /// </summary>
    public class NepaliDate
    {
        public int Year { get; set; }

        public int Month { get; set; }

        public int Day { get; set; }

        /// <summary>Today's BS date.</summary>
        public NepaliDate()
        {
            NepaliDate today = DateConvertor.GetNepaliDate(DateTime.Today);
            this.Year = today.Year;
            this.Month = today.Month;
            this.Day = today.Day;
        }

        /// <summary>Reads "yyyy/MM/dd"; throws FormatException on any other text.</summary>
        public NepaliDate(string date)
        {
            string[] parts = (date ?? "").Trim().Split('/');
            if (parts.Length != 3)
                throw new FormatException("A Nepali date must read yyyy/MM/dd: '" + date + "'");
            this.Year = int.Parse(parts[0]);
            this.Month = int.Parse(parts[1]);
            this.Day = int.Parse(parts[2]);
        }

        internal NepaliDate(int year, int month, int day)
        {
            this.Year = year;
            this.Month = month;
            this.Day = day;
        }

        public static NepaliDate Today
        {
            get { return new NepaliDate(); }
        }

        /// <summary>The same day so many months on (or back), cut to the length of that month.</summary>
        public NepaliDate AddMonths(int months)
        {
            int total = this.Year * 12 + this.Month - 1 + months;
            int year = total / 12, month = total % 12 + 1;
            return new NepaliDate(year, month, Math.Min(this.Day, DateConvertor.GetDaysInNepaliMoth(year, month)));
        }

        public int CompareTo(NepaliDate other)
        {
            if (this.Year != other.Year)
                return this.Year.CompareTo(other.Year);
            if (this.Month != other.Month)
                return this.Month.CompareTo(other.Month);
            return this.Day.CompareTo(other.Day);
        }

        /// <summary>"yyyy/MM/dd", zero-padded: the text is stored and compared as text in SQL.</summary>
        public override string ToString()
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", this.Year, this.Month, this.Day);
        }
    }
}
