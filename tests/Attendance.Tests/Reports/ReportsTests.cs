/*
 * Each test builds its own Access database in a temporary folder and seeds an organisation and two
 * members, Ram (enrolment 101) and Sita (102), who get ids 1 and 2 on the fresh database and both
 * work 10:00 to 17:00. The tests insert punches and other rows with SQL, run the attendance
 * calculation or open report and door-manager forms on the test thread through Shown, and answer
 * their modal dialogs with timers: Answering here, or the helpers in DeviceTests and FormsTests.
 * The door-manager tests pick grid values through Pick, save, then check the tables and the
 * terminal lines a member sync writes through Synced.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.DoorManager;
using Attendance.Forms.Employee;
using Attendance.Reports.forms;
using Attendance.Tests.Device;
using BusinessLayer;
using ElvaRio.WinForms.Views;
using FlexCell;
using Xunit;
using Collection = Attendance.Reports.Collection;
using Expire = Attendance.Reports.Expire;

namespace Attendance.Tests.Reports
{
    /// <summary>
    /// The reports, the attendance calculation and the door manager screens on a database
    /// seeded with members, renewals and punches (each test its own database).
    /// </summary>
    public class ReportsTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-reports-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The terminal file named by the TerminalFile setting, next to the test binaries; the
        /// device tests overwrite or delete it before use and read its lines afterwards.
        /// </summary>
        readonly string _terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["TerminalFile"]);
        /// <summary>
        /// Every form opened through Shown, disposed in Dispose so no window outlives its test.
        /// </summary>
        readonly List<Form> _forms = new List<Form>();

        public ReportsTests()
        {
            Directory.CreateDirectory(_dir);
            DeviceTests.NewDatabase(_dir);
            // Inserted before loadData, which reads these settings into
            // GlobalResources.DbAppSetting.
            Sql("INSERT INTO acc_organization_setup (organization_name, fiscalId, DateFormat) VALUES ('Gym', 1, True)");
            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
            // Inserted in this order, so Ram gets member id 1 and Sita id 2, the employeeId values
            // the queries below use; the expected minutes count from 10:00 and 17:00 on each day.
            Sql("INSERT INTO member (member_name, EnrollNo, Gender, status, start_time, end_time) VALUES ('Ram', 101, 'Male', True, #2024-01-01 10:00:00#, #2024-01-01 17:00:00#)");
            Sql("INSERT INTO member (member_name, EnrollNo, Gender, status, start_time, end_time) VALUES ('Sita', 102, 'Female', True, #2024-01-01 10:00:00#, #2024-01-01 17:00:00#)");
        }

        public void Dispose()
        {
            foreach (Form form in _forms)
                form.Dispose();
            Directory.Delete(_dir, true);
        }

        T Shown<T>(T form) where T : Form
        {
            _forms.Add(form);
            // DoEvents runs the pending messages, so Load handlers and the first grid fill finish
            // before the test reads the controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Single fails unless exactly one control of that name exists anywhere below form.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>The data rows of a report grid, the given columns of each joined by "|".</summary>
        static string[] Cells(Grid grid, params int[] cols)
        {
            // Row 0 is the header, so rows 1 to Rows − 1 are read; with Rows = 4 that is rows 1, 2
            // and 3.
            return Enumerable.Range(1, grid.Rows - 1).Select(r => string.Join("|", cols.Select(c => grid.Cell(r, c).Text))).ToArray();
        }

        /// <summary>
        /// Runs action, handing every modal form it shows to answer, tick by tick, until it ends. An
        /// answer that opens another dialog (a button's message box) posts its click, so the ticks go on.
        /// </summary>
        static void Answering(Action action, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Answered forms are not remembered, so a dialog still open on the next tick is
                // answered again; the tests therefore close dialogs they don't expect and guard
                // their one save with a flag.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    answer(form);
            };
            timer.Start();
            // action runs its own modal loop on this thread, during which the ticks fire; the
            // finally stops the timer even when action throws.
            try { action(); }
            finally { timer.Dispose(); }
        }

        static void Sql(string sql)
        {
            // Only a result below zero fails; a statement that touches no row still passes.
            Assert.True(GlobalResources.Connection.ExecuteNonQuery(sql) >= 0, sql);
        }

        static DataTable Select(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql);
        }

        static void Punch(int enrollNo, string time, int verifyMode = 1)
        {
            DateTime at = DateTime.Parse(time);
            // EnrollTime keeps the full time and EnrollDate only the day, both from the same
            // parsed value; verifyMode defaults to 1, and the raw log test uses 2 for its card
            // punch.
            Sql(string.Format("INSERT INTO tblAttendanceLog (DeviceId, EnrollNo, EnrollTime, EnrollDate, VerifyMode, InoutMode) VALUES (1, {0}, #{1:yyyy-MM-dd HH:mm:ss}#, #{1:yyyy-MM-dd}#, {2}, 0)",
                enrollNo, at, verifyMode));
        }

        [Fact]
        public void Calculate_gives_in_out_times_late_and_early_minutes_and_absent_days_for_a_week()
        {
            // Ram's week: day 1 in at 09:55 and out at 17:05; day 2 three punches, of which the
            // first and last give the in and out times; day 3 one punch; days 4 to 7 none.
            Punch(101, "2024-01-01 09:55:00"); Punch(101, "2024-01-01 17:05:00");
            Punch(101, "2024-01-02 10:12:00"); Punch(101, "2024-01-02 13:00:00"); Punch(101, "2024-01-02 16:50:00");
            Punch(101, "2024-01-03 10:00:00");
            Punch(102, "2024-01-01 10:30:00"); Punch(102, "2024-01-01 18:00:00");
            // The holiday on day 5 is for both genders; only Ram (employeeId 1) has Saturday as
            // his weekend, and Sita's leave covers days 2 and 3.
            Sql("INSERT INTO Holiday (HolidayName, FiscalYearID, Gender, Date_ad) VALUES ('Festival', 1, 'ALL', #2024-01-05#)");
            Sql("INSERT INTO Weekend (employeeId, Weekend_name) VALUES (1, 'Saturday')");
            Sql("INSERT INTO Leave (LeaveName, Symbol) VALUES ('Sick', 'SL')");
            Sql("INSERT INTO EmployeeLeave (employeeId, leaveId, date_from_ad, date_to_ad, remarks) VALUES (2, 1, #2024-01-02#, #2024-01-03#, 'flu')");
            // Sita's duty history starts at 10:15, so her 10:30 punch on day 1 counts 15 minutes
            // late, not 30 against the member's 10:00.
            Sql("INSERT INTO duty_history (employeeId, start_time, end_time, joindate_ad) VALUES (2, #2023-12-01 10:15:00#, #2023-12-01 17:00:00#, #2023-12-01#)");
            Sql("INSERT INTO EmployeeAllowance (employeeId, AllowanceID, Amount) VALUES (1, 3, 500)");

            bool done = false;
            // Calculate's own result is captured in done, while Dismissing's count is expected to
            // be 1.
            Assert.Equal(1, DeviceTests.Dismissing(() => done = new CalculationAttendance().Calculate("January", new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), null, "", new DateTime(2024, 1, 31))));
            Assert.True(done);

            DataTable ram = Select("SELECT * FROM AttendanceReport WHERE employeeId = 1 ORDER BY duty_day_ad");
            Assert.Equal(7, ram.Rows.Count);
            // Day 6 is a Saturday, Ram's weekend; days 4 and 7 have no punches and are Absent.
            Assert.Equal(new[] { "Present", "Present", "Present", "Absent", "Holiday", "Weekend", "Absent" }, ram.Rows.Cast<DataRow>().Select(r => r["Status"].ToString()));
            // Time turns a null time into "", so day 3, with no out time, reads "10:00-" and day 4
            // reads "-".
            Assert.Equal(new[] { "09:55-17:05", "10:12-16:50", "10:00-", "-" }, ram.Rows.Cast<DataRow>().Take(4).Select(r => Time(r["inTime"]) + "-" + Time(r["outTime"])));
            // Traced: day 1 in 5 minutes early, out after 17:00, 09:55 to 17:05 = 430 minutes
            // worked; day 2 in 12 minutes late, out 10 minutes early at 16:50, 10:12 to 16:50 =
            // 398; day 3 has no out time and counts 0.
            Assert.Equal(new[] { 0.0, 12, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["late_in_minutes"])));
            Assert.Equal(new[] { 5.0, 0, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["early_in_minutes"])));
            Assert.Equal(new[] { 0.0, 10, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["early_out_minutes"])));
            Assert.Equal(new[] { 430.0, 398, 0 }, ram.Rows.Cast<DataRow>().Take(3).Select(r => Convert.ToDouble(r["WorkedHours_minutes"])));

            DataTable sita = Select("SELECT Status, Leave_Symbol, late_in_minutes FROM AttendanceReport WHERE employeeId = 2 ORDER BY duty_day_ad");
            // Sita has no weekend of her own, so her Saturday is Absent, while day 5 is her
            // holiday too.
            Assert.Equal(new[] { "Present", "Leave", "Leave", "Absent", "Holiday", "Absent", "Absent" }, sita.Rows.Cast<DataRow>().Select(r => r["Status"].ToString()));
            Assert.Equal(15.0, Convert.ToDouble(sita.Rows[0]["late_in_minutes"]));
            Assert.Equal("SL", sita.Rows[1]["Leave_Symbol"]);
            // Ram's one allowance row is copied into the report table as employee 1, allowance 3,
            // amount 500.
            Assert.Equal("1 3 500.0", Select("SELECT employeeId & ' ' & AllowanceID & ' ' & AllowanceAmount FROM EmployeeAllowanceReport").Rows.Cast<DataRow>().Single()[0]);

            // Once more for one member: his rows are replaced, the other's stay.
            Assert.Equal(1, DeviceTests.Dismissing(() => new CalculationAttendance().Calculate("January", new DateTime(2024, 1, 1), new DateTime(2024, 1, 7), null, "101", null)));
            // 7 days × 2 members = 14: Ram's seven rows are replaced, not added to.
            Assert.Equal(14, Select("SELECT * FROM AttendanceReport").Rows.Count);
        }

        [Fact]
        public void Generate_fills_the_chosen_month_for_the_chosen_member()
        {
            // Last year's February; DaysInMonth gives its length, 28 or 29.
            int year = DateTime.Today.Year - 1;
            Punch(102, year + "-02-05 10:00:00");
            frmGenerateReports form = Shown(new frmGenerateReports());
            Find<ComboBox>(form, "cboYear").SelectedItem = year.ToString();
            Find<ComboBox>(form, "cboMonth").SelectedValue = "2";
            // The key "102" picks Sita by enrolment number, so only employeeId 2 is filled.
            Find<CrudeMultiColumnCombo>(form, "cboEmpName").selectedKeyItem = "102";
            Assert.Equal(1, DeviceTests.Dismissing(() => Click(form, "btnGenerate")));

            // One row for each February day of one member: count equals the month's days, the id
            // is 2, and the days run from the first to the last of the month.
            Assert.Equal(new[] { DateTime.DaysInMonth(year, 2) + "|2|" + year + "-02-01|" + year + "-02-" + DateTime.DaysInMonth(year, 2) },
                Select("SELECT count(*) & '|' & max(employeeId) & '|' & min(duty_day_ad) & '|' & max(duty_day_ad) FROM AttendanceReport").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("Present", Select("SELECT Status FROM AttendanceReport WHERE duty_day_ad = '" + year + "-02-05'").Rows[0][0]);
        }

        [Fact]
        public void Raw_log_lists_the_punches_in_range_by_verify_mode()
        {
            // Punches on days 4 to 7; Sita's day-5 punch has verify mode 2.
            Punch(101, "2024-01-04 09:00:00"); Punch(101, "2024-01-05 09:01:00"); Punch(102, "2024-01-05 09:30:00", 2);
            Punch(101, "2024-01-06 17:00:00"); Punch(102, "2024-01-07 09:00:00");
            frmRawLogReport report = Shown(new frmRawLogReport { isAttendance_Adjust = true });
            Grid grid = Find<Grid>(report, "grid1");
            // Days 5 to 6: day 6's 17:00 punch is included, days 4 and 7 are not; columns 3, 6 and
            // 7 are name, time and date.
            Find<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 5);
            Find<DateTimePicker>(report, "dtTo").Value = new DateTime(2024, 1, 6);
            Click(report, "btnShow");
            Assert.Equal(new[] { "Ram|09:01:00|2024-01-05", "Sita|09:30:00|2024-01-05", "Ram|17:00:00|2024-01-06" }, Cells(grid, 3, 6, 7));

            // With all modes off and only card on, the mode-2 punch alone is left.
            Find<CheckBox>(report, "chkAll").Checked = false;
            Find<CheckBox>(report, "chkCard").Checked = true;
            Click(report, "btnShow");
            Assert.Equal(new[] { "Sita|09:30:00|2024-01-05" }, Cells(grid, 3, 6, 7));
        }

        [Fact]
        public void In_Nepali_mode_the_adjustment_of_the_active_punch_adds_an_adjusted_punch_for_each_BS_day_picked()
        {
            // A static setting: the forms opened afterwards show Bikram Sambat dates.
            DbAppSetting.DateFormat_english = false;
            Punch(102, "2024-01-05 09:30:00");
            // Only Sita's day-5 punch lies in the range, so it is the row the adjustment opens
            // with.
            frmRawLogReport report = Shown(new frmRawLogReport { isAttendance_Adjust = true });
            Find<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 5);
            Find<DateTimePicker>(report, "dtTo").Value = new DateTime(2024, 1, 7);
            Click(report, "btnShow");
            bool saved = false;
            Answering(() => Click(report, "btnAdjust"), form =>
            {
                // Dialogs other than the adjustment form, such as the box shown after saving, are
                // closed.
                if (!(form is frmAttendanceJustMentNew))
                    form.Close();
                else if (!saved && Find<CrudeMultiColumnCombo>(form, "cboEmpName").SelectedIndex >= 0)
                {
                    // Filled once only, after the form has loaded its member from the punch; saved
                    // keeps a later tick from saving again.
                    saved = true;
                    Find<CrudeNepaliDatePicker>(form, "npFrom").Value = new ElvaRio.NepaliDate.NepaliDate("2080/09/21");
                    Find<CrudeNepaliDatePicker>(form, "npTo").Value = new ElvaRio.NepaliDate.NepaliDate("2080/09/22");
                    Find<DateTimePicker>(form, "dtTime").Value = new DateTime(2024, 1, 5, 18, 0, 0);
                    // Posted so this tick returns and a later tick can answer the message box the
                    // save opens.
                    form.BeginInvoke((MethodInvoker)(() => Click(form, "cmdSave")));
                }
            });
            // Columns name, time, AD date, BS date and adjusted flag: the original punch has
            // neither BS date nor flag, and each picked BS day adds an adjusted 18:00 punch on its
            // AD day.
            Assert.Equal(new[] { "Sita|09:30:00|2024-01-05||", "Sita|18:00:00|2024-01-06|2080/09/21|True", "Sita|18:00:00|2024-01-07|2080/09/22|True" },
                Cells(Find<Grid>(report, "grid1"), 3, 6, 7, 8, 11));
        }

        [Fact]
        public void Daily_attendance_in_verify_mode_saves_the_approved_overtime()
        {
            Punch(101, "2024-01-01 09:00:00"); Punch(101, "2024-01-01 19:00:00");
            // Calculated first, since the report reads AttendanceReport: Ram is in 09:00 to 19:00
            // on day 1 and has no punch on day 2.
            DeviceTests.Dismissing(() => new CalculationAttendance().Calculate("January", new DateTime(2024, 1, 1), new DateTime(2024, 1, 2), null, "101", null));
            frmDailyAttendanceReport report = Shown(new frmDailyAttendanceReport(true));
            Grid grid = Find<Grid>(report, "grid1");
            Find<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 1);
            Find<DateTimePicker>(report, "dtTo").Value = new DateTime(2024, 1, 2);
            Click(report, "btnShow");
            // The 180 in column 15 is the 60 minutes before the 10:00 start plus the 120 after the
            // 17:00 end; the absent day has 0.
            Assert.Equal(new[] { "101|Ram|2024-01-01|09:00:00|19:00:00|Present|180", "101|Ram|2024-01-02|||Absent|0" }, Cells(grid, 2, 3, 4, 9, 10, 11, 15));

            // Column 16 holds the approved value, which btnApprove writes to Approved_Minutes.
            grid.Cell(1, 16).Text = "120";
            Assert.Equal(1, DeviceTests.Dismissing(() => Click(report, "btnApprove")));
            Assert.Equal(new[] { 120.0, 0 }, Select("SELECT Approved_Minutes FROM AttendanceReport ORDER BY duty_day_ad").Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])));
        }

        [Fact]
        public void Collection_totals_the_fees_renewed_in_range_and_expiry_counts_the_days_left()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Func<int, string> day = days => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
            // Category 1, Fitness, comes with the new database; Yoga is added as 2 with its own
            // fee.
            Sql("INSERT INTO gyam_category (ID, category_name, fee_amount) VALUES (2, 'Yoga', 500)");
            Sql("INSERT INTO member_renew (member_id, renew_date_ad) VALUES (1, #2024-01-05#)");
            Sql("INSERT INTO member_renew (member_id, renew_date_ad) VALUES (2, #2024-01-06#)");
            Sql("INSERT INTO member_renew (member_id, renew_date_ad) VALUES (2, #2024-02-01#)");
            // Renewal 1 (Ram, day 5) has two details, renewal 2 (Sita, day 6) one and renewal 3
            // (Sita, February) one; end dates count from today, so the expiry report's days left
            // stay fixed.
            Sql("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount, date_from_ad, date_to_ad) VALUES (1, 1, 1, 1000, #2024-01-05#, #" + day(10) + "#)");
            Sql("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount, date_from_ad, date_to_ad) VALUES (1, 1, 2, 500.5, #2024-01-05#, #" + day(-3) + "#)");
            Sql("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount, date_from_ad, date_to_ad) VALUES (2, 2, 1, 1200, #2024-01-06#, #" + day(40) + "#)");
            Sql("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount, date_from_ad, date_to_ad) VALUES (3, 2, 1, 800, #2024-02-01#, #" + day(70) + "#)");

            Collection.frmDailyCollectionReport collection = Shown(new Collection.frmDailyCollectionReport());
            Find<DateTimePicker>(collection, "dtFrom").Value = new DateTime(2024, 1, 5);
            Find<DateTimePicker>(collection, "dtTo").Value = new DateTime(2024, 1, 6);
            Click(collection, "btnShow");
            // Days 5 to 6 take renewals 1 and 2, not 3: 1000 + 500.5 + 1200 = 2700.50 over three
            // detail rows.
            Assert.Equal(new[] { "2024-01-05|Ram|Fitness|1000", "2024-01-05|Ram|Yoga|500.5", "2024-01-06|Sita|Fitness|1200", "Total|3 Renewals||2700.50" },
                Cells(Find<Grid>(collection, "grid1"), 1, 4, 5, 8));

            Expire.frmDailyCollectionReport expire = Shown(new Expire.frmDailyCollectionReport());
            Click(expire, "btnShow");
            // Ordered by days left; Sita's two Fitness details appear once, with the later end (70
            // days, not 40), and only the −3 row counts as expired.
            Assert.Equal(new[] { "Ram|Yoga|" + day(-3) + "|-3", "Ram|Fitness|" + day(10) + "|10", "Sita|Fitness|" + day(70) + "|70", "3 Member Categories, 1 Expired|||" },
                Cells(Find<Grid>(expire, "grid1"), 2, 4, 5, 7));
        }

        [Fact]
        public void A_time_zone_saved_from_the_time_zone_list_is_sent_to_the_terminal()
        {
            // The file starts with one option line, so the time-zone line checked at the end comes
            // from this test's send.
            File.WriteAllLines(_terminal, new[] { "option\tCommKey\t5" });
            frmTimezoneDetails list = Shown(new frmTimezoneDetails());
            Grid grid = Find<Grid>(list, "grid1");
            // The new database holds the default zone, id 1.
            Assert.Equal(new[] { "1|Default – 24 hours" }, Cells(grid, 1, 2));

            bool saved = false;
            Answering(() => Click(list, "btnNew"), form =>
            {
                frmTimezoneNew zone = form as frmTimezoneNew;
                if (zone == null)
                    form.Close();
                else if (!saved)
                {
                    saved = true;
                    // Index 1 gives the new zone id 2, as the list below shows.
                    zone.cboTimeZoneId.SelectedIndex = 1;
                    Find<TextBox>(zone, "txtDescription").Text = "Morning";
                    // dt3 and dt4 are the second day's from and to; in the terminal line below
                    // that day reads 06000930 and the other six 00002359.
                    Find<DateTimePicker>(zone, "dt3").Value = DateTime.Today.AddHours(6);
                    Find<DateTimePicker>(zone, "dt4").Value = DateTime.Today.AddHours(9.5);
                    zone.BeginInvoke((MethodInvoker)(() => Click(zone, "btnSave")));
                }
            });
            Assert.Equal(new[] { "1|Default – 24 hours|00:00:00|23:59:00", "2|Morning|06:00:00|09:30:00" }, Cells(grid, 1, 2, 5, 6));

            Assert.True(DeviceTests.Connected().SetTimgZoneInfo());
            // Each day is written as its from and to times, HHmm twice, and the seven days follow
            // the zone id.
            Assert.Contains("tz\t2\t00002359" + "06000930" + string.Concat(Enumerable.Repeat("00002359", 5)), File.ReadAllLines(_terminal));
        }

        /// <summary>
        /// Picks item in a grid cell as the user does: the cell made current and edited, the item
        /// chosen in its drop-down (typed, in a text cell; none, when null), the edit ended.
        /// </summary>
        static void Pick(DataGridView grid, int row, int col, string item)
        {
            // BeginEdit edits the current cell, so the cell is made current first.
            grid.CurrentCell = grid.Rows[row].Cells[col];
            grid.BeginEdit(true);
            // Combo columns edit through a ComboBox, the others through a text editing control.
            ComboBox box = grid.EditingControl as ComboBox;
            if (box == null)
                grid.EditingControl.Text = item;
            else if (item != null)
                box.SelectedIndex = box.FindStringExact(item);
            // EndEdit commits the editing control's value into the cell, which the save then
            // reads.
            grid.EndEdit();
        }

        [Fact]
        public void A_group_picked_on_the_group_screen_is_saved_by_ids_and_its_verify_style_sent_to_the_terminal()
        {
            // Copies the default zone's times, tbl_timezone's only row here, under id 2 as "Day
            // shift".
            Sql("INSERT INTO tbl_timezone SELECT 2, 'Day shift', dt1, dt2, dt3, dt4, dt5, dt6, dt7, dt8, dt9, dt10, dt11, dt12, dt13, dt14 FROM tbl_timezone");
            frmGroups groups = Shown(new frmGroups());
            // The new row takes id 2, after the default group 1.
            groups.btnAddrow.PerformClick();
            // Column 1 is the name, 2 and 3 the first and second zones, 5 the verify style; they
            // are saved as ids: Day shift 2, Default 1, PW 4.
            Pick(groups.dataGridView1, 1, 1, "Night");
            Pick(groups.dataGridView1, 1, 2, "Day shift");
            Pick(groups.dataGridView1, 1, 3, "Default – 24 hours");
            Pick(groups.dataGridView1, 1, 5, "PW");
            Assert.Equal(1, DeviceTests.Dismissing(() => groups.btnSave.PerformClick()));
            Assert.Equal(new object[] { 2, "Night", 2, 1, 4 }, Select("SELECT ID, remarks, Timezone1_Id, Timezone2_Id, VerifyStyle_id FROM tbl_Group WHERE ID = 2").Rows[0].ItemArray);

            // The terminal's verify styles count from 0: PW is 3.
            Assert.Contains("grouptz\t2\t2\t1\t0\t0\t3", Synced("2"));

            // A save whose insert fails (two rows with id 2) keeps the saved groups.
            groups = Shown(new frmGroups());
            // The first row's id set to 2 gives two rows with id 2.
            Pick(groups.dataGridView1, 0, 0, "2");
            Assert.Equal(new[] { "Save fail !" }, Forms.FormsTests.Answering(() => groups.btnSave.PerformClick()));
            Assert.Equal("1|2", string.Join("|", Select("SELECT ID FROM tbl_Group ORDER BY ID").Rows.Cast<DataRow>().Select(r => r[0])));

            // After group 1's row is deleted, a new row takes the next id, not the one still in the grid.
            groups = Shown(new frmGroups());
            // CellContentClick is raised through reflection, as a user's click would raise it;
            // column 6 of row 0 is the delete button, and the confirmation is answered Yes.
            Forms.FormsTests.Answering(() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(groups.dataGridView1, new object[] { new DataGridViewCellEventArgs(6, 0) }), "Yes");
            groups.btnAddrow.PerformClick();
            // The row left keeps id 2 and the new row takes 3.
            Assert.Equal("2|3", string.Join("|", groups.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
        }

        /// <summary>The terminal's lines after the member sync of these members, as member entry runs it.</summary>
        string[] Synced(string member_ids)
        {
            // Deleted first, so the lines read back are only those this sync writes.
            File.Delete(_terminal);
            Attendance.Forms.frmDeviceSync sync = Shown(new Attendance.Forms.frmDeviceSync(member_ids, true));
            // Waits up to 200 × 50 ms = 10 s for the completion text; the form runs on this
            // thread, so DoEvents lets its work through, and the file is read even if time runs
            // out.
            for (int i = 0; i < 200 && !Find<RichTextBox>(sync, "txtResult").Text.Contains("Data Sync complete successfully!"); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return File.ReadAllLines(_terminal);
        }

        [Fact]
        public void A_group_picked_for_a_member_is_saved_by_its_id()
        {
            // Group 2, "Staff", on zone 1, for the member screen to offer.
            Sql("INSERT INTO tbl_Group (ID, remarks, Timezone1_Id, verifystyle_id) VALUES (2, 'Staff', 1, 1)");
            DoorManager.frmUserAcprivilege groups = Shown(new DoorManager.frmUserAcprivilege());
            DataGridView rows = Find<DataGridView>(groups, "dataGridView1");
            Assert.Equal(new[] { "101|Ram", "102|Sita" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value));
            // Ram gets no group, Sita "Staff".
            Pick(rows, 0, 3, null);
            Pick(rows, 1, 3, "Staff");
            Assert.Equal(1, DeviceTests.Dismissing(() => Click(groups, "btnSave")));
            // Ram's group stays null and Sita's is 2; tbl_Ac_privilege gets a row for Sita alone.
            Assert.Equal(new object[] { DBNull.Value, 2 }, Select("SELECT time_zone_group_id FROM member ORDER BY member_id").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new object[] { 2, 2 }, Select("SELECT member_id, Group_ID FROM tbl_Ac_privilege").Rows[0].ItemArray);
            // Sita's terminal line carries her group 2.
            Assert.Contains("user\t102\tSita\t\t\t0\t1\t2\t0:0:0:0", Synced("1,2"));
        }

        [Fact]
        public void A_time_zone_type_and_zone_picked_for_a_member_are_saved_by_their_ids()
        {
            DoorManager.ZoneType.frmUserAcprivilege types = Shown(new DoorManager.ZoneType.frmUserAcprivilege());
            DataGridView rows = Find<DataGridView>(types, "dataGridView1");
            // Type "User Time Zone" is saved as 2, the default zone as 1, and the empty third pick
            // as null.
            Pick(rows, 0, 3, "User Time Zone");
            Pick(rows, 0, 4, "Default – 24 hours");
            Pick(rows, 0, 5, null);
            Assert.Equal(1, DeviceTests.Dismissing(() => Click(types, "btnSave")));
            Assert.Equal(new object[] { 2, 1, DBNull.Value }, Select("SELECT time_zone_user_type_id, time_zone_user_id, time_zone_user_id_one FROM member WHERE member_id = 1").Rows[0].ItemArray);
            Assert.Contains("user\t101\tRam\t\t\t0\t1\t\t1:0:0:1", Synced("1"));
        }

        [Fact]
        public void Groups_picked_for_an_unlock_combination_are_saved_by_their_ids()
        {
            Sql("INSERT INTO tbl_Group (ID, remarks, Timezone1_Id, verifystyle_id) VALUES (2, 'Staff', 1, 1)");
            frmUnlockCombination unlock = Shown(new frmUnlockCombination());
            DataGridView rows = Find<DataGridView>(unlock, "dataGridView1");
            // Id 3 named "Both", with groups Staff (2), Group 1 (1) and none; in the terminal line
            // the missing group and the fields after it are written as 0.
            Pick(rows, 0, 0, "3");
            Pick(rows, 0, 1, "Both");
            Pick(rows, 0, 2, "Staff");
            Pick(rows, 0, 3, "– Group 1");
            Pick(rows, 0, 4, null);
            Assert.Equal(1, DeviceTests.Dismissing(() => Click(unlock, "btnSave")));
            Assert.Equal(new object[] { 3, "Both", 2, 1, DBNull.Value }, Select("SELECT ID, remarks, Group_Id1, Group_Id2, Group_Id3 FROM tbl_Unlock_combination").Rows[0].ItemArray);
            Assert.Contains("unlock\t3\t2\t1\t0\t0\t0", Synced("1"));
        }

        static string Time(object value)
        {
            // A null time gives "", so a missing in or out time leaves that end of "in-out" empty.
            return value is DBNull ? "" : Convert.ToDateTime(value).ToString("HH:mm");
        }
    }
}
