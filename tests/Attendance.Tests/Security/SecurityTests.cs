/*
 * Exercises login, users and roles, password change, organization setup, fiscal years and
 * backup/restore by filling and clicking the real forms against a new database for each test. Each
 * test instance gets its own temp folder; the constructor builds the database there through
 * DeviceTests.NewDatabase, and Dispose deletes the folder. The forms' modal prompts are driven by
 * Run, whose WinForms timer ticks inside whatever modal loop a clicked button enters. It answers
 * message boxes and fills other dialogs, and most assertions compare the message texts it
 * collects. Results are then read back from the forms' grids, from GlobalResources and
 * DbAppSetting, and by SQL on GlobalResources.Connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Forms.Security;
using Attendance.Forms.Settings;
using BusinessLayer.BLL;
using Attendance.Tests.Device;
using ElvaRio.WinForms.Views;
using FlexCell;
using Xunit;
using DbAppSetting = Attendance.BLL.DbAppSetting;
using FiscalYearLoader = Attendance.BLL.FiscalYearLoader;

namespace Attendance.Tests.Security
{
    /// <summary>
    /// Login, users, password, company setup, fiscal years and backup through their forms, on a
    /// database made by ChangeDBStructure in a temp dir. The forms run on the runner's thread, before
    /// the WinForms tests start their UI thread (see ClassesByName).
    /// </summary>
    public class SecurityTests : IDisposable
    {
        /// <summary>
        /// The "N" Guid format has no dashes, and a new Guid per instance keeps each test's
        /// database and backups apart.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-security-" + Guid.NewGuid().ToString("N"));

        public SecurityTests()
        {
            Directory.CreateDirectory(_dir);
            // xUnit creates a new class instance for each test, so every test starts from a newly
            // built database.
            DeviceTests.NewDatabase(_dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes any backups folder a test created under _dir.
            Directory.Delete(_dir, true);
        }

        static DataTable Select(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers nested controls. Single throws if the name is missing or found
            // more than once, so a renamed control fails loudly.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Set(Form form, string name, object value)
        {
            // Values go in as text through ToString, the way a user would type them.
            Find<Control>(form, name).Text = value.ToString();
        }

        static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs action; while it runs, each shown message box is answered Yes (else OK) and its
        /// text kept, and each other dialog is handed once to fill, which clicks later (BeginInvoke)
        /// so that its own message boxes are answered too. A dialog still up after ten seconds is
        /// closed, so the test fails instead of hanging.
        /// </summary>
        static List<string> Run(Action action, Action<Form> fill = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> filled = new HashSet<Form>();
            int ticks = 0;
            // At 50 ms a tick, the timeout of 200 ticks below comes to about ten seconds.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The open forms are copied to an array first, because clicking or closing a form
                // changes Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                {
                    frmMessageBox box = form as frmMessageBox;
                    if (box != null)
                    {
                        // Yes is preferred over OK, so every confirmation prompt is accepted.
                        messages.Add(box.lblMessage.Text);
                        (box.btnYes.Visible ? box.btnYes : box.btnOk).PerformClick();
                    }
                    else if (fill != null && filled.Add(form))
                        fill(form);
                    else if (ticks > 200)
                        form.Close();
                }
                // ticks counts from the start of Run, not from when a dialog appeared, so the
                // timeout is measured over the whole action.
                ticks++;
            };
            timer.Start();
            // Disposing in finally stops the timer even when the action throws, so it cannot tick
            // into later tests.
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>The texts of the given columns in the grid row whose column 2 is key.</summary>
        static string Row(Grid grid, string key, params int[] cols)
        {
            // Row 0 is skipped as the header. A key in no row gives null, which then fails the
            // caller's comparison.
            for (int row = 1; row < grid.Rows; row++)
                if (grid.Cell(row, 2).Text == key)
                    return string.Join(" ", cols.Select(col => grid.Cell(row, col).Text));
            return null;
        }

        /// <summary>Logs in through frmLogin; null when it closed with OK, else its message.</summary>
        static string Login(string name, string password)
        {
            using (frmLogin login = new frmLogin())
            {
                // The form is shown non-modally, and only the button click runs under Run, which
                // answers any message box the click raises.
                login.Show();
                Set(login, "txtUserName", name);
                Set(login, "txtPassword", password);
                List<string> messages = Run(() => Click(login, "cmdOk"));
                // Single throws if a refused login produced no message or more than one.
                return login.DialogResult == DialogResult.OK ? null : messages.Single();
            }
        }

        [Fact]
        public void Login_lets_Admin_in_without_a_password_and_refuses_a_wrong_password_or_no_name()
        {
            // A wrong password and an unknown name give the same text. A blank name, even one made
            // of spaces, gets its own message.
            Assert.Equal("Invalid user name or password.", Login("Admin", "secret"));
            Assert.Equal("Invalid user name or password.", Login("Nobody", ""));
            Assert.Equal("Please enter the user name.", Login(" ", ""));

            // On the new database Admin has an empty password. A successful login fills the
            // GlobalResources user fields asserted next.
            Assert.Null(Login("Admin", ""));
            Assert.Equal(new object[] { 1, "Admin", "Administrator", true, "Super admin" }, new object[] { GlobalResources.LoginUserID,
                GlobalResources.LoginUserName, GlobalResources.Role_Name, GlobalResources.IsAdministrator, GlobalResources.User_Group });
        }

        [Fact]
        public void A_role_added_in_the_role_list_and_a_user_added_in_the_user_list_log_in_with_the_role_rights()
        {
            using (frmRole roles = new frmRole())
            {
                roles.Show();
                // The fill ticks only View on the Reports right. cmdSave is queued with
                // BeginInvoke so it runs after fill returns, leaving Run free to answer its
                // prompts.
                Run(() => Click(roles, "cmdNew"), form =>
                {
                    ((frmRoleNew)form).txtRoleName.Text = "Clerk";
                    DataGridView rights = Find<DataGridView>(form, "Grid");
                    rights.Rows.Cast<DataGridViewRow>().Single(r => "Reports".Equals(r.Cells["colRights"].Value)).Cells["colView"].Value = true;
                    form.BeginInvoke((MethodInvoker)(() => Click(form, "cmdSave")));
                });
                Grid grid = Find<Grid>(roles, "grid1");
                // Three rows: the header, the Administrator role seen at login, and Clerk.
                Assert.Equal(3, grid.Rows);
                Assert.Equal("Clerk", Row(grid, "Clerk", 2));
            }
            using (frmUserList list = new frmUserList())
            {
                list.Show();
                List<string> messages = Run(() => Click(list, "cmdNew"), form =>
                {
                    Set(form, "txtUserName", "ram");
                    Set(form, "txtFullName", "Ram Thapa");
                    Set(form, "txtUserGroup", "Staff");
                    // The role is chosen by its value. The list row asserted below shows that
                    // value 2 is the Clerk role just added.
                    Find<CrudeComboBox>(form, "cboRole").CrudeValue = "2";
                    Set(form, "txtPassword", "pw1");
                    form.BeginInvoke((MethodInvoker)(() => Click(form, "cmdSave")));
                });
                // The save confirmation is the only prompt, so no validation message was raised.
                Assert.Equal(new[] { "Do you want to save the record?" }, messages);
                Grid grid = Find<Grid>(list, "grid1");
                Assert.Equal(3, grid.Rows);
                Assert.Equal("ram Ram Thapa Clerk", Row(grid, "ram", 2, 3, 5));
            }

            // An empty password is refused, which shows pw1 was stored for the new user.
            Assert.Equal("Invalid user name or password.", Login("ram", ""));
            Assert.Null(Login("ram", "pw1"));
            Assert.Equal("Clerk Ram Thapa Staff False", GlobalResources.Role_Name + " " + GlobalResources.UserFullName + " " +
                GlobalResources.User_Group + " " + GlobalResources.IsAdministrator);
            // The rights lookup is given lowercase names. Only View was ticked on Reports, and
            // Clerk was given no Device Management right.
            Assert.True(UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "reports", "isview"));
            Assert.False(UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "reports", "isnew"));
            Assert.False(UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "device_management", "isview"));
        }

        [Fact]
        public void A_user_without_a_name_or_with_a_taken_one_is_refused_by_the_form_and_a_user_edited_under_its_own_is_saved()
        {
            using (frmUserList list = new frmUserList())
            {
                list.Show();
                // An empty name and the name of the existing Admin are each refused.
                foreach (string name in new[] { "", "Admin" })
                {
                    List<string> messages = Run(() => Click(list, "cmdNew"), form =>
                    {
                        Set(form, "txtUserName", name);
                        Set(form, "txtUserGroup", "Staff");
                        Find<CrudeComboBox>(form, "cboRole").CrudeValue = "1";
                        // A refused dialog stays open, so Close is queued with the save. Run then
                        // does not have to wait for its timeout.
                        form.BeginInvoke((MethodInvoker)(() => { Click(form, "cmdSave"); form.Close(); }));
                    });
                    // An empty name gives "UserName " with its trailing space. A taken name gives
                    // the language resource's not-unique text filled with the field and value.
                    Assert.Equal(new[] { name == "" ? "UserName " : string.Format(ElvaRio.WinForms.Globals.LangResource.Error["invalid_not_unique"], "User Name", "Admin") }, messages);
                }
                // Neither refused user was written; only Admin is in UserMaster.
                Assert.Equal(1, Select("SELECT * FROM UserMaster").Rows.Count);

                // The list's first row, Admin, edited with its name kept.
                Assert.Equal(new[] { "Do you want to save the record?" }, Run(() => Click(list, "cmdEdit"), form =>
                {
                    Set(form, "txtFullName", "Owner");
                    form.BeginInvoke((MethodInvoker)(() => Click(form, "cmdSave")));
                }));
                // The name is kept and the full name replaced, so the uniqueness check does not
                // reject a user's own name on edit.
                Assert.Equal(new object[] { "Admin", "Owner" }, Select("SELECT UserName, FullName FROM UserMaster").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void A_changed_password_needs_the_old_one_and_its_confirmation_then_replaces_it()
        {
            // Admin is logged in first, and the change below then holds for Admin's login.
            Assert.Null(Login("Admin", ""));
            using (Attendance.Settings.frmChangedPassword form = new Attendance.Settings.frmChangedPassword())
            {
                form.Show();
                // The first save fails on the old password. The second uses the correct empty old
                // password but a mismatched confirmation. The third passes both checks.
                Set(form, "txtOldPassword", "guess");
                Set(form, "txtNewPassword", "n3w");
                Set(form, "txtConfirmPassword", "n3w");
                Assert.Equal(new[] { "The old password is not correct." }, Run(() => Click(form, "cmdSave")));
                Set(form, "txtOldPassword", "");
                Set(form, "txtConfirmPassword", "new");
                Assert.Equal(new[] { "The new password and its confirmation differ." }, Run(() => Click(form, "cmdSave")));
                Set(form, "txtConfirmPassword", "n3w");
                Assert.Equal(new[] { "Do you want to save the record?" }, Run(() => Click(form, "cmdSave")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // After the change the old empty password is refused.
            Assert.Equal("Invalid user name or password.", Login("Admin", ""));
            Assert.Null(Login("Admin", "n3w"));
        }

        [Fact]
        public void Company_setup_saves_a_new_record_that_the_settings_read_and_edits_it()
        {
            // The backups folder is under _dir, so Dispose removes it.
            string backups = Path.Combine(_dir, "backups");
            // Id 0 opens the form for a new record, and the second use below passes the saved id
            // to edit it.
            using (frmCompanyInfo form = new frmCompanyInfo(0, null))
            {
                form.Show();
                Set(form, "txtOrganizationName", "Fit Club");
                Set(form, "txtMailingAddress", "Box 7");
                Set(form, "txtPanNo", "601234567");
                Set(form, "txtRegistrationKey", "KEY-1");
                // Index 1 picks the fiscal year that the settings later report as the current BS
                // year.
                Find<CrudeComboBox>(form, "cboFiscalYear").SelectedIndex = 1;
                Find<CrudeComboBox>(form, "cboDateFormat").CrudeValue = "True";
                Find<CrudeComboBox>(form, "cboAutoLogon").CrudeValue = "Y";
                Set(form, "txtSmsUrl", "http://127.0.0.1:9/sms");
                Find<CrudeComboBox>(form, "cboAutoBackup").CrudeValue = "True";
                Set(form, "txtBackupLocation", backups);
                Assert.Equal(new[] { "Do you want to save the record?" }, Run(() => Click(form, "cmdSave")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // loadData refreshes DbAppSetting's static values from the database.
            // Device_Auto_Connect was never set and reads false, while the "True" and "Y" combo
            // values read back as true.
            new DbAppSetting().loadData();
            Assert.Equal(new object[] { "Fit Club", "Box 7", "601234567", "KEY-1", true, false, true, "http://127.0.0.1:9/sms", true, backups, NepaliYear() },
                new object[] { DbAppSetting.Org_name, DbAppSetting.mailing_address, DbAppSetting.PAN_NO, DbAppSetting.Reg_key, DbAppSetting.DateFormat_english,
                    DbAppSetting.Device_Auto_Connect, DbAppSetting.IsAuto_logon, DbAppSetting.sms_url, DbAppSetting.is_AutoBackup, DbAppSetting.Backup_location,
                    DbAppSetting.Current_fiscal_year });

            // Organization_id is read from the settings loaded above.
            using (frmCompanyInfo form = new frmCompanyInfo(Convert.ToInt32(DbAppSetting.Organization_id), null))
            {
                // The record is loaded when the form is first shown.
                form.Show();
                // The stored flags show as "Yes"/"No" in the combos, and auto logon keeps its "Y"
                // value.
                Assert.Equal("Fit Club Yes No Y", Find<Control>(form, "txtOrganizationName").Text + " " + Find<Control>(form, "cboDateFormat").Text + " " +
                    Find<Control>(form, "cboDeviceAutoConnect").Text + " " + Find<CrudeComboBox>(form, "cboAutoLogon").CrudeValue);
                Set(form, "txtOrganizationName", "Fit Club Pokhara");
                Find<CrudeComboBox>(form, "cboDateFormat").CrudeValue = "False";
                // The messages are not checked here; only the saved values below are.
                Run(() => Click(form, "cmdSave"));
            }
            new DbAppSetting().loadData();
            Assert.Equal("Fit Club Pokhara False", DbAppSetting.Org_name + " " + DbAppSetting.DateFormat_english);
            // A single organization row shows that the edit updated the record instead of adding
            // one.
            Assert.Equal(1, Select("SELECT * FROM acc_organization_setup").Rows.Count);
        }

        static string NepaliYear()
        {
            // This is today's BS year, the name expected for the fiscal year the database starts
            // with.
            return ElvaRio.NepaliDate.NepaliDate.Today.Year.ToString();
        }

        [Fact]
        public void A_fiscal_year_added_in_the_listing_becomes_the_current_one_and_the_fiscal_year_combo_lists_it()
        {
            using (frmFiscalYearListing list = new frmFiscalYearListing())
            {
                list.Show();
                Run(() => Click(list, "cmdNew"), form =>
                {
                    Set(form, "txtName", "2081/82");
                    // The pickers take BS text, while the table stores AD dates, as asserted
                    // below.
                    Find<CrudeNepaliDatePicker>(form, "dtpFromNp").CrudeValue = "2081/04/01";
                    Find<CrudeNepaliDatePicker>(form, "dtpToNp").CrudeValue = "2082/03/31";
                    Find<CrudeComboBox>(form, "cboCurrent").CrudeValue = "Y";
                    form.BeginInvoke((MethodInvoker)(() => Click(form, "cmdSave")));
                });
                Grid grid = Find<Grid>(list, "grid1");
                // Three rows: the header, the starting fiscal year, and the one just added.
                Assert.Equal(3, grid.Rows);
                // Column 3 shows the BS start and column 5 its AD day; 2081/04/01 is 2024-07-16.
                Assert.Equal("2081/82 2081/04/01 2024-07-16", Row(grid, "2081/82", 2, 3, 5));
            }
            // Ordering by FISCAL_ID puts the starting year first. Saving the new year as current
            // has set the older one to "N".
            DataTable years = Select("SELECT name, date_from, date_to, is_current FROM acc_fiscal_year ORDER BY FISCAL_ID");
            Assert.Equal("N", years.Rows[0]["is_current"]);
            DataRow added = years.Rows[1];
            // 2082/03/31 is stored as 2025-07-15.
            Assert.Equal("2081/82 2024-07-16 2025-07-15 Y", added["name"] + " " + Convert.ToDateTime(added["date_from"]).ToString("yyyy-MM-dd") + " " +
                Convert.ToDateTime(added["date_to"]).ToString("yyyy-MM-dd") + " " + added["is_current"]);

            // LoadData fills any ComboBox, returns true here, and lists both years in id order.
            ComboBox combo = new ComboBox();
            Assert.True(FiscalYearLoader.LoadData(combo));
            Assert.Equal(new[] { NepaliYear(), "2081/82" }, combo.Items.Cast<object>().Select(i => i.ToString()).ToArray());
        }

        [Fact]
        public void A_backup_is_written_to_the_chosen_folder_and_restoring_it_brings_back_a_deleted_row()
        {
            string backups = Path.Combine(_dir, "backups");
            using (FrmBackup form = new FrmBackup())
            {
                form.Show();
                Set(form, "txtBackupFolder", backups);
                // The backup reports a single message, which holds the written file's full path.
                string message = Run(() => Click(form, "cmdBackup")).Single();
                // Single also checks that exactly one file matching backup_*.db was written.
                string file = Directory.GetFiles(backups, "backup_*.db").Single();
                Assert.Equal("Backup completed successfully: " + file, message);

                // ExecuteNonQuery returns the affected row count, so 1 means the database's one
                // Device row is gone.
                Assert.Equal(1, GlobalResources.Connection.ExecuteNonQuery("DELETE FROM Device"));
                Set(form, "txtRestoreFile", file);
                // Restore asks first; Run answers Yes and then collects the success message.
                Assert.Equal(new[] { "The data now in use is replaced by the backup. Do you want to restore it?", "Restore completed successfully." },
                    Run(() => Click(form, "cmdRestore")));
            }
            // The deleted row is back, read from the restored data.
            Assert.Equal("Attendance", Select("SELECT name FROM Device").Rows[0][0]);
        }
    }
}
