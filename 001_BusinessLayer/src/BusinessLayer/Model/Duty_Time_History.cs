using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// One duty_history row: the duty times an employee has from joindate_ad on, with other
    /// times on the weekday exc_day.
    /// </summary>
    public class Duty_Time_History
    {
        public int employeeId { get; set; }
        public DateTime? start_time { get; set; }
        public DateTime? end_time { get; set; }
        public DateTime? joindate_ad { get; set; }
        public DateTime? exc_start_time { get; set; }
        public DateTime? exc_end_time { get; set; }
        public string exc_day { get; set; }
    }
}
