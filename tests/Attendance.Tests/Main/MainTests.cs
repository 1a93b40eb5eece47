using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Tests.Device;
using FlexCell;
using Xunit;
using App = Attendance;

namespace Attendance.Tests.Main
{
    /// <summary>
    /// The start (Program.Main) and the main window on the database, terminal and message stand-ins.
    /// Forms run on the runner's thread; modal dialogs are answered by a timer on it. The start chain and
    /// the reminders run FrmMain's first activation in its own loop (Application.Run), as the program does, so the
    /// licence check's ExitThread ends only that loop; the other tests open FrmMain behind the check, its first
    /// activation taken as done.
    /// </summary>
    public class MainTests : IDisposable
    {
        const int SmsPort = 18025;

        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-main-" + Guid.NewGuid().ToString("N"));
        readonly string _terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["TerminalFile"]);

        public MainTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllLines(_terminal, new[] { "option\t~SerialNumber\tSN-1", "option\t~ZKFPVersion\t10",
                "user\t1\tAnn\t\t111\t0\t1", "log\t1\t1\t0\t2024-01-05 08:00:00\t0", "log\t1\t1\t1\t2024-01-05 17:00:00\t0" });
            GlobalResources.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(_dir, "myDB.mdb");
            // The language files the program ships (Lang.Setting names language/EN.ini), read from the
            // current directory as at the start.
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            ElvaRio.Core.Globals.Initialize();
            Directory.SetCurrentDirectory(cwd);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static void Sql(string sql)
        {
            Assert.True(GlobalResources.Connection.ExecuteNonQuery(sql) > 0, sql);
        }

