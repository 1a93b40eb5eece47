using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// One EmployeeAllowanceReport row: an allowance for the period DateFrom to DateTo.
    /// </summary>
    public class EmployeeAllowanceReportModel
    {
        public int employeeId { get; set; }
        public int FiscalYearID { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int AllowanceID { get; set; }
        public double AllowanceAmount { get; set; }
    }
}
