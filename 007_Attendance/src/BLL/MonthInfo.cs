namespace Attendance.BLL
{
    /// <summary>
    /// One month for a combo: the English name, the Nepali name and the month number as text.
    /// </summary>
    public class MonthInfo
    {
        public string Text { get; set; }
        public string Text2 { get; set; }
        public string Value { get; set; }
    }
}
