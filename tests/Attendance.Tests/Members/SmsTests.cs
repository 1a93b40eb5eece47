/*
 * Starts the message server as its own mono process on a free loopback port, points the static SMS
 * settings at it, then shows the custom SMS form modally over a FrmMain owner. A timer on the test
 * thread works in two steps: it checks the members, types a message and posts the send click, then
 * closes the message box the send opens and the form. The test then reads the server's log file
 * and the member_sms_log table.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Tests.Device;
using Xunit;

namespace Attendance.Tests.Members
{
    /// <summary>
    /// The custom SMS form, owned by the main window whose gateway call it uses, against the SMS
    /// gateway stand-in (stubs/MessageServer) on 127.0.0.1.
    /// </summary>
    public class SmsTests : IDisposable
    {
        /// <summary>
        /// A unique folder for each instance, so every test gets its own database, which Dispose
        /// deletes whole.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-sms-" + Guid.NewGuid().ToString("N"));
        readonly Process _gateway;
        readonly string _log;

        public SmsTests()
        {
            Directory.CreateDirectory(_dir);
            DeviceTests.NewDatabase(_dir);
            GlobalResources.Role_Name = "Administrator";
            GlobalResources.IsAdministrator = true;
            // Only the first member has a mobile number; the second, with an empty one, must be
            // passed over by the send.
            GlobalResources.Connection.ExecuteNonQuery("INSERT INTO member (EnrollNo, member_name, mobile_no, status) VALUES (1, 'Ram', '9800000001', True)");
            GlobalResources.Connection.ExecuteNonQuery("INSERT INTO member (EnrollNo, member_name, mobile_no, status) VALUES (2, 'Hari', '', True)");

            // Binding to port 0 lets the system choose a free port; the listener is stopped so the
            // server can bind it, and port + 1 is handed over as the server's second port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _log = Path.Combine(_dir, "messages.log");
            string server = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/MessageServer/bin/Debug/net48/MessageServer.exe"));
            _gateway = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} \"{3}\"", server, port, port + 1, _log))
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, so no request is sent before it
            // listens.
            _gateway.StandardOutput.ReadLine();   // "listening on 127.0.0.1: ..."
            // Static settings, read by the send through the main window's gateway call.
            DbAppSetting.sms_url = "http://127.0.0.1:" + port + "/";
            DbAppSetting.sms_client_code = "Gym";
            DbAppSetting.sms_token_key = "token-1";
        }

        public void Dispose()
        {
            _gateway.Kill();
            _gateway.Dispose();
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void A_custom_SMS_goes_to_the_gateway_for_each_checked_member_with_a_mobile_number_and_is_logged()
        {
            FrmMain main = new FrmMain();
            var sms = new Attendance.Forms.Employee.sms.frmEmployeeListSelectFilter(false);
            FlexCell.Grid grid = (FlexCell.Grid)sms.Controls.Find("grid1", true).Single();
            int step = 0;
            // step counts the stages done; the final assertion checks that both ran before the
            // form closed.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Waits for the header row plus two member rows, with the second row's third cell
                // filled, so the checks are not undone by the grid's load.
                if (step == 0 && grid.Rows == 3 && grid.Cell(2, 3).Text.Length > 0)
                {
                    step++;
                    grid.Cell(1, 1).Text = "1";
                    grid.Cell(2, 1).Text = "1";
                    sms.Controls.Find("txtMessage", true).Single().Text = "Closed on Friday";
                    // Posted rather than clicked, so this tick returns and a later one can close
                    // the message box the send opens.
                    sms.BeginInvoke((MethodInvoker)((Button)sms.Controls.Find("btnSend", true).Single()).PerformClick);
                }
                else if (step == 1 && Application.OpenForms.Cast<Form>().Any(f => f.Modal && f != sms))
                {
                    step++;
                    Application.OpenForms.Cast<Form>().Last(f => f.Modal && f != sms).Close();
                    sms.Close();
                }
            };
            timer.Start();
            try { sms.ShowDialog(main); }
            finally { timer.Dispose(); }

            Assert.Equal(2, step);
            string sent = File.ReadAllText(_log);
            Assert.Contains("from=Gym\r\ntoken=token-1\r\nto=9800000001\r\ntext=Closed on Friday", sent);
            // An empty "to=" line would mean the member without a mobile number was sent to.
            Assert.DoesNotContain("to=\r\n", sent);
            DataTable log = GlobalResources.Connection.ExecuteDataTable("SELECT member_id, mobile_no, sms_message, message_type, date_ad FROM member_sms_log");
            // One log row, for the first member only, with the message, type "custom" and today's
            // date.
            Assert.Equal("1|9800000001|Closed on Friday|custom|" + DateTime.Today, string.Join("|", log.Rows.Cast<DataRow>().Single().ItemArray));
        }
    }
}
