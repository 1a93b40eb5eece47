/*
 * Holds one employee's attendance for one duty day: dates, optional times, optional holiday,
 * leave, weekend and office visit links, text labels and minute counters. It has no behavior; the
 * defaults make an unfilled record read as absent, with empty text and zero minutes.
 */
using System;

namespace Attendance.Reports
{
    public class AttendanceReportModel
    {
        public int ID { get; set; }
        public int employeeId { get; set; }
        public int FiscalYearID { get; set; }
        public DateTime duty_day_ad { get; set; }
        public string duty_day_bs { get; set; }

        /// <summary>
        /// Nullable, so a record can lack any of these four times instead of holding
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? inTime { get; set; }
        public DateTime? outTime { get; set; }
        public DateTime? Duty_inTime { get; set; }
        public DateTime? Duty_outTime { get; set; }

        public int? holiday_ID { get; set; }
        public int? Leave_ID { get; set; }
        public int? Weekend_ID { get; set; }
        public int? office_visit_type_id { get; set; }

        /// <summary>
        /// Defaults to "Absent", so a record whose status is never set reports as absent.
        /// </summary>
        public string Status { get; set; } = "Absent";
        public string Remarks { get; set; } = "";
        public string DayName { get; set; } = "";
        public string Holiday_Name { get; set; } = "";
        public string Leave_Name { get; set; } = "";
        public string Leave_Symbol { get; set; } = "";
        public string Weekend_Name { get; set; } = "";
        public string office_visit_type_name { get; set; } = "";
        public string office_visit_remarks { get; set; } = "";
        public string office_visit_location { get; set; } = "";
        public bool Adjusted { get; set; } = false;

        /// <summary>
        /// These minute totals are doubles that start at zero, so fractions of a minute are kept.
        /// </summary>
        public double WorkedHours_minutes { get; set; } = 0;
        public double duty_Hours_minutes { get; set; } = 0;
        public double early_in_minutes { get; set; } = 0;
        public double early_out_minutes { get; set; } = 0;
        public double late_in_minutes { get; set; } = 0;
        public double late_out_minutes { get; set; } = 0;
        public double rawot_minutes { get; set; } = 0;
        public double Approved_Minutes { get; set; } = 0;
    }
}
