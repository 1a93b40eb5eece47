using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Attendance.BLL;
using BusinessLayer;
using BusinessLayer.DeviceManagement;
using ElvaRio.Data.OleDb;
using Xunit;

namespace Attendance.Tests.Device
{
    /// <summary>
    /// CDevice against the terminal stand-in and the database stand-in, set up as the program's
    /// start does; each test gets its own database (in a temp dir) and writes the terminal file afresh.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        const string Ip = "127.0.0.1";
        /// <summary>
        /// Key 5 matches the CommKey option line in Terminal.
        /// </summary>
        const int Port = 4370, Key = 5;
        /// <summary>
        /// The first test's counts follow from these lines: one user with a nonzero privilege (Ann,
        /// 14), two users, two finger lines, three log lines, one password (Bob's 42) and one face
        /// line, giving 1,2,2,3,1,1.
        /// </summary>
        static readonly string[] Terminal =
        {
            "option\t~SerialNumber\tSN-0042", "option\t~ProductCode\tPC-7", "option\t~ZKFPVersion\t10", "option\tCommKey\t5",
            "user\t1\tAnn\t\t111\t14\t1", "user\t2\tBob\t42\t\t0\t1",
            "finger\t1\t0\tTPLANN", "finger\t2\t6\tTPLBOB", "face\t2\t50\t7\tFACEBOB",
            "log\t1\t1\t0\t2024-01-05 08:00:00\t0", "log\t2\t1\t0\t2024-01-05 08:05:00\t0", "log\t1\t2\t1\t2024-01-05 17:00:00\t0",
        };

