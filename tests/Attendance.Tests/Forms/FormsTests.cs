/*
 * Drives the application's forms end to end against a new database for each test. The constructor
 * builds that database in a temporary folder and sets the global role and date settings, and
 * Dispose disposes every form opened through Shown before deleting the folder. Helpers run raw SQL
 * through GlobalResources.Connection and flatten result rows to pipe-joined strings. They reach
 * private controls by reflection to set values or click them, and they answer modal dialogs from a
 * timer. Each test seeds rows with Member, Renewal or Punch, opens a form, drives its controls,
 * then checks the grid text, the messages shown and the stored rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Tests.Device;
using Xunit;

namespace Attendance.Tests.Forms
{
    /// <summary>
    /// The existing 007 forms on the stand-in database, each started from its own constructor and
    /// driven through its own controls; modal dialogs are answered while a handler runs.
    /// </summary>
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own folder, named with a GUID in "N" form (32 hex digits, no
        /// dashes), so one test's database and exported sheets never mix with another's.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-forms-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds every form opened through Shown, so Dispose can dispose each of them.
        /// </summary>
        readonly List<Form> _forms = new List<Form>();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a new database,
        /// administrator rights and English dates; the Nepali test switches DateFormat_english off
        /// itself after this has run.
        /// </summary>
        public FormsTests()
        {
            // The folder has to exist before NewDatabase writes the database into it.
            Directory.CreateDirectory(_dir);
            DeviceTests.NewDatabase(_dir);
            GlobalResources.Role_Name = "Administrator";
            GlobalResources.IsAdministrator = true;
            DbAppSetting.DateFormat_english = true;
        }

        public void Dispose()
        {
            foreach (Form form in _forms)
                form.Dispose();
            // The recursive delete also removes the sheets written by the export and import tests;
            // the forms are disposed first.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Returns the affected-row count; the SQL is passed through as written, including the
        /// #date# literals the seeding helpers use.
        /// </summary>
        static int Sql(string sql)
        {
            return GlobalResources.Connection.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Each row becomes its values joined by "|", so expectations compare as plain strings. A
        /// DateTime at midnight prints as yyyy-MM-dd, any other as yyyy-MM-dd HH:mm: 2024-03-30
        /// 09:15 keeps its time, while the date-only 2024-03-30 does not. DBNull prints as empty
        /// text, which gives expectations such as "Hari D'Souza|||||".
        /// </summary>
        static string[] Rows(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v =>
                v is DateTime ? ((DateTime)v).ToString(((DateTime)v).TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm") : v))).ToArray();
        }

        /// <summary>
        /// Registers the form for disposal, shows it without blocking, and pumps pending messages
        /// so that work queued by showing it is done before the test reads or drives its controls.
        /// </summary>
        T Shown<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Reads an instance field by name, public or not, so tests can reach designer-generated
        /// controls; with a wrong name GetField returns null and the call throws
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Toolbar and menu items are ToolStripItems rather than Controls, so they are clicked
        /// through their own PerformClick; anything else must be a Button, or the cast throws.
        /// </summary>
        static void Click(object form, string control)
        {
            object c = Get<object>(form, control);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else ((Button)c).PerformClick();
        }

        /// <summary>
        /// Depth first, each child followed by all of its descendants, so controls nested in panels
        /// inside a dialog are found too.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Runs action, answering each modal dialog it shows in turn: a message box by pressing the
        /// button named by the next answer ("OK" when none is left), a file dialog by typing the
        /// next answer as its file name. Gives the messages shown.
        /// </summary>
        internal static List<string> Answering(Action action, params string[] answers)
        {
            // Messages are collected in the order the dialogs appeared.
            List<string> shown = new List<string>();
            Queue<string> next = new Queue<string>(answers);
            // A WinForms timer ticks on the UI thread, and a modal dialog runs its own message
            // loop, so ticks still fire while action is blocked inside ShowDialog or
            // MessageBox.Show.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The last open form that is both modal and visible is taken as the dialog now
                // waiting; if there is none, this tick does nothing and the next one polls again
                // 50 ms later.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Stopped while a dialog is being answered so that a tick fired during the click
                // cannot answer the same dialog twice; it is restarted at the end for any later
                // dialog.
                timer.Stop();
                // Answers are used one per dialog, in order; once the queue is empty, every
                // further dialog gets "OK".
                string answer = next.Count > 0 ? next.Dequeue() : "OK";
                Control[] controls = All(dialog).ToArray();
                // Matching exactly the ComboBox type in DropDown style picks a file dialog's
                // file-name box and skips derived combo types; a message box has no such box, so
                // fileName stays null.
                ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                // Only an answer starting with "/", an absolute Unix path, is typed into a file
                // dialog; the dialog's title, such as "Save As" or "Open", is recorded as its
                // message.
                if (answer.StartsWith("/") && fileName != null)
                {
                    shown.Add(dialog.Text);
                    fileName.Text = answer;
                    // Ampersand mnemonics are removed from the button text before it is compared.
                    controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
                }
                else
                {
                    // The message text comes from a private msgbox_text field when the dialog type
                    // has one, otherwise from a label named lblMessage, and otherwise from the
                    // dialog's title.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Label label = controls.OfType<Label>().FirstOrDefault(l => l.Name == "lblMessage");
                    shown.Add(text != null ? (string)text.GetValue(dialog) : label != null ? label.Text : dialog.Text);
                    // If no visible button carries the answer, the dialog is closed instead, so an
                    // unexpected dialog cannot stall the test.
                    Button button = controls.OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == answer);
                    if (button != null) button.PerformClick();
                    else dialog.Close();
                }
                timer.Start();
            };
            // The timer is disposed in finally, even when action throws, so it cannot answer
            // dialogs raised by a later step; the list is returned once action has returned.
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        /// <summary>
        /// Every schema object's name and CREATE text, sorted by name and joined by newlines, so
        /// two snapshots compare as one string.
        /// </summary>
        static string Schema()
        {
            return string.Join("\n", Rows("SELECT name, sql FROM sqlite_master ORDER BY name"));
        }

        [Fact]
        public void UpdateStructure_builds_an_empty_database_and_leaves_an_up_to_date_one_unchanged()
        {
            // Each of these tables must already exist in the new database.
            string[] tables = { "acc_organization_setup", "system_setup", "acc_fiscal_year", "rights", "role_master", "role_rights",
                "UserMaster", "Device", "education", "Holiday", "member", "gyam_category", "member_renew", "member_renew_details",
                "member_sms_log", "member_renew_category", "tblAttendanceLog", "employee_category", "tblDeviceEnrollUsers",
                "AttendanceReport", "tbl_timezone", "tbl_Group", "tbl_Unlock_combination", "tbl_Ac_privilege" };
            string schema = Schema();
            // Putting "\n" in front of both the name and the schema ties each match to the start
            // of a line, so "member" matches only "member|CREATE TABLE" and not the member_renew
            // line.
            foreach (string table in tables)
                Assert.Contains("\n" + table + "|CREATE TABLE", "\n" + schema, StringComparison.OrdinalIgnoreCase);
            // A single query with one count subquery per table gives one row; the expected values
            // are five rights and one row in each of the other tables.
            string counts = "SELECT " + string.Join(", ", new[] { "rights", "role_master", "UserMaster", "Device", "gyam_category", "tbl_timezone",
                "tbl_Group", "acc_fiscal_year" }.Select(t => "(SELECT count(*) FROM " + t + ")"));
            Assert.Equal(new[] { "5|1|1|1|1|1|1|1" }, Rows(counts));

            // Running the structure update on a database that is already current must change
            // neither the schema text nor the seeded row counts.
            new ChangeDBStructure().UpdateStructure();
            Assert.Equal(schema, Schema());
            Assert.Equal(new[] { "5|1|1|1|1|1|1|1" }, Rows(counts));
        }

        /// <summary>
        /// The enroll number also builds the mobile number and the join day, so it must be a single
        /// digit to make #2024-01-0N# a valid date: 3 gives mobile 983 and join date 2024-01-03.
        /// string.Format writes active as True or False.
        /// </summary>
        static void Member(int enrollNo, string name, string gender, bool active)
        {
            Sql(string.Format("INSERT INTO member (EnrollNo, member_name, Gender, designation, mobile_no, status, education_id, Privilege_id, join_date_ad) " +
                "VALUES ({0}, '{1}', '{2}', 'Trainer', '98{0}', {3}, 1, 0, #2024-01-0{0}#)", enrollNo, name, gender, active));
        }

        [Fact]
        public void Member_list_lists_filters_deletes_exports_and_imports()
        {
            // Sita (member 2) also gets rows in every member-linked table, so the delete can be
            // checked to remove them from each.
            Sql("INSERT INTO education (education_name) VALUES ('Plus two')");
            Member(1, "Ram", "Male", true);
            Member(2, "Sita", "Female", true);
            Member(3, "Hari", "Male", false);
            Sql("INSERT INTO employee_category (member_id, category_id, Amount) VALUES (2, 1, 500)");
            Sql("INSERT INTO member_renew (member_id, amount) VALUES (2, 500)");
            Sql("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount) VALUES (1, 2, 1, 500)");
            Sql("INSERT INTO member_renew_category (member_id) VALUES (2)");
            Sql("INSERT INTO tblDeviceEnrollUsers (member_id, EnrollNo) VALUES (2, '2')");
            Sql("INSERT INTO acc_organization_setup (organization_name, address, phone_no) VALUES ('Gym', 'Lalitpur', '01-5')");
            var list = Shown(new Attendance.Forms.Employee.frmEmployeeList());
            FlexCell.Grid grid = Get<FlexCell.Grid>(list, "grid1");
            Click(list, "btnShow");
            // Grid row 0 is the header, so data rows run from 1 to Rows-1; column 4 holds the
            // member's name.
            Func<string[]> names = () => Enumerable.Range(1, grid.Rows - 1).Select(r => grid.Cell(r, 4).Text).ToArray();
            Assert.Equal(new[] { "Ram", "Sita", "Hari" }, names());
            // The filter keeps names that contain the text: "ita" leaves only Sita.
            Get<TextBox>(list, "txtMemberName").Text = "ita";
            Click(list, "btnShow");
            Assert.Equal(new[] { "Sita" }, names());

            // The organisation's name and address become the first two report titles and the
            // form's caption the third; the name is also the print document's name.
            DbAppSetting.Org_name = "Gym";
            DbAppSetting.Address = "Lalitpur";
            // Where no printer is installed, Mono's preview may add a message of its own: only the preview is checked.
            PrintPreviewDialog preview = Assert.Single(Main.MainTests.Answering(() => Click(list, "printToolStripButton"), f => f.Close()).OfType<PrintPreviewDialog>());
            Assert.Equal(new[] { "Gym", "Lalitpur", list.Text }, grid.ReportTitles.Select(t => t.Text).ToArray());
            Assert.Equal("Gym", preview.Document.DocumentName);
            Assert.True(grid.PageSetup.Landscape);

            // After the filter, row 1 is Sita's, and a "1" in column 1 marks it for the delete.
            grid.Cell(1, 1).Text = "1";
            Assert.Equal(new[] { "Do you want to delete selected Member records ?", "Selected Member All the Data Delete successfully !" },
                Answering(() => Click(list, "DeleteToolStripButto"), "Yes", "OK"));
            // Once the delete has run, the filtered grid shows no names.
            Assert.Empty(names().Where(n => n.Length > 0));
            foreach (string name in new[] { "member", "employee_category", "member_renew", "member_renew_details", "member_renew_category", "tblDeviceEnrollUsers" })
                Assert.Empty(Rows("SELECT * FROM " + name + " WHERE member_id = 2"));
            // Ram and Hari are left.
            Assert.Equal(2, Rows("SELECT * FROM member").Length);

            // Clearing the filter lists the remaining members again, so the export holds Hari.
            Get<TextBox>(list, "txtMemberName").Text = "";
            Click(list, "btnShow");
            string file = Path.Combine(_dir, "members.xls");
            // The path answers the Save As dialog, and the success message gets the default OK.
            Assert.Equal(new[] { "Save As", "Export Successfully!" }, Answering(() => Click(list, "openToolStripButton"), file));
            Assert.Contains("Hari", File.ReadAllText(file));

            // The import reads a sheet whose first row holds its own column names; the export's
            // sheet starts with the organisation's header rows and names its columns otherwise.
            Assert.Equal(new[] { "Open", "Please Import Proper Excel file." }, Answering(() => Click(list, "toolStripButton1"), file));
            // The rejected import has added no members.
            Assert.Equal(2, Rows("SELECT * FROM member").Length);
            // Builds a sheet in the layout the import reads: the column names in the first row,
            // then one row per member.
            ExcelExportLib.ExcelDocument sheet = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table = sheet.AddTable("Members");
            // The second member has an apostrophe in his name and leaves its dates and password
            // blank, to check quoting and blank fields.
            string[][] cells = {
                new[] { "Privilege", "Enroll No", "Member Name", "Gender", "JoinDate", "Card No", "Password", "Enabled", "HomeAddress", "Home Contact No",
                    "Mobile No", "Email", "Birth Date", "Education Name", "Job Title", "Office Name", "Office Address", "Office Contact No" },
                new[] { "0", "7", "Gita", "Female", "2080/01/01", "777", "12", "True", "Patan", "01-4", "9841", "g@x.np", "2050/02/02", "Bachelor",
                    "Coach", "Gym", "Patan", "01-5" },
                new[] { "0", "8", "Hari D'Souza", "Male", "", "778", "", "True", "", "", "", "", "", "", "", "", "", "" } };
            foreach (string[] line in cells)
            {
                ExcelExportLib.ExcelRow row = table.AddRow();
                foreach (string cell in line)
                    row.AddCell(cell);
            }
            // Answering types a path into a file dialog only when the path starts with "/", which
            // this path under the temporary folder does.
            string import = Path.Combine(_dir, "import.xls");
            sheet.Save(import);
            Assert.Equal(new[] { "Open", "Member details import done, Please check in Member Names." }, Answering(() => Click(list, "toolStripButton1"), import));
            // The AD dates are those of the BS dates read; blank ones stay blank.
            Assert.Equal(new[] { "7|Gita|Female|2080/01/01|2023-04-14|777|12|True|Patan|9841|2050/02/02|1993-05-15|Bachelor|Coach|True|1" },
                Rows("SELECT EnrollNo, member_name, Gender, join_date_bs, join_date_ad, cardno, pwd, Enabled, home_address, mobile_no, birth_date_bs, birth_date_ad, education_name, designation, status, " +
                    "(SELECT count(*) FROM employee_category c WHERE c.member_id = m.member_id) FROM member m LEFT JOIN education e ON e.education_id = m.education_id WHERE EnrollNo = 7"));
            // The blank join date, birth date and password stay empty rather than getting a
            // default value.
            Assert.Equal(new[] { "Hari D'Souza|||||" }, Rows("SELECT member_name, join_date_bs, join_date_ad, birth_date_bs, birth_date_ad, pwd FROM member WHERE EnrollNo = 8"));
        }

        [Fact]
        public void Role_is_saved_with_its_rights_and_reloaded_for_edit()
        {
            // In insert mode the form lists one grid row per seeded right, which makes five.
            var role = Shown(new Attendance.Forms.Security.frmRoleNew { QueryType = ElvaRio.Core.Models.QueryTypes.Insert });
            DataGridView grid = Get<DataGridView>(role, "Grid");
            Assert.Equal(5, grid.Rows.Count);
            role.txtRoleName.Text = "Clerk";
            // Single throws if the rights name is missing or appears twice.
            DataGridViewRow members = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colRights"].Value == "Member Management");
            members.Cells["colView"].Value = true;
            members.Cells["colNew"].Value = true;
            // "Yes" answers the save confirmation, which is the only dialog shown.
            List<string> shown = Answering(() => Click(role, "cmdSave"), "Yes");
            Assert.Equal(new[] { "Do you want to save the record?" }, shown.ToArray());
            // The seeded role already holds id 1, so the new role gets 2.
            Assert.Equal(new[] { "2|Clerk" }, Rows("SELECT role_id, role_name FROM role_master WHERE role_id > 1"));
            // Only the Member Management row, rights id 4, is stored, with view and new set and
            // edit and delete clear.
            Assert.Equal(new[] { "2|4|1|1|0|0" }, Rows("SELECT role_id, rights_id, isView, isNew, isEdit, isDelete FROM role_rights"));
            bool control = false, view = false, add = false, edit = false, delete = false;
            // Rights are looked up by role name and a lower-case rights key; the control flag
            // stays false because nothing in this form sets it.
            BusinessLayer.BLL.UserSecurityRights.GetUserSecurity("Clerk", "member_management", ref control, ref view, ref add, ref edit, ref delete);
            Assert.Equal(new[] { false, true, true, false, false }, new[] { control, view, add, edit, delete });

            // Reopening in update mode with key 2 loads the saved name and ticks again.
            role = Shown(new Attendance.Forms.Security.frmRoleNew { PrimaryKeyValue = 2, QueryType = ElvaRio.Core.Models.QueryTypes.Update });
            grid = Get<DataGridView>(role, "Grid");
            Assert.Equal("Clerk", role.txtRoleName.Text);
            Assert.Equal(new[] { "Member Management" }, grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["colView"].Value)).Select(r => r.Cells["colRights"].Value).ToArray());
        }

        [Fact]
        public void Time_zone_is_saved_and_reloaded()
        {
            var zone = Shown(new Attendance.DoorManager.frmTimezoneNew());
            // Saving under the default id is refused as a duplicate of the seeded zone 1.
            Assert.Equal(new[] { "Duplicate timezone id not allowed" }, Answering(() => Click(zone, "btnSave")));
            zone.cboTimeZoneId.Text = "2";
            Get<TextBox>(zone, "txtDescription").Text = "Day's shift";
            // Today plus 6.5 hours reads back as 06:30.
            Get<DateTimePicker>(zone, "dt1").Value = DateTime.Today.AddHours(6.5);
            Get<DateTimePicker>(zone, "dt2").Value = DateTime.Today.AddHours(18);
            Assert.Equal(new[] { "Save successfully !" }, Answering(() => Click(zone, "btnSave")));
            // A successful save sets DialogResult to OK.
            Assert.Equal(DialogResult.OK, zone.DialogResult);
            // _Edit_Id loads zone 2 for editing; the pickers that were not set come back as 00:00
            // and 23:59.
            zone = Shown(new Attendance.DoorManager.frmTimezoneNew { _Edit_Id = 2 });
            Assert.Equal(new[] { "2", "Day's shift", "06:30", "18:00", "00:00", "23:59" },
                new[] { zone.cboTimeZoneId.Text, Get<TextBox>(zone, "txtDescription").Text, Get<DateTimePicker>(zone, "dt1").Text,
                    Get<DateTimePicker>(zone, "dt2").Text, Get<DateTimePicker>(zone, "dt3").Text, Get<DateTimePicker>(zone, "dt14").Text });

            // Editing, the user picks another free id: the zone is saved under it.
            zone.cboTimeZoneId.Text = "3";
            Assert.Equal(new[] { "Save successfully !" }, Answering(() => Click(zone, "btnSave")));
            // Only one zone besides id 1 remains, so the edit moved the zone to id 3 rather than
            // copying it.
            Assert.Equal(new[] { "3|Day's shift" }, Rows("SELECT id, remarks FROM tbl_timezone WHERE id > 1"));
        }

        [Fact]
        public void Adjustment_adds_manual_punches_for_each_day_of_the_range()
        {
            Member(1, "Ram", "Male", true);
            Member(2, "Sita", "Female", true);
            var adjust = Shown(new Attendance.Reports.forms.frmAttendanceJustMentNew());
            var member = Get<ElvaRio.WinForms.Views.CrudeMultiColumnCombo>(adjust, "cboEmpName");
            // Saving without a member chosen is refused.
            Assert.Equal(new[] { "Please choose the employe.." }, Answering(() => Click(adjust, "cmdSave")));
            // The key "2" selects member 2, Sita.
            member.selectedKeyItem = "2";
            Get<DateTimePicker>(adjust, "dtFrom").Value = new DateTime(2024, 3, 30);
            Get<DateTimePicker>(adjust, "dtTo").Value = new DateTime(2024, 4, 1);
            // Only the time of day is used: the 2024-01-01 date does not show up in the rows.
            Get<DateTimePicker>(adjust, "dtTime").Value = new DateTime(2024, 1, 1, 9, 15, 0);
            Get<TextBox>(adjust, "txtRemarks").Text = "Card left home";
            // Clicked without Answering, so a save that showed a message box would block here.
            Click(adjust, "cmdSave");
            Assert.Equal(DialogResult.OK, adjust.DialogResult);
            // One row for each day from 30 March to 1 April inclusive, across the month end:
            // member 2 at the picked time, with the BS date, the remarks, isAdjust true and mode
            // 0.
            Assert.Equal(new[] { "2|2024-03-30 09:15|2024-03-30|2080/12/17|Card left home|True|0", "2|2024-03-31 09:15|2024-03-31|2080/12/18|Card left home|True|0",
                "2|2024-04-01 09:15|2024-04-01|2080/12/19|Card left home|True|0" },
                Rows("SELECT EnrollNo, EnrollTime, EnrollDate, EnrollDate_bs, Remarks, isAdjust, InoutMode FROM tblAttendanceLog ORDER BY ID"));

        }

        /// <summary>
        /// The renewal's amount is the sum of the per-category amounts, then one detail row per
        /// category is added, numbered from 1 and linked to the renewal just inserted through
        /// max(ID). Renewal(1, "2024-01-05", 1000, 300) stores 1300, with details for category 1 at
        /// 1000 and category 2 at 300.
        /// </summary>
        static void Renewal(int member, string date, params int[] amountPerCategory)
        {
            Sql(string.Format("INSERT INTO member_renew (member_id, renew_date_ad, amount) VALUES ({0}, #{1}#, {2})", member, date, amountPerCategory.Sum()));
            for (int c = 0; c < amountPerCategory.Length; c++)
                Sql(string.Format("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount) VALUES ((SELECT max(ID) FROM member_renew), {0}, {1}, {2})",
                    member, c + 1, amountPerCategory[c]));
        }

        /// <summary>
        /// Visible rows only, starting at header row 0, with columns 1 to Cols-1 joined by "|";
        /// hidden rows are dropped and column 0 is skipped.
        /// </summary>
        static string[] Cells(FlexCell.Grid grid)
        {
            return Enumerable.Range(0, grid.Rows).Where(r => grid.Row(r).Visible)
                .Select(r => string.Join("|", Enumerable.Range(1, grid.Cols - 1).Select(c => grid.Cell(r, c).Text))).ToArray();
        }

        [Fact]
        public void Monthly_collection_sums_renewals_per_month_and_category()
        {
            Member(1, "Ram", "Male", true);
            Member(2, "Sita", "Female", true);
            // The report header names the seeded category Fitness; this adds Yoga as the second
            // category.
            Sql("INSERT INTO gyam_category (category_name, fee_amount) VALUES ('Yoga', 300)");
            Renewal(1, "2024-01-05", 1000, 300);
            Renewal(2, "2024-01-20", 1000, 0);
            Renewal(2, "2024-03-02", 0, 300);
            Renewal(1, "2024-04-02", 700, 0);
            var report = Shown(new Attendance.Reports.forms.frmMonthlySummeryReport(false));
            FlexCell.Grid grid = Get<FlexCell.Grid>(report, "grid1");
            // The range runs from 10 January to 10 March, yet the 5 January renewal still counts,
            // because whole months are taken. January is 1300 + 1000 = 2300, February has no row,
            // March is 300, and April falls outside. That gives a total of 2600: 2000 Fitness and
            // 600 Yoga.
            Get<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 10);
            Get<DateTimePicker>(report, "dtTo").Value = new DateTime(2024, 3, 10);
            Click(report, "btnShow");
            string[] months = { "Month|Total Collection|Fitness|Yoga", "Jan-2024|2300.00|2000.00|300.00", "Mar-2024|300.00|0.00|300.00", "Total|2600.00|2000.00|600.00" };
            Assert.Equal(months, Cells(grid));
            // A From day later than the To day still reaches the To month.
            Get<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 20);
            Click(report, "btnShow");
            Assert.Equal(months, Cells(grid));

            // The new layout lists each member's renewals under their month.
            Get<CheckBox>(report, "chkeShowNewReport").Checked = true;
            Click(report, "btnShow");
            // One block per month with a row per active member (zero rows hidden), spare rows
            // reserved per month, then the totals.
            Assert.Equal(new[] { "Month|Name|Fitness|Yoga|Total Collection|Collection Month", "Jan-2024|Ram [1]|1000.00|300.00|1300.00|2300.00",
                "|Sita [2]|1000.00|0.00|1000.00|", "|Sita [2]|0.00|300.00|300.00|", "|||||", "|||||", "Total||2000.00|600.00|2600.00|2600.00" }, Cells(grid));
        }

        /// <summary>
        /// Every punch comes from device 1; the date column takes the first ten characters of the
        /// time, its yyyy-MM-dd day.
        /// </summary>
        static void Punch(int enrollNo, string time, int inOut)
        {
            Sql(string.Format("INSERT INTO tblAttendanceLog (DeviceId, EnrollNo, EnrollTime, EnrollDate, InoutMode) VALUES (1, {0}, #{1}#, #{2}#, {3})",
                enrollNo, time, time.Substring(0, 10), inOut));
        }

        [Fact]
        public void In_out_summary_pairs_the_days_punches()
        {
            Member(1, "Ram", "Male", true);
            Member(2, "Sita", "Female", true);
            // Ram works 09:00 to 12:00 and 13:00 to 17:30 on 5 January: 3:00 + 4:30 = 7:30 worked,
            // with a 1:00 gap.
            Punch(1, "2024-01-05 09:00:00", 0);
            Punch(1, "2024-01-05 12:00:00", 1);
            Punch(1, "2024-01-05 13:00:00", 0);
            Punch(1, "2024-01-05 17:30:00", 1);
            // Sita works 08:00 to 16:15 on 6 January, which is 8:15; her 8 January punch falls
            // outside the range picked below.
            Punch(2, "2024-01-06 08:00:00", 0);
            Punch(2, "2024-01-06 16:15:00", 1);
            Punch(2, "2024-01-08 08:00:00", 0);
            // Default: each member's punches of a day paired in time order, grouped per member.
            var report = Shown(new Attendance.Reports.forms.frmInOutSummaryReport(false, false));
            Get<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 5);
            Get<DateTimePicker>(report, "dtTo").Value = new DateTime(2024, 1, 6);
            Click(report, "btnShow");
            FlexCell.Grid grid = Get<FlexCell.Grid>(report, "grid1");
            // Reads the chosen columns of every grid row after the first two, joined by "|".
            Func<int[], string[]> columns = cols => Enumerable.Range(2, grid.Rows - 2).Select(r => string.Join("|", cols.Select(c => grid.Cell(r, c).Text))).ToArray();
            Assert.Equal(new[] { "Ram[1]|07:30|01:00", "Ram[1]||", "|07:30|01:00", "||", "Sita[2] (Trainer)|Sita[2] (Trainer)|Sita[2] (Trainer)",
                "Sita[2]||", "Sita[2]|08:15|", "|08:15|0" }, columns(new[] { 1, 8, 9 }));
            // The totals are 7:30 + 8:15 = 15:45 worked and 1:00 of breaks.
            Assert.Equal(new[] { "15:45", "01:00" }, new[] { Get<TextBox>(report, "textBox1").Text, Get<TextBox>(report, "textBox2").Text });

            // In/out mode: the day's first sign-in and first sign-out after it.
            report = Shown(new Attendance.Reports.forms.frmInOutSummaryReport(true, false));
            Get<DateTimePicker>(report, "dtFrom").Value = new DateTime(2024, 1, 5);
            Get<DateTimePicker>(report, "dtTo").Value = new DateTime(2024, 1, 6);
            // In this mode Ram's 09:00 sign-in pairs with his 12:00 sign-out, giving 03:00; his
            // later punches are not used.
            Click(report, "btnShow");
            grid = Get<FlexCell.Grid>(report, "grid1");
            Assert.Equal(new[] { "1|Ram[1]|03:00", "1|Ram[1]|", "||03:00", "||", "Sita[2] (Trainer)->2|Sita[2] (Trainer)->2|Sita[2] (Trainer)->2",
                "2|Sita[2]|", "2|Sita[2]|08:15", "||08:15" }, columns(new[] { 1, 2, 7 }));
        }

        [Fact]
        public void In_out_summary_in_Nepali_mode_covers_the_BS_days_picked()
        {
            // The From and To days are now picked on the BS pickers rather than the AD ones.
            DbAppSetting.DateFormat_english = false;
            Member(1, "Ram", "Male", true);
            Punch(1, "2024-01-04 09:00:00", 0);
            Punch(1, "2024-01-04 10:00:00", 1);
            Punch(1, "2024-01-05 09:00:00", 0);
            Punch(1, "2024-01-05 17:30:00", 1);
            var report = Shown(new Attendance.Reports.forms.frmInOutSummaryReport(false, false));
            Get<ElvaRio.WinForms.Views.CrudeNepaliDatePicker>(report, "npFrom").Value = new ElvaRio.NepaliDate.NepaliDate("2080/09/20");
            Get<ElvaRio.WinForms.Views.CrudeNepaliDatePicker>(report, "npTo").Value = new ElvaRio.NepaliDate.NepaliDate("2080/09/21");
            Click(report, "btnShow");
            // 08:30 is the 5 January pair alone (09:00 to 17:30); the one-hour pair on 4 January
            // is not counted for the BS days picked.
            Assert.Equal("08:30", Get<TextBox>(report, "textBox1").Text);
        }

        [Fact]
        public void Device_sync_sends_the_members_to_the_terminal()
        {
            // The terminal file is named by the TerminalFile app setting under the base directory;
            // it is seeded with an option line and an existing user 9, which the sync must keep.
            string terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["TerminalFile"]);
            File.WriteAllLines(terminal, new[] { "option\t~ZKFPVersion\t10", "user\t9\tOld\t\t\t0\t1" });
            Member(1, "Ram", "Male", true);
            Member(2, "Sita", "Female", true);
            // Member 2 gets a card, a password and time-zone group 1, so these fields appear in
            // its user line.
            Sql("UPDATE member SET cardno = '4455', pwd = '12', time_zone_group_id = 1 WHERE EnrollNo = 2");
            var sync = Shown(new Attendance.Forms.frmDeviceSync("2", true));
            FlexCell.Grid grid = Get<FlexCell.Grid>(sync, "gridDevice");
            // Polls up to 200 times, 50 ms apart (about 10 s), pumping messages until the first
            // device row reads Connected.
            for (int i = 0; i < 200 && (grid.Rows < 2 || grid.Cell(1, 8).Text != "Connected"); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Equal("Connected", grid.Cell(1, 8).Text);
            Assert.Contains("Data Sync complete successfully! 127.0.0.1", Get<RichTextBox>(sync, "txtResult").Text);
            // Editing a device from this grid (its child form, frmDeviceNew) takes the row's key.
            ElvaRio.WinForms.Presenters.ListPresenter present = Get<ElvaRio.WinForms.Presenters.ListPresenter>(sync, "_Present");
            // SetPrimaryKeyValue takes the key of the current grid row, which is device 1.
            Assert.True(present.SetPrimaryKeyValue());
            Assert.Equal(1, present.PrimaryKeyValue);
            // The chosen member with card, password and group; the time zones and group table too.
            Assert.Equal(new[] { "user\t9\tOld\t\t\t0\t1", "user\t2\tSita\t12\t4455\t0\t1\t1\t0:0:0:0",
                "tz\t1\t00002359000023590000235900002359000023590000235900002359", "grouptz\t1\t1\t0\t0\t0\t0" },
                File.ReadAllLines(terminal).Skip(1).Select(l => l.TrimEnd('\t')).ToArray());
        }
    }
}
