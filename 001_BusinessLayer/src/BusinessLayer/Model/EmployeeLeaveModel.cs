using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// One EmployeeLeave row: leave leaveId taken from date_from_ad to date_to_ad.
    /// </summary>
    public class EmployeeLeaveModel
    {
        public int employeeId { get; set; }
        public int leaveId { get; set; }
        public DateTime date_from_ad { get; set; }
        public DateTime date_to_ad { get; set; }
        public string remarks { get; set; }
    }
}
