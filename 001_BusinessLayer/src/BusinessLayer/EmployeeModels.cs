using System;

namespace BusinessLayer
{
    /// <summary>
    /// A member as CalculationAttendance reads it from the member table and as the member import
    /// of frmEmployeeList fills it. It is in namespace BusinessLayer because frmEmployeeList
    /// imports only that one.
    /// </summary>
    public class EmployeeModels
    {
        public int employeeId { get; set; }
        /// <summary>The member table's name for employeeId, so a member row read by Dapper fills it.</summary>
        public int member_id { get { return employeeId; } set { employeeId = value; } }
        public string EnrollNo { get; set; }
        public string member_Name { get; set; }
        public string Gender { get; set; }
        public int? DepartmentID { get; set; }
        public DateTime? start_time { get; set; }
        public DateTime? end_time { get; set; }
        public string join_date_bs { get; set; }
        public DateTime? join_date_ad { get; set; }
        public int Privilege_id { get; set; }
        public string cardno { get; set; }
        public string pwd { get; set; }
        public bool enabled { get; set; }
        public string home_address { get; set; }
        public string home_contact_no { get; set; }
        public string mobile_no { get; set; }
        public string email { get; set; }
        public string birth_date_bs { get; set; }
        public DateTime? birth_date_ad { get; set; }
        public string education_name { get; set; }
        public string designation { get; set; }
        public string office_name { get; set; }
        public string office_address { get; set; }
        public string office_contact_no { get; set; }
        public int time_zone_group_id { get; set; }
        public int time_zone_user_type_id { get; set; }
        public bool status { get; set; }
    }
}
