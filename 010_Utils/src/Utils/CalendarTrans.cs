using System;
using System.Globalization;
using UserControls;

namespace Utils
{
    /// <summary>
    /// Date text for DateTimePickerX2 in its calendar: Persian (solar Hijri) for Type_IR, Gregorian
    /// otherwise, written as the picker's mask lays it out: "yyyy-MM-dd" and "yyyy-MM-dd HH:mm".
    /// </summary>
    public static class CalendarTrans
    {
        private static Calendar GetCalendar(CalendarType type)
        {
            return type == CalendarType.Type_IR ? (Calendar)new PersianCalendar() : new GregorianCalendar();
        }

        public static string GetDateStr(CalendarType type, DateTime date)
        {
            Calendar cal = GetCalendar(type);
            return string.Format("{0:0000}-{1:00}-{2:00}", cal.GetYear(date), cal.GetMonth(date), cal.GetDayOfMonth(date));
        }

        public static string GetDateTimeStr(CalendarType type, DateTime date)
        {
            return GetDateStr(type, date) + date.ToString(" HH:mm", CultureInfo.InvariantCulture);
        }

        public static bool ParseDate(CalendarType type, string text, out DateTime date)
        {
            bool ok = ParseDateTime(type, text, out date);
            date = date.Date;
            return ok;
        }

        /// <summary>
        /// Reads "yyyy-MM-dd" with an optional " HH:mm"; false and the current time, as the picker
        /// starts from, when the text is not a whole date of the calendar (an empty mask).
        /// </summary>
        public static bool ParseDateTime(CalendarType type, string text, out DateTime date)
        {
            date = DateTime.Now;
            string[] parts = (text ?? "").Split(new[] { '-', ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
            int[] n = new int[5];
            if (parts.Length != 3 && parts.Length != 5)
                return false;
            for (int i = 0; i < parts.Length; i++)
                if (!int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out n[i]))
                    return false;
            try
            {
                date = GetCalendar(type).ToDateTime(n[0], n[1], n[2], n[3], n[4], 0, 0);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }
    }
}
