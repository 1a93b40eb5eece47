using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Forms.Employee;
using ElvaRio.Data.OleDb;
using ElvaRio.Language;
using ElvaRio.WinForms.Views;
using Xunit;

namespace Attendance.Tests.Members
{
    /// <summary>
    /// The member screens (issue 12) on the database and terminal stand-ins, each started from its
    /// own constructor as its caller does; their dialogs are answered by a timer on this thread.
    /// </summary>
    public class MembersTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-members-" + Guid.NewGuid().ToString("N"));
        readonly string _terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["TerminalFile"]);

        public MembersTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllLines(_terminal, new[] { "option\t~ZKFPVersion\t10", "user\t1\tRam\t\t\t0\t1" });
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(_dir, "myDB.mdb");
            GlobalResources.ConnectionString = cs;
            GlobalResources.Connection = new OleDbDBConnection(cs);
            ElvaRio.WinForms.Globals.DbStrcuture = new OleDbStructure(new OleDbKeywords(), cs);
            new ChangeDBStructure().UpdateStructure();
            string language = Path.Combine(_dir, "EN.ini");
            File.WriteAllText(language, "[Common]\n[Error]\ninvalid_not_unique={0} {1} is already there\ndata_save_fail=Not saved\n");
            ElvaRio.WinForms.Globals.LangResource = new LangResource(language);
            ElvaRio.WinForms.Globals.LangResource.Load();
            GlobalResources.Role_Name = "Administrator";
            GlobalResources.IsAdministrator = true;
            Sql("INSERT INTO gyam_category (category_name, fee_amount) VALUES ('Cardio', 500)");
            Sql("INSERT INTO member (EnrollNo, member_name, mobile_no, status) VALUES (1, 'Ram', '9800000001', True)");
            Sql("INSERT INTO member (EnrollNo, member_name, mobile_no, status) VALUES (2, 'Sita', '9800000002', False)");
            Sql("INSERT INTO member (EnrollNo, member_name, mobile_no, status) VALUES (3, 'Hari', '9800000003', True)");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static int Sql(string sql)
        {
            return GlobalResources.Connection.ExecuteNonQuery(sql);
        }

        static DataTable Select(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql);
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Control form, string name)
        {
            Control[] found = form.Controls.Find(name, true);
            ToolStripItem item = found.Length > 0 ? null
                : form.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items[name];
            // Later, so that a dialog it opens does not run inside the timer's tick.
            form.BeginInvoke((MethodInvoker)delegate
            {
                if (item != null) item.PerformClick(); else ((Button)found[0]).PerformClick();
            });
        }

        static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        /// <summary>Answers the message box on top with its button; gives its text, null when none is up.</summary>
        static string Answer(Func<frmMessageBox, Button> button)
        {
            frmMessageBox box = Shown<frmMessageBox>();
            if (box == null)
                return null;
            box.BeginInvoke((MethodInvoker)button(box).PerformClick);
            return box.lblMessage.Text;
        }

        /// <summary>
        /// Runs start; a timer on this thread meanwhile runs the steps in turn, each until it gives
        /// true. A step that throws, or still waits after ten seconds, closes the dialogs and fails
        /// the test.
        /// </summary>
        static void Steps(Action start, params Func<bool>[] steps)
        {
            int step = 0, ticks = 0;
            bool busy = false;
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                if (busy || step == steps.Length || error != null)
                    return;
                busy = true;
                try
                {
                    if (steps[step]()) { step++; ticks = 0; }
                    else if (++ticks > 200) throw new TimeoutException("stopped at step " + step);
                }
                catch (Exception ex)
                {
                    error = ex;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToArray())
                        form.Close();
                }
                busy = false;
            };
            timer.Start();
            try { start(); }
            finally { timer.Dispose(); }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            Assert.True(step == steps.Length, "stopped at step " + step);
        }

        /// <summary>True once the list's last row is filled (the grid loads with DoEvents, so the timer runs meanwhile).</summary>
        static bool Loaded(FlexCell.Grid grid, int rows)
        {
            return grid.Rows == rows && grid.Cell(rows - 1, 3).Text.Length > 0;
        }

        [Fact]
        public void The_picker_returns_the_checked_members_of_those_listed()
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter picker = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            picker.isSelect_Return = true;
            FlexCell.Grid grid = Find<FlexCell.Grid>(picker, "grid1");
            string listed = null;
            Steps(() => picker.ShowDialog(), () =>
            {
                if (!Loaded(grid, 3))
                    return false;
                listed = grid.Cell(1, 4).Text + " " + grid.Cell(2, 4).Text;
                grid.Cell(1, 1).Text = "1";
                grid.Cell(2, 1).Text = "1";
                Click(picker, "btnOk");
                return true;
            });
            // The inactive member is not offered.
            Assert.Equal("Ram Hari", listed);
            Assert.Equal(DialogResult.OK, picker.DialogResult);
            Assert.Equal("1,3", picker._member_ids);

            picker = new Forms.Employee.Search.frmEmployeeListSelectFilter(false, true);
            picker.Show();
            grid = Find<FlexCell.Grid>(picker, "grid1");
            Assert.Equal(4, grid.Rows);
            Assert.False(grid.Column(1).Visible);
            picker.Close();
        }
    
        [Fact]
        public void A_taken_or_blank_enroll_number_is_refused()
        {
            frmEmployeeNew entry = new frmEmployeeNew();
            string taken = null, blank = null;
            Steps(() => entry.ShowDialog(), () =>
            {
                Find<TextBox>(entry, "txtMemberName").Text = "Gita";
                Find<TextBox>(entry, "txtEnrollNo").Text = "3";
                Click(entry, "cmdSave");
                return true;
            }, () => (taken = Answer(box => box.btnOk)) != null, () =>
            {
                if (Shown<frmMessageBox>() != null)
                    return false;
                Find<TextBox>(entry, "txtEnrollNo").Text = "";
                Click(entry, "cmdSave");
                return true;
            }, () => (blank = Answer(box => box.btnOk)) != null, () =>
            {
                if (Shown<frmMessageBox>() != null)
                    return false;
                Click(entry, "cmdCancel");
                return true;
            });
            Assert.Equal("Enroll No. 3 is already there", taken);
            Assert.Equal("Enroll No. can not be blank", blank);
            Assert.Equal(3, Select("SELECT * FROM member").Rows.Count);
        }

        [Fact]
        public void The_renew_balance_lists_each_period_with_the_days_used_and_left()
        {
            Sql(string.Format("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, days, date_from_bs, date_to_bs, date_from_ad, date_to_ad) " +
                "VALUES (1, 3, 1, 30, '', '', #{0:yyyy-MM-dd}#, #{1:yyyy-MM-dd}#)", DateTime.Today.AddDays(-20), DateTime.Today.AddDays(10)));
            frmEmployeeLeaveCarryOverList list = new frmEmployeeLeaveCarryOverList(true);
            list.Show();
            Find<Button>(list, "btnShow").PerformClick();
            FlexCell.Grid grid = Find<FlexCell.Grid>(list, "grid1");
            Assert.Equal(2, grid.Rows);
            Assert.Equal("Hari Fitness 30 20 10", string.Join(" ", Enumerable.Range(4, 7).Where(c => c != 6 && c != 7).Select(c => grid.Cell(1, c).Text)));
            list.Close();
        }

        [Fact]
        public void The_SMS_log_lists_the_messages_sent_with_their_members()
        {
            Sql("INSERT INTO member_sms_log (member_id, days, date_bs, date_ad, mobile_no, sms_message, message_type) VALUES (1, 3, '2081/01/01', #2024-04-13#, '9800000001', 'Renew soon', 'sms')");
            Sql("INSERT INTO member_sms_log (member_id, days, date_bs, date_ad, mobile_no, sms_message, message_type) VALUES (3, 0, '2081/01/02', #2024-04-14#, '9800000003', 'Closed on Friday', 'custom')");
            Forms.Employee.sms.frmSmsLogReport report = new Forms.Employee.sms.frmSmsLogReport();
            report.Show();
            Find<TextBox>(report, "txtMobileNo").Text = "03";
            Find<Button>(report, "btnShow").PerformClick();
            FlexCell.Grid grid = Find<FlexCell.Grid>(report, "grid1");
            Assert.Equal(2, grid.Rows);
            Assert.Equal("2081/01/02 Hari Closed on Friday custom", string.Join(" ", new[] { 2, 5, 7, 8 }.Select(c => grid.Cell(1, c).Text)));
            report.Close();
        }
    }
}
