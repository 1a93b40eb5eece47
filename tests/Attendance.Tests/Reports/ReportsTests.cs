using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Tests.Device;
using BusinessLayer;
using Xunit;

namespace Attendance.Tests.Reports
{
    /// <summary>
    /// The reports, the attendance calculation and the door manager screens on a database
    /// seeded with members, renewals and punches (each test its own database).
    /// </summary>
    public class ReportsTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-reports-" + Guid.NewGuid().ToString("N"));

        public ReportsTests()
        {
            Directory.CreateDirectory(_dir);
            DeviceTests.NewDatabase(_dir);
            Sql("INSERT INTO acc_organization_setup (organization_name, fiscalId, DateFormat) VALUES ('Gym', 1, True)");
            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
            Sql("INSERT INTO member (member_name, EnrollNo, Gender, status, start_time, end_time) VALUES ('Ram', 101, 'Male', True, #2024-01-01 10:00:00#, #2024-01-01 17:00:00#)");
            Sql("INSERT INTO member (member_name, EnrollNo, Gender, status, start_time, end_time) VALUES ('Sita', 102, 'Female', True, #2024-01-01 10:00:00#, #2024-01-01 17:00:00#)");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static void Sql(string sql)
        {
            Assert.True(GlobalResources.Connection.ExecuteNonQuery(sql) >= 0, sql);
        }

        static DataTable Select(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql);
        }

        static void Punch(int enrollNo, string time, int verifyMode = 1)
        {
            DateTime at = DateTime.Parse(time);
            Sql(string.Format("INSERT INTO tblAttendanceLog (DeviceId, EnrollNo, EnrollTime, EnrollDate, VerifyMode, InoutMode) VALUES (1, {0}, #{1:yyyy-MM-dd HH:mm:ss}#, #{1:yyyy-MM-dd}#, {2}, 0)",
                enrollNo, at, verifyMode));
        }

        [Fact]
        public void Calculate_gives_in_out_times_late_and_early_minutes_and_absent_days_for_a_week()
        {
            Punch(101, "2024-01-01 09:55:00"); Punch(101, "2024-01-01 17:05:00");
            Punch(101, "2024-01-02 10:12:00"); Punch(101, "2024-01-02 13:00:00"); Punch(101, "2024-01-02 16:50:00");
            Punch(101, "2024-01-03 10:00:00");
            Punch(102, "2024-01-01 10:30:00"); Punch(102, "2024-01-01 18:00:00");
            Sql("INSERT INTO Holiday (HolidayName, FiscalYearID, Gender, Date_ad) VALUES ('Festival', 1, 'ALL', #2024-01-05#)");
            Sql("INSERT INTO Weekend (employeeId, Weekend_name) VALUES (1, 'Saturday')");
            Sql("INSERT INTO Leave (LeaveName, Symbol) VALUES ('Sick', 'SL')");
            Sql("INSERT INTO EmployeeLeave (employeeId, leaveId, date_from_ad, date_to_ad, remarks) VALUES (2, 1, #2024-01-02#, #2024-01-03#, 'flu')");
            Sql("INSERT INTO duty_history (employeeId, start_time, end_time, joindate_ad) VALUES (2, #2023-12-01 10:15:00#, #2023-12-01 17:00:00#, #2023-12-01#)");
            Sql("INSERT INTO EmployeeAllowance (employeeId, AllowanceID, Amount) VALUES (1, 3, 500)");

            bool done = false;
            Assert.Equal(1, DeviceTests.Dismissing(() => done = new CalculationAttendance().Calculate("January", new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), null, "", new DateTime(2024, 1, 31))));
            Assert.True(done);

            DataTable ram = Select("SELECT * FROM AttendanceReport WHERE employeeId = 1 ORDER BY duty_day_ad");
            Assert.Equal(7, ram.Rows.Count);
            Assert.Equal(new[] { "Present", "Present", "Present", "Absent", "Holiday", "Weekend", "Absent" }, ram.Rows.Cast<DataRow>().Select(r => r["Status"].ToString()));
            Assert.Equal(new[] { "09:55-17:05", "10:12-16:50", "10:00-", "-" }, ram.Rows.Cast<DataRow>().Take(4).Select(r => Time(r["inTime"]) + "-" + Time(r["outTime"])));
            Assert.Equal(new[] { 0.0, 12, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["late_in_minutes"])));
            Assert.Equal(new[] { 5.0, 0, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["early_in_minutes"])));
            Assert.Equal(new[] { 0.0, 10, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["early_out_minutes"])));
            Assert.Equal(new[] { 430.0, 398, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["WorkedHours_minutes"])));

            DataTable sita = Select("SELECT Status, Leave_Symbol, late_in_minutes FROM AttendanceReport WHERE employeeId = 2 ORDER BY duty_day_ad");
            Assert.Equal(new[] { "Present", "Leave", "Leave", "Absent", "Holiday", "Absent", "Absent" }, sita.Rows.Cast<DataRow>().Select(r => r["Status"].ToString()));
            Assert.Equal(15.0, Convert.ToDouble(sita.Rows[0]["late_in_minutes"]));
            Assert.Equal("SL", sita.Rows[1]["Leave_Symbol"]);
            Assert.Equal("1 3 500.0", Select("SELECT employeeId & ' ' & AllowanceID & ' ' & AllowanceAmount FROM EmployeeAllowanceReport").Rows.Cast<DataRow>().Single()[0]);

            // Once more for one member: his rows are replaced, the other's stay.
            Assert.Equal(1, DeviceTests.Dismissing(() => new CalculationAttendance().Calculate("January", new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), null, "101", null)));
            Assert.Equal(14, Select("SELECT * FROM AttendanceReport").Rows.Count);
        }

        static string Time(object value)
        {
            return value is DBNull ? "" : Convert.ToDateTime(value).ToString("HH:mm");
        }
    }
}
