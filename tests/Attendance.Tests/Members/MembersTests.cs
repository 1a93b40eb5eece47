/*
 * Tests the member screens: entry, editing, renewal, the picker, enroll-number checks, renewal
 * balance and the SMS log. Before each test the constructor does the setup. It writes a terminal
 * file holding one user line, builds a fresh database, loads a small English language file and
 * sets administrator rights and English dates. It also seeds a Cardio category and three members,
 * of whom Sita is inactive. Unlike the master tests, these run on the test's own thread: Steps
 * starts a blocking form or dialog while a WinForms timer pushes it through numbered steps. Answer
 * clicks message-box buttons and Synced waits for the device sync dialog to report success.
 * Results are checked in grid cells, tables and the terminal file's lines.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Forms.Employee;
using Attendance.Tests.Device;
using ElvaRio.Language;
using ElvaRio.WinForms.Views;
using Xunit;

namespace Attendance.Tests.Members
{
    /// <summary>
    /// The member screens on the database and terminal stand-ins, each started from its
    /// own constructor as its caller does; their dialogs are answered by a timer on this thread.
    /// </summary>
    public class MembersTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-members-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The terminal file sits beside the test binaries rather than in _dir, so the constructor
        /// rewrites it for every test and Dispose leaves it alone.
        /// </summary>
        readonly string _terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["TerminalFile"]);

        public MembersTests()
        {
            Directory.CreateDirectory(_dir);
            // Tab-separated lines; the second is a user entry for enroll number 1, Ram.
            File.WriteAllLines(_terminal, new[] { "option\t~ZKFPVersion\t10", "user\t1\tRam\t\t\t0\t1" });
            DeviceTests.NewDatabase(_dir);
            string language = Path.Combine(_dir, "EN.ini");
            // invalid_not_unique is formatted with a field label and a value, giving "Enroll No. 3
            // is already there" in the enroll-number test.
            File.WriteAllText(language, "[Common]\n[Error]\ninvalid_not_unique={0} {1} is already there\ndata_save_fail=Not saved\n");
            ElvaRio.WinForms.Globals.LangResource = new LangResource(language);
            ElvaRio.WinForms.Globals.LangResource.Load();
            // These are static globals that tests change, such as the BS date test, so the
            // constructor resets them before each test.
            GlobalResources.Role_Name = "Administrator";
            GlobalResources.IsAdministrator = true;
            DbAppSetting.DateFormat_english = true;
            // Cardio becomes the second category, after the database's Fitness; the category
            // grids' row 1 and category_id 2 refer to it.
            Sql("INSERT INTO gyam_category (category_name, fee_amount) VALUES ('Cardio', 500)");
            // Member ids follow insertion order: Ram 1, Sita 2, Hari 3. Sita's False status keeps
            // her out of the active-member picker.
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
            // Single fails when a name matches zero controls or more than one, not only when it is
            // missing.
            return (T)form.Controls.Find(name, true).Single();
        }

        static ToolStripItem Tool(Control form, string name)
        {
            return form.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items[name];
        }

        /// <summary>Presses a button later, so that a dialog it opens does not run inside the timer's tick.</summary>
        static void Click(Control form, string name)
        {
            form.BeginInvoke((MethodInvoker)Find<Button>(form, name).PerformClick);
        }

        static T Shown<T>() where T : Form
        {
            // OpenForms keeps opening order, so the last visible match is the most recently shown
            // form of that type.
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }

        /// <summary>Answers the message box on top with its button; gives its text, null when none is up.</summary>
        static string Answer(Func<frmMessageBox, Button> button)
        {
            frmMessageBox box = Shown<frmMessageBox>();
            if (box == null)
                return null;
            // The click is queued, so the message text is read while the box is still up.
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
            // step indexes the next step and ticks counts its failed tries; at 50 ms a tick, 200
            // tries is the ten seconds.
            int step = 0, ticks = 0;
            bool busy = false;
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // busy stops a nested tick, for example one run by DoEvents inside a step, from
                // running the same step twice.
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
                    // Modal forms are closed newest first so that the ShowDialog call inside start
                    // returns. ToArray is needed because closing a form changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToArray())
                        form.Close();
                }
                busy = false;
            };
            timer.Start();
            // start blocks in a form's loop while the timer runs. Disposing the timer in finally
            // stops ticks from leaking into later tests.
            try { start(); }
            finally { timer.Dispose(); }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            // Catches start returning, for example a dialog closed by the form itself, before
            // every step has run.
            Assert.True(step == steps.Length, "stopped at step " + step);
        }

        /// <summary>True once the list's last row is filled (the grid loads with DoEvents, so the timer runs meanwhile).</summary>
        static bool Loaded(FlexCell.Grid grid, int rows)
        {
            // rows counts the header, so rows = 3 means two data rows, and the last row's column 3
            // must already be filled.
            return grid.Rows == rows && grid.Cell(rows - 1, 3).Text.Length > 0;
        }

        /// <summary>True once the device sync dialog has sent to the terminal; it is then closed.</summary>
        static bool Synced()
        {
            Attendance.Forms.frmDeviceSync sync = Shown<Attendance.Forms.frmDeviceSync>();
            if (sync == null || !Find<RichTextBox>(sync, "txtResult").Text.Contains("Data Sync complete successfully! 127.0.0.1"))
                return false;
            sync.Close();
            return true;
        }

        static string[] Names(FlexCell.Grid grid)
        {
            // Column 4 of each data row holds the member's name.
            return Enumerable.Range(1, grid.Rows - 1).Select(r => grid.Cell(r, 4).Text).ToArray();
        }

        [Fact]
        public void A_member_entered_from_the_member_list_is_listed_and_sent_to_the_terminal()
        {
            // Dates in BS: the AD date follows the BS one. A fresh start: no terminal file yet.
            DbAppSetting.DateFormat_english = false;
            // The test checks that saving creates the terminal file afresh.
            File.Delete(_terminal);
            frmEmployeeList list = new frmEmployeeList();
            list.Show();
            // btnShow loads the list before the entry form is opened.
            Find<Button>(list, "btnShow").PerformClick();
            Steps(() => Tool(list, "NewToolStripButton").PerformClick(), () =>
            {
                frmEmployeeNew entry = Shown<frmEmployeeNew>();
                if (entry == null)
                    return false;
                Find<TextBox>(entry, "txtEnrollNo").Text = "7";
                Find<TextBox>(entry, "txtMemberName").Text = "Gita";
                // Gender index 1 is stored as Female, as the query below shows.
                Find<ComboBox>(entry, "cboGender").SelectedIndex = 1;
                entry.Controls.Find("npJoinDate", true).Cast<CrudeNepaliDatePicker>().Single().CrudeValue = "2080/01/01";
                Find<TextBox>(entry, "txtCardNo").Text = "4455";
                Find<TextBox>(entry, "txtPassword").Text = "12";
                // Only the second category, at its own amount.
                DataGridView categories = Find<DataGridView>(entry, "Grid");
                // Unticking row 0 and giving row 1 an amount saves only category 2, at 450.
                categories.Rows[0].Cells["colSelect"].Value = false;
                categories.Rows[1].Cells["colAmount"].Value = "450";
                Click(entry, "cmdSave");
                return true;
            }, () => Answer(box => box.btnYes) != null, Synced);

            Assert.Contains("Gita", Names(Find<FlexCell.Grid>(list, "grid1")));
            // With BS dates in use, join date 2080/01/01 is stored with AD date 2023-04-14. Single
            // proves only one category row was written.
            Assert.Equal("Female|2080/01/01|2023-04-14|2|450", string.Join("|", Select("SELECT m.Gender, m.join_date_bs, m.join_date_ad, c.category_id, c.Amount FROM member m, employee_category c " +
                "WHERE c.member_id = m.member_id AND m.EnrollNo = 7").Rows.Cast<DataRow>().Single().ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : v)));
            // The user line carries enroll number, name, password 12 and card number 4455, in that
            // order.
            Assert.Contains(File.ReadAllLines(_terminal), l => l.StartsWith("user\t7\tGita\t12\t4455\t0\t1\t"));
            list.Close();
        }

        [Fact]
        public void Editing_a_member_shows_its_categories_and_saves_them_anew()
        {
            // Ram starts with category 2 at 300, so the form should show row 0 unticked at 0 and
            // row 1 ticked at 300.
            Sql("INSERT INTO employee_category (member_id, category_id, Amount) VALUES (1, 2, 300)");
            frmEmployeeList list = new frmEmployeeList();
            list.Show();
            Find<Button>(list, "btnShow").PerformClick();
            string shown = null;
            Steps(() => Tool(list, "EditToolStripButton").PerformClick(), () =>
            {
                frmEmployeeNew entry = Shown<frmEmployeeNew>();
                if (entry == null || Find<TextBox>(entry, "txtMemberName").Text.Length == 0)
                    return false;
                DataGridView categories = Find<DataGridView>(entry, "Grid");
                shown = string.Join(" ", categories.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colSelect"].Value + ":" + r.Cells["colAmount"].Value));
                Find<TextBox>(entry, "txtMemberName").Text = "Ram K";
                // Ticking category 1 as well makes the save write both rows anew: 1 at 0 and 2 at
                // 300.
                categories.Rows[0].Cells["colSelect"].Value = true;
                Click(entry, "cmdSave");
                return true;
            }, () => Answer(box => box.btnYes) != null, Synced);

            Assert.Equal("False:0 True:300", shown);
            // Ram is listed first, so the edited name shows in row 1.
            Assert.Equal("Ram K", Find<FlexCell.Grid>(list, "grid1").Cell(1, 4).Text);
            Assert.Equal(new[] { "1|0", "2|300" }, Select("SELECT category_id, Amount FROM employee_category WHERE member_id = 1 ORDER BY category_id")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            Assert.Contains(File.ReadAllLines(_terminal), l => l.StartsWith("user\t1\tRam K\t"));
            list.Close();
        }

        [Fact]
        public void A_renewal_adds_its_period_and_category_rows_totals_them_and_sends_the_validity_to_the_terminal()
        {
            // Cardio's fee becomes 500.75, the amount its row takes when ticked without one being
            // typed.
            Sql("UPDATE gyam_category SET fee_amount = 500.75 WHERE category_name = 'Cardio'");
            frmEmployeeRenewList list = new frmEmployeeRenewList(false, false);
            list.Show();
            Steps(() => Tool(list, "NewToolStripButton").PerformClick(), () =>
            {
                frmEmployeeRenewNew renew = Shown<frmEmployeeRenewNew>();
                if (renew == null)
                    return false;
                renew.Controls.Find("cboMember", true).Cast<CrudeMultiColumnCombo>().Single().CrudeValue = "1";
                Find<DateTimePicker>(renew, "dtFrom").Value = new DateTime(2024, 1, 1);
                // Thirty days from 1 Jan 2024 end on 31 Jan, counting both ends.
                Find<TextBox>(renew, "txtDays").Text = "30";
                DataGridView categories = Find<DataGridView>(renew, "Grid");
                categories.Rows[0].Cells["colSelect"].Value = true;
                // Category 1 gets the typed 1000 and category 2 keeps its fee, so the total is
                // 1000 + 500.75 = 1500.75.
                categories.Rows[0].Cells["colAmount"].Value = "1000";
                categories.Rows[1].Cells["colSelect"].Value = true;
                Click(renew, "cmdSave");
                return true;
            }, () => Answer(box => box.btnYes) != null, Synced);

            Assert.Equal("1500.75|Total Amount : 1500.75", Find<FlexCell.Grid>(list, "grid1").Cell(1, 8).Text + "|" + Find<Label>(list, "lblTotal").Text);
            Assert.Equal("1|30|2024-01-01|2024-01-31|1500.75", string.Join("|", Select("SELECT member_id, days, date_from_ad, date_to_ad, amount FROM member_renew")
                .Rows.Cast<DataRow>().Single().ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : v)));
            // Each ticked category gets one row in details, with the days, and one in
            // member_renew_category.
            Assert.Equal(new[] { "1|1000|30", "2|500.75|30" }, Select("SELECT category_id, Amount, days FROM member_renew_details ORDER BY category_id")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            Assert.Equal(new[] { "1|1000", "2|500.75" }, Select("SELECT category_id, Amount FROM member_renew_category ORDER BY category_id")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // The validity runs from midnight on the first day to 23:59:59 on the last, with
            // months and days not zero-padded.
            Assert.EndsWith("\t2024-1-1 00:00:00\t2024-1-31 23:59:59", File.ReadAllLines(_terminal).Single(l => l.StartsWith("user\t1\t")));
            list.Close();
        }

        [Fact]
        public void Deleting_a_renewal_deletes_its_category_rows_too()
        {
            // A renewal for Hari with one detail row and one category row, all tied to renewal id
            // 1.
            Sql("INSERT INTO member_renew (member_id, days, amount) VALUES (3, 30, 500)");
            Sql("INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount) VALUES (1, 3, 2, 500)");
            Sql("INSERT INTO member_renew_category (member_renew_id, member_id, category_id, Amount) VALUES (1, 3, 2, 500)");
            frmEmployeeRenewList list = new frmEmployeeRenewList(false, false);
            list.Show();
            Find<Button>(list, "btnShow").PerformClick();
            string asked = null;
            // The only step is to answer the delete question, whose text is kept for the assert.
            Steps(() => Tool(list, "DeleteToolStripButton").PerformClick(), () => (asked = Answer(box => box.btnYes)) != null);
            Assert.Equal("Do you want to delete the selected renewal ?", asked);
            foreach (string table in new[] { "member_renew", "member_renew_details", "member_renew_category" })
                Assert.Empty(Select("SELECT * FROM " + table).Rows);
            // With no renewals left, the total label reads zero to two decimals.
            Assert.Equal("Total Amount : 0.00", Find<Label>(list, "lblTotal").Text);
            list.Close();
        }

        [Fact]
        public void The_picker_returns_the_checked_members_of_those_listed()
        {
            Attendance.Forms.Employee.Search.frmEmployeeListSelectFilter picker = new Attendance.Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            // isSelect_Return makes OK return the ticked members' ids in _member_ids.
            picker.isSelect_Return = true;
            FlexCell.Grid grid = Find<FlexCell.Grid>(picker, "grid1");
            string listed = null;
            Steps(() => picker.ShowDialog(), () =>
            {
                // Three rows are the header plus the two active members, Ram and Hari.
                if (!Loaded(grid, 3))
                    return false;
                listed = grid.Cell(1, 4).Text + " " + grid.Cell(2, 4).Text;
                // Text "1" in column 1 ticks a row.
                grid.Cell(1, 1).Text = "1";
                grid.Cell(2, 1).Text = "1";
                Click(picker, "btnOk");
                return true;
            });
            // The inactive member is not offered.
            Assert.Equal("Ram Hari", listed);
            Assert.Equal(DialogResult.OK, picker.DialogResult);
            // The two ticked members' ids, 1 and 3, joined with a comma.
            Assert.Equal("1,3", picker._member_ids);

            picker = new Attendance.Forms.Employee.Search.frmEmployeeListSelectFilter(false, true);
            picker.Show();
            grid = Find<FlexCell.Grid>(picker, "grid1");
            // With the other flags, all three members are listed (header plus three rows) and the
            // tick column is hidden.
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
                // Waits until the previous message box has closed before the next save.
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
            // Neither refused save added a member.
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
            // Range(4, 7) covers columns 4 to 10; leaving out 6 and 7 gives name, category, days,
            // used and left.
            Assert.Equal("Hari Fitness 30 20 10", string.Join(" ", Enumerable.Range(4, 7).Where(c => c != 6 && c != 7).Select(c => grid.Cell(1, c).Text)));
            list.Close();
        }

        [Fact]
        public void The_SMS_log_lists_the_messages_sent_with_their_members()
        {
            Sql("INSERT INTO member_sms_log (member_id, days, date_bs, date_ad, mobile_no, sms_message, message_type) VALUES (1, 3, '2081/01/01', #2024-04-13#, '9800000001', 'Renew soon', 'sms')");
            Sql("INSERT INTO member_sms_log (member_id, days, date_bs, date_ad, mobile_no, sms_message, message_type) VALUES (3, 0, '2081/01/02', #2024-04-14#, '9800000003', 'Closed on Friday', 'custom')");
            Attendance.Forms.Employee.sms.frmSmsLogReport report = new Attendance.Forms.Employee.sms.frmSmsLogReport();
            report.Show();
            // "03" matches only Hari's number, so one row is listed.
            Find<TextBox>(report, "txtMobileNo").Text = "03";
            Find<Button>(report, "btnShow").PerformClick();
            FlexCell.Grid grid = Find<FlexCell.Grid>(report, "grid1");
            Assert.Equal(2, grid.Rows);
            // Columns 2, 5, 7 and 8 hold the BS date, the member's name, the message and its type.
            Assert.Equal("2081/01/02 Hari Closed on Friday custom", string.Join(" ", new[] { 2, 5, 7, 8 }.Select(c => grid.Cell(1, c).Text)));
            report.Close();
        }
    }
}
