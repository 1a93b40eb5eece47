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
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-forms-" + Guid.NewGuid().ToString("N"));
        readonly List<Form> _forms = new List<Form>();

        public FormsTests()
        {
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
            Directory.Delete(_dir, true);
        }

        static int Sql(string sql)
        {
            return GlobalResources.Connection.ExecuteNonQuery(sql);
        }

        static string[] Rows(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        T Shown<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        static void Click(object form, string control)
        {
            object c = Get<object>(form, control);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else ((Button)c).PerformClick();
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Runs action, answering each modal dialog it shows in turn: a message box by pressing the
        /// button named by the next answer ("OK" when none is left), a file dialog by typing the
        /// next answer as its file name. Gives the messages shown.
        /// </summary>
        static List<string> Answering(Action action, params string[] answers)
        {
            List<string> shown = new List<string>();
            Queue<string> next = new Queue<string>(answers);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                string answer = next.Count > 0 ? next.Dequeue() : "OK";
                Control[] controls = All(dialog).ToArray();
                ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (answer.StartsWith("/") && fileName != null)
                {
                    shown.Add(dialog.Text);
                    fileName.Text = answer;
                    controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
                }
                else
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Label label = controls.OfType<Label>().FirstOrDefault(l => l.Name == "lblMessage");
                    shown.Add(text != null ? (string)text.GetValue(dialog) : label != null ? label.Text : dialog.Text);
                    Button button = controls.OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == answer);
                    if (button != null) button.PerformClick();
                    else dialog.Close();
                }
                timer.Start();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        static string Schema()
        {
            return string.Join("\n", Rows("SELECT name, sql FROM sqlite_master ORDER BY name"));
        }

        [Fact]
        public void UpdateStructure_builds_an_empty_database_and_leaves_an_up_to_date_one_unchanged()
        {
            string[] tables = { "acc_organization_setup", "system_setup", "acc_fiscal_year", "rights", "role_master", "role_rights",
                "UserMaster", "Device", "education", "Holiday", "member", "gyam_category", "member_renew", "member_renew_details",
                "member_sms_log", "member_renew_category", "tblAttendanceLog", "employee_category", "tblDeviceEnrollUsers",
                "AttendanceReport", "tbl_timezone", "tbl_Group", "tbl_Unlock_combination", "tbl_Ac_privilege", "Employee" };
            string schema = Schema();
            foreach (string table in tables)
                Assert.Contains("\n" + table + "|CREATE TABLE", "\n" + schema, StringComparison.OrdinalIgnoreCase);
            string[] seeds = Rows("SELECT (SELECT count(*) FROM rights), (SELECT count(*) FROM role_master), (SELECT count(*) FROM UserMaster), " +
                "(SELECT count(*) FROM Device), (SELECT count(*) FROM gyam_category), (SELECT count(*) FROM tbl_timezone), (SELECT count(*) FROM tbl_Group), " +
                "(SELECT count(*) FROM acc_fiscal_year)");
            Assert.Equal(new[] { "5|1|1|1|1|1|1|1" }, seeds);

            new ChangeDBStructure().UpdateStructure();
            Assert.Equal(schema, Schema());
            Assert.Equal(seeds, Rows("SELECT (SELECT count(*) FROM rights), (SELECT count(*) FROM role_master), (SELECT count(*) FROM UserMaster), " +
                "(SELECT count(*) FROM Device), (SELECT count(*) FROM gyam_category), (SELECT count(*) FROM tbl_timezone), (SELECT count(*) FROM tbl_Group), " +
                "(SELECT count(*) FROM acc_fiscal_year)"));
        }

        static void Member(int enrollNo, string name, string gender, bool active)
        {
            Sql(string.Format("INSERT INTO member (EnrollNo, member_name, Gender, designation, mobile_no, status, education_id, Privilege_id, join_date_ad) " +
                "VALUES ({0}, '{1}', '{2}', 'Trainer', '98{0}', {3}, 1, 0, #2024-01-0{0}#)", enrollNo, name, gender, active));
        }

        [Fact]
        public void Member_list_lists_filters_deletes_exports_and_imports()
        {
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
            Func<string[]> names = () => Enumerable.Range(1, grid.Rows - 1).Select(r => grid.Cell(r, 4).Text).ToArray();
            Assert.Equal(new[] { "Ram", "Sita", "Hari" }, names());
            Get<TextBox>(list, "txtMemberName").Text = "ita";
            Click(list, "btnShow");
            Assert.Equal(new[] { "Sita" }, names());

            grid.Cell(1, 1).Text = "1";
            Assert.Equal(new[] { "Do you want to delete selected Member records ?", "Selected Member All the Data Delete successfully !" },
                Answering(() => Click(list, "DeleteToolStripButto"), "Yes", "OK"));
            Assert.Empty(names().Where(n => n.Length > 0));
            foreach (string name in new[] { "member", "employee_category", "member_renew", "member_renew_details", "member_renew_category", "tblDeviceEnrollUsers" })
                Assert.Empty(Rows("SELECT * FROM " + name + " WHERE member_id = 2"));
            Assert.Equal(2, Rows("SELECT * FROM member").Length);

            Get<TextBox>(list, "txtMemberName").Text = "";
            Click(list, "btnShow");
            string file = Path.Combine(_dir, "members.xls");
            Assert.Equal(new[] { "Save As", "Export Successfully!" }, Answering(() => Click(list, "openToolStripButton"), file));
            Assert.Contains("Hari", File.ReadAllText(file));

            // The import reads a sheet whose first row holds its own column names; the export's
            // sheet starts with the organisation's header rows and names its columns otherwise.
            Assert.Equal(new[] { "Open", "Please Import Proper Excel file." }, Answering(() => Click(list, "toolStripButton1"), file));
            Assert.Equal(2, Rows("SELECT * FROM member").Length);
            ExcelExportLib.ExcelDocument sheet = new ExcelExportLib.ExcelDocument();
            ExcelExportLib.ExcelTable table = sheet.AddTable("Members");
            string[][] cells = {
                new[] { "Privilege", "Enroll No", "Member Name", "Gender", "JoinDate", "Card No", "Password", "Enabled", "HomeAddress", "Home Contact No",
                    "Mobile No", "Email", "Birth Date", "Education Name", "Job Title", "Office Name", "Office Address", "Office Contact No" },
                new[] { "0", "7", "Gita", "Female", "2080/01/01", "777", "12", "True", "Patan", "01-4", "9841", "g@x.np", "2050/02/02", "Bachelor",
                    "Coach", "Gym", "Patan", "01-5" } };
            foreach (string[] line in cells)
            {
                ExcelExportLib.ExcelRow row = table.AddRow();
                foreach (string cell in line)
                    row.AddCell(cell);
            }
            string import = Path.Combine(_dir, "import.xls");
            sheet.Save(import);
            Assert.Equal(new[] { "Open", "Member details import done, Please check in Member Names." }, Answering(() => Click(list, "toolStripButton1"), import));
            Assert.Equal(new[] { "7|Gita|Female|2080/01/01|777|12|True|Patan|9841|2050/02/02|Bachelor|Coach|True|1" },
                Rows("SELECT EnrollNo, member_name, Gender, join_date_bs, cardno, pwd, Enabled, home_address, mobile_no, birth_date_bs, education_name, designation, status, " +
                    "(SELECT count(*) FROM employee_category c WHERE c.member_id = m.member_id) FROM member m LEFT JOIN education e ON e.education_id = m.education_id WHERE EnrollNo = 7"));
        }
    }
}