        /// <summary>
        /// A new name for each instance, so each test's database is created in an empty directory.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-device-" + Guid.NewGuid().ToString("N"));
        // The stand-in's TerminalFile setting (test App.config): a file beside the test assembly.
        readonly string _terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["TerminalFile"]);

        public DeviceTests()
        {
            Directory.CreateDirectory(_dir);
            // Rewritten for every test because tests append to it or replace it; it lives beside
            // the assembly, outside _dir, so Dispose leaves it in place.
            File.WriteAllLines(_terminal, Terminal);
            NewDatabase(_dir);
        }

        /// <summary>A fresh database file in dir, opened and built as the program's start does.</summary>
        internal static void NewDatabase(string dir)
        {
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "myDB.mdb");
            // These are process-wide statics: every later Select and CDevice call goes through
            // GlobalResources.Connection, so the database belongs to whichever test called this
            // last.
            GlobalResources.ConnectionString = cs;
            GlobalResources.Connection = new OleDbDBConnection(cs);
            ElvaRio.WinForms.Globals.DbStrcuture = new OleDbStructure(new OleDbKeywords(), cs);
            new ChangeDBStructure().UpdateStructure();
        }

        public void Dispose()
        {
            // The recursive delete removes the database file with the directory; the terminal file
            // is overwritten by the next constructor instead.
            Directory.Delete(_dir, true);
        }

        static DataTable Select(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql);
        }

        internal static CDevice Connected()
        {
            CDevice device = new CDevice();
            // Asserting here makes a failed connect show up at once rather than at a later device
            // call.
            Assert.True(device.ConnectDevice(Ip, Port, Key, true, ""));
            return device;
        }

        static int[] Counts(CDevice device)
        {
            int admins = 0, users = 0, fingers = 0, records = 0, passwords = 0, oplogs = 0, faces = 0;
            // sta_GetCapacityInfo gives 1 on success and fills the refs; oplogs is read but left
            // out of the six returned, whose order the tests' expected arrays follow.
            Assert.Equal(1, device.sta_GetCapacityInfo(ref admins, ref users, ref fingers, ref records, ref passwords, ref oplogs, ref faces));
            return new[] { admins, users, fingers, records, passwords, faces };
        }

        string[] Lines(string kind)
        {
            // Trailing tabs are trimmed so lines ending in empty fields compare equal to the
            // Terminal form.
            return File.ReadAllLines(_terminal).Where(l => l.StartsWith(kind + "\t")).Select(l => l.TrimEnd('\t')).ToArray();
        }

        /// <summary>Runs action, closing each message box it shows; gives how many it showed.</summary>
        internal static int Dismissing(Action action)
        {
            int shown = 0;
            // A Forms timer ticks on this thread only while a message loop runs, which includes
            // the loop of a modal box shown inside action, so each tick can find and close that
            // box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    shown++;
                    // Closing ends the box's modal loop, letting action go on.
                    form.Close();
                }
            };
            timer.Start();
            // The timer is disposed in finally so it stops ticking after the action, even when the
            // action throws.
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        [Fact]
        public void Connect_with_the_comm_key_reads_serial_number_product_and_counts()
        {
            CDevice device = Connected();
            Assert.True(device.GetConnectState());
            Assert.Equal("SN-0042", device.Device_serial_number);
            Assert.Equal("10", device.ZKFinger_Version);
            Assert.Equal("PC-7", device.getDeviceInfo());
            // admins, users, fingers, records, passwords, faces
            Assert.Equal(new[] { 1, 2, 2, 3, 1, 1 }, Counts(device));
            device.Disconnect_Device();
        }

        [Fact]
        public void Connecting_to_another_address_fails_with_the_SDK_error()
        {
            CDevice device = new CDevice();
            Assert.False(device.ConnectDevice("192.168.1.201", Port, Key, true, ""));
            Assert.False(device.GetConnectState());
            Assert.Equal("Couldn't connect to device.", device.GetLastError());
            Assert.Equal("", device.Device_serial_number);
        }

        [Theory]
        [InlineData("10")]  // SSR_GetGeneralLogData
        [InlineData("")]    // GetGeneralLogDataStr
        public void Download_new_logs_then_all_logs_into_tblAttendanceLog_without_duplicates(string fpVersion)
        {
            // Only the ZKFPVersion option changes to the case's value, which per the InlineData
            // notes picks the SDK read used.
            File.WriteAllLines(_terminal, Terminal.Select(l => l.StartsWith("option\t~ZKFPVersion") ? "option\t~ZKFPVersion\t" + fpVersion : l));
            CDevice device = Connected();
            // The 7 is stored as each row's DeviceId, as the last-row check shows; this first pass
            // stores all three Terminal logs.
            Assert.True(device.DownloadInLogTable_New(Ip, 1, 7, Port, null));
            Assert.Equal(3, Select("SELECT * FROM tblAttendanceLog").Rows.Count);

            // After one log is appended, the new-only download stores just that one
            // (DownloadRecord 1), and a third run with nothing new returns false.
            File.AppendAllText(_terminal, "log\t2\t1\t1\t2024-01-05 17:30:00\t0\n");
            device = Connected();
            Assert.True(device.DownloadInLogTable_New(Ip, 1, 7, Port, null));
            Assert.Equal(1, device.DownloadRecord);
            device = Connected();
            Assert.False(device.DownloadInLogTable_New(Ip, 1, 7, Port, null));

            device = Connected();
            // The full download reads all four logs again, yet DownloadRecord is 0 and the table
            // keeps 4 rows, so logs already stored are not added twice.
            Assert.True(device.DownloadInLogTable(Ip, 1, 7, Port, null));
            Assert.Equal(0, device.DownloadRecord);
            DataTable logs = Select("SELECT DeviceId, EnrollNo, EnrollTime, EnrollDate_bs, VerifyMode, InoutMode FROM tblAttendanceLog ORDER BY EnrollTime");
            Assert.Equal(4, logs.Rows.Count);
            DataRow last = logs.Rows[3];
            // The appended line maps to EnrollNo 2, VerifyMode 1 and InoutMode 1; EnrollTime is
            // formatted here because the column comes back as a date.
            Assert.Equal("7|2|2024-01-05 17:30:00|1|1", string.Join("|", last["DeviceId"], last["EnrollNo"],
                Convert.ToDateTime(last["EnrollTime"]).ToString("yyyy-MM-dd HH:mm:ss"), last["VerifyMode"], last["InoutMode"]));
            Assert.NotEqual("", last["EnrollDate_bs"].ToString());
        }

        [Fact]
        public void Backup_saves_device_users_and_templates_and_restore_puts_them_back_on_the_terminal()
        {
            CDevice device = Connected();
            // Backup shows exactly one message box; the rows then mirror the two user lines (empty
            // fields join as empty) plus one row per finger or face template, with face_length 7
            // only for the face.
            Assert.Equal(1, Dismissing(() => Assert.True(device.DeviceDataBackup("1", Ip, 1, Port))));
            DataTable members = Select("SELECT EnrollNo, member_name, pwd, CardNo, Privilege_id FROM member ORDER BY EnrollNo");
            Assert.Equal(new[] { "1|Ann||111|14", "2|Bob|42||0" },
                members.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            DataTable enrolled = Select("SELECT EnrollNo, UserType, FingerIndex, FingerTemplete, face_length FROM tblDeviceEnrollUsers ORDER BY EnrollNo, FingerIndex");
            Assert.Equal(new[] { "1|Finger|0|TPLANN|0", "2|Finger|6|TPLBOB|0", "2|Face|50|FACEBOB|7" },
                enrolled.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());

            // Keeping only the option lines leaves the terminal with no users, templates or logs,
            // so everything found afterwards came from the restore.
            File.WriteAllLines(_terminal, Terminal.Where(l => l.StartsWith("option")));
            device = Connected();
            // The restore writes its progress into txtResult, and the sync message is read back
            // from it.
            device.txtResult = new RichTextBox();
            Assert.True(device.DeviceDataRestore("1", Ip, 1, Port, Clear_Type.upload_finger));
            Assert.Contains("ALL User Information Sync Success!(127.0.0.1)", device.txtResult.Text);
            Assert.Equal(new[] { "user\t1\tAnn\t\t111\t14\t1", "user\t2\tBob\t42\t\t0\t1" }, Lines("user"));
            Assert.Equal(new[] { "finger\t1\t0\tTPLANN", "finger\t2\t6\tTPLBOB" }, Lines("finger"));
            Assert.Equal(new[] { "face\t2\t50\t7\tFACEBOB" }, Lines("face"));
            device.Disconnect_Device();
        }

        [Fact]
        public void Clear_logs_and_administrators()
        {
            CDevice device = Connected();
            // Clearing drops admins and records to zero and leaves the rest: 1,2,2,3,1,1 becomes
            // 0,2,2,0,1,1.
            Assert.True(device.Clear_Att_log());
            Assert.True(device.Clear_Admin_log());
            Assert.Equal(new[] { 0, 2, 2, 0, 1, 1 }, Counts(device));
            Assert.Empty(Lines("log"));
            device.Disconnect_Device();
        }

        [Fact]
        public void A_live_record_raises_TotalServiceAmountChanged_with_the_members_details()
        {
            DateTime expires = DateTime.Today.AddDays(30);
            // EnrollNo 1 matches the live log's enroll number; the renewal expiry is set relative
            // to today, and the expected ExpireDate is built from the same value.
            GlobalResources.Connection.ExecuteNonQuery("INSERT INTO member (member_name, EnrollNo, home_address, join_date_ad, join_date_bs, status) VALUES ('Ann', 1, 'Lalitpur', #2024-01-01#, '2080-09-16', true)");
            GlobalResources.Connection.ExecuteNonQuery("UPDATE Device SET category_id = 1");
            GlobalResources.Connection.ExecuteNonQuery("INSERT INTO member_renew_details (member_id, category_id, date_from_ad, date_to_ad) VALUES (1, 1, #2024-01-01#, #" + expires.ToString("yyyy-MM-dd") + "#)");
            CDevice device = Connected();
            // The test waits on the event's signal, for up to 5 s, instead of assuming it has
            // fired before the next line.
            ManualResetEvent raised = new ManualResetEvent(false);
            device.TotalServiceAmountChanged += delegate { raised.Set(); };

            // Appending while connected produces the live record; its verify field 2 becomes
            // VerifyMethod, and its time shows unpadded as 2024-2-3 9:4:5.
            File.AppendAllText(_terminal, "log\t1\t2\t0\t2024-02-03 09:04:05\t0\n");
            Assert.True(raised.WaitOne(5000), "no live record");
            device.Disconnect_Device();
            load_member_info member = device.member;
            Assert.Equal("1|Ann|Lalitpur|2080-09-16|01-Jan-2024|2|2024-2-3 9:4:5|Fitness|" + expires.ToString("dd-MMM-yyyy"),
                string.Join("|", member.EnrollNo, member.member_Name, member.address, member.join_date_bs, member.join_date_ad,
                    member.VerifyMethod, member.enRolldateTime, member.Access, member.ExpireDate));
        }
    }
}
