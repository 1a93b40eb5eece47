using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// A weekday off for an employee, from changed_date_ad on when that is set.
    /// </summary>
    public class WeekendModel
    {
        public int employeeId { get; set; }
        public string Weekend_name { get; set; }
        public DateTime? changed_date_ad { get; set; }
    }
}
