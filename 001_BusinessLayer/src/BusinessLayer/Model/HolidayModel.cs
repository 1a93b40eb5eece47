using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// One Holiday row. Gender is ALL or the gender it applies to.
    /// </summary>
    public class HolidayModel
    {
        public int id { get; set; }
        public string HolidayName { get; set; }
        public string Gender { get; set; }
        public string dep_id { get; set; }
        public DateTime Date_ad { get; set; }
    }
}