        static object Call(FrmMain main, string handler, params object[] args)
        {
            MethodInfo method = typeof(FrmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            return method.Invoke(main, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        static T Field<T>(FrmMain main, string name)
        {
            return (T)typeof(FrmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
        }

        /// <summary>Runs action while a timer hands each modal form that opens to answer (which closes it), topmost first; gives the forms seen.</summary>
        internal static List<Form> Answering(Action action, Action<Form> answer)
        {
            List<Form> seen = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).Reverse().ToArray())
                {
                    seen.Add(form);
                    answer(form);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        /// <summary>The start's database, registry key, clock and settings, and an administrator logged in: the main window as Program.Main runs it.</summary>
        FrmMain LoggedIn()
        {
            DeviceTests.NewDatabase(_dir);
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\International").Close();
            GlobalResources.GetServerDateTime = new GetServerDateTime();
            GlobalResources.GetServerDateTime.GetDateTime();
            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
            GlobalResources.IsAdministrator = true;
            GlobalResources.Role_Name = "Administrator";
            return new FrmMain();
        }

        /// <summary>The main window shown behind the licence check (its first activation taken as done), with its device list loaded.</summary>
        FrmMain Opened()
        {
            FrmMain main = LoggedIn();
            typeof(FrmMain).GetField("isFirst", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, false);
            main.Show();
            Call(main, "refreshDeviceListToolStripMenuItem_Click");
            return main;
        }

        /// <summary>
        /// The first device row (name|address|status) once the first activation's background load has filled it (it fills
        /// through the UI thread, so this pumps it): as a user sees the list before answering the licence check.
        /// </summary>
        static string DeviceRow(FrmMain main)
        {
            Grid grid = Field<Grid>(main, "gridDevice");
            for (int i = 0; i < 50 && (grid.Rows < 2 || grid.Cell(1, 7).Text.Length == 0); i++) { Thread.Sleep(100); Application.DoEvents(); }
            return grid.Rows < 2 ? null : grid.Cell(1, 2).Text + "|" + grid.Cell(1, 3).Text + "|" + grid.Cell(1, 7).Text;
        }

        [Fact]
        public void Start_on_a_fresh_database_logs_Admin_in_and_opens_the_main_window_with_its_devices_then_the_licence_check()
        {
            FrmMain main = null;
            string deviceRow = null;
            List<Form> seen = Answering(() =>
                typeof(FrmMain).Assembly.GetType("Attendance.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
                form =>
                {
                    if (form is frmLogin)
                    {
                        // Admin has no password on a fresh database.
                        form.Controls.Find("txtUserName", true)[0].Text = "Admin";
                        form.AcceptButton.PerformClick();
                        return;
                    }
                    main = Application.OpenForms.OfType<FrmMain>().Single();
                    deviceRow = DeviceRow(main);
                    // No organisation yet, so the licence check asks for the company details; cancelled, it ends the program.
                    form.Close();
                });
            Assert.Equal("Attendance|127.0.0.1|Disconnected", deviceRow);
            Assert.Equal("Admin", GlobalResources.LoginUserName);
            Assert.True(main.IsDisposed || !main.Visible);
            Assert.Contains(seen, f => f is App.Forms.Settings.frmCompanyInfo);
        }

        [Theory]
        [InlineData("departmentToolStripMenuItem", typeof(App.Forms.Master.frmEducationList))]
        [InlineData("MnuMemberList", typeof(App.Forms.Employee.frmEmployeeList))]
        [InlineData("memberRenewToolStripMenuItem", typeof(App.Forms.Employee.frmEmployeeRenewList))]
        [InlineData("addEditDeviceToolStripMenuItem", typeof(App.Forms.Master.frmDeviceList))]
        [InlineData("deviceListToolStripMenuItem", typeof(frmTest))]
        [InlineData("MnuTimezoneCreate", typeof(App.DoorManager.frmTimezoneDetails))]
        [InlineData("machineAttendanceLogToolStripMenuItem", typeof(App.Reports.forms.frmRawLogReport))]
        [InlineData("sMSLogReportToolStripMenuItem", typeof(App.Forms.Employee.sms.frmSmsLogReport))]
        [InlineData("MnuUser", typeof(App.Forms.Security.frmUserList))]
        [InlineData("MnuFiscalYearList", typeof(App.Forms.Security.frmFiscalYearListing))]
        [InlineData("backupRestoreToolStripMenuItem", typeof(FrmBackup))]
        public void A_menu_of_each_group_opens_its_form(string menu, Type form)
        {
            FrmMain main = Opened();
            List<Form> seen = Answering(() => Field<ToolStripMenuItem>(main, menu).PerformClick(), f => f.Close());
            main.Dispose();
            Assert.IsType(form, seen.First());
        }

        [Fact]
        public void Connect_download_logs_and_upload_a_member_from_the_device_menus()
        {
            FrmMain main = Opened();
            Grid grid = Field<Grid>(main, "gridDevice");
            Answering(() => Call(main, "MnuConnect_Click"), f => f.Close());
            Assert.Equal("Connected|SN-1|1|2", string.Join("|", grid.Cell(1, 7).Text, grid.Cell(1, 8).Text, grid.Cell(1, 11).Text, grid.Cell(1, 13).Text));

            // Each device job connects anew.
            Call(main, "MnuDisconnect_Click");
            Assert.Single(Answering(() => Call(main, "btnDownLoad_Click"), f => f.Close()));
            Assert.Equal(2, GlobalResources.Connection.ExecuteDataTable("SELECT * FROM tblAttendanceLog WHERE EnrollNo = 1").Rows.Count);

            Sql("INSERT INTO member (member_name, EnrollNo, pwd, CardNo, Privilege_id, Enabled, status) VALUES ('Bob', 2, '42', '222', 0, true, true)");
            Call(main, "MnuDisconnect_Click");
            List<Form> seen = Answering(() => Call(main, "MnuUserName_Click"), f =>
            {
                if (f is App.Forms.Employee.Search.frmEmployeeListSelectFilter)
                {
                    ((App.Forms.Employee.Search.frmEmployeeListSelectFilter)f)._member_ids = "1";
                    f.DialogResult = DialogResult.OK;
                }
                else
                    f.Close();
            });
            main.Dispose();
            Assert.Equal(2, seen.Count);
            Assert.Contains("user\t2\tBob\t42\t222\t0\t1", File.ReadAllLines(_terminal));
        }

        [Fact]
        public void With_both_expiry_notices_on_the_first_activation_sends_each_member_one_SMS_and_one_email_and_not_twice_a_day()
        {
            FrmMain main = LoggedIn();
            Sql("INSERT INTO acc_organization_setup (organization_name, sms_url, sms_token_key, sms_client_code, sms_days_parms, expire_sms_notify, expire_email) VALUES ('Gym', 'http://127.0.0.1:" + SmsPort + "/', 'tok', 'Gym', '3,7', true, true)");
            Sql("INSERT INTO member (member_name, EnrollNo, mobile_no, email, status) VALUES ('Ram', 12, '9800000001', 'ram@example.com', true)");
            Sql("INSERT INTO member (member_name, EnrollNo, mobile_no, email, status) VALUES ('Sita', 13, '9800000002', 'sita@example.com', true)");
            Sql("INSERT INTO member_renew_details (member_id, category_id, date_from_ad, date_to_ad) VALUES (1, 1, #2024-01-01#, #" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + "#)");
            Sql("INSERT INTO member_renew_details (member_id, category_id, date_from_ad, date_to_ad) VALUES (2, 1, #2024-01-01#, #" + DateTime.Today.AddDays(7).ToString("yyyy-MM-dd") + "#)");
            GlobalResources.DbAppSetting.loadData();
            // The stand-in runs as its own process, as at the start (System.Web in this one would take over its configuration).
            string log = Path.Combine(_dir, "messages.log");
            Process server = Process.Start("mono", string.Join(" ", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MessageServer.exe"),
                SmsPort, ConfigurationManager.AppSettings["SmtpPort"], log));
            Func<string[]> received = () => File.Exists(log)
                ? File.ReadAllText(log).Split(new[] { "=== " }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            try
            {
                Thread.Sleep(1000);
                // Run as Program.Main runs it: the first activation loads the device list, runs the licence check (each of its
                // dialogs closed once the list has loaded; with no key and no trial it ends this loop) and starts one reminder
                // thread per notice.
                List<Form> seen = Answering(() => Application.Run(main), f => { DeviceRow(main); f.Close(); });
                Assert.Contains(seen, f => f is App.Forms.Settings.frmCompanyInfo);
                for (int i = 0; i < 100 && GlobalResources.Connection.ExecuteDataTable("SELECT * FROM member_sms_log").Rows.Count < 4; i++)
                    Thread.Sleep(100);
                Assert.Equal(4, GlobalResources.Connection.ExecuteDataTable("SELECT * FROM member_sms_log").Rows.Count);
                foreach (message_type type in new[] { message_type.sms, message_type.email })
                    Call(main, "smsAutoSend", new sms_email_type { Message_type = type, is_Auto_Message = true });
                Thread.Sleep(1000);
            }
            finally
            {
                server.Kill();
                main.Dispose();
            }
            Assert.Equal(4, received().Length);
            Assert.Contains(received(), m => m.StartsWith("SMS POST") && m.Contains("to=9800000001") && m.Contains("text=Dear Ram[12] Your Fitness Service within 3"));
            Assert.Contains(received(), m => m.StartsWith("SMS POST") && m.Contains("to=9800000002") && m.Contains("text=Dear Sita[13] Your Fitness Service within 7"));
            Assert.Contains(received(), m => m.StartsWith("MAIL") && m.Contains("RCPT TO:<ram@example.com>"));
            Assert.Contains(received(), m => m.StartsWith("MAIL") && m.Contains("RCPT TO:<sita@example.com>"));
            Assert.Equal(4, GlobalResources.Connection.ExecuteDataTable("SELECT * FROM member_sms_log").Rows.Count);
        }

        [Fact]
        public void Toolbar_Log_Off_and_Exit_do_what_the_Home_menu_items_do()
        {
            FrmMain main = Opened();
            // Answered No: Home > Log Off asks once; Home > Exit asks only as the window closes, and No keeps it open.
            Assert.Equal(new[] { "Do you want to log off ?" }, Forms.FormsTests.Answering(() => Field<ToolStripMenuItem>(main, "toolStripMenuItem35").PerformClick(), "No"));
            Assert.Equal(new[] { "Do you want to close the Attendance application..." }, Forms.FormsTests.Answering(() => Field<ToolStripMenuItem>(main, "toolStripMenuItem37").PerformClick(), "No"));
            Assert.True(main.Visible);
            main.Dispose();
        }

        [Fact]
        public void A_second_USB_import_of_the_same_file_reports_no_new_records()
        {
            FrmMain main = Opened();
            string file = Path.Combine(_dir, "1_attlog.dat");
            File.WriteAllLines(file, new[] { "5\t2024-02-01 08:00:00\t0\t1\t1", "6\t2024-02-01 09:00:00\t0\t1\t1", "7\tnot a time\t0\t1\t1" });
            Func<string> import = () => Forms.FormsTests.Answering(() => Field<ToolStripMenuItem>(main, "importAttendanceFromUSBToolStripMenuItem").PerformClick(), file).Last();
            Assert.StartsWith("2 new records", import());
            Assert.StartsWith("0 new records", import());
            main.Dispose();
        }
    }
}
