/*
 * Handles the main window's menu actions for reports, backups, device commands and employee lists,
 * and runs the licence check when the form is first activated. Most menu handlers open a modal
 * dialog, some after an administrator check or a Yes/No confirmation. On the first Activated event
 * the form starts loading device data, calls product_Validaton_checker, loads the status bar and
 * starts background threads for automatic SMS or e-mail sending. product_Validaton_checker uses
 * isValidKey to compare the stored key with one generated from organization settings, then reads
 * an expiry date from the rest of the key or trial dates from the registry. It shows the remaining
 * days and may send a notice mail, reopen the company info dialog or end the application, and
 * client_SendCompleted records each successful send in user settings.
 */
using Attendance.BLL;
using ElvaRio.Common;
using ElvaRio.Core;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;
using ExcelExportLib;
using FlexCell;
using Microsoft.Win32;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
namespace Attendance
{
    public partial class FrmMain : Form
    {
        #region DownLoad & Upload
        /// <summary>
        /// Only administrators may download. After a Yes confirmation, the device in the grid's
        /// active row is told to download all user information.
        /// </summary>
        private void downloadUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BLL.GlobalResources.IsAdministrator)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have download rights", MessageBoxButtons.OK);
                return;
            }
            var result = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Download All User Information", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            // The active row of gridDevice selects which device is used, so a device row must be
            // active when the menu item is clicked.
            Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, BusinessLayer.Clear_Type.dwonloadall, "", false);
        }
        private void uploadUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Employee Menu

        private void MnuGenerateReport_Click(object sender, EventArgs e)
        {
            // Opens the report generation dialog modally. The main form stays blocked until it
            // closes.
            Attendance.Forms.Employee.frmGenerateReports dlg = new Forms.Employee.frmGenerateReports();
            dlg.ShowDialog(this);
        }
        #endregion

        #region Reports

        private void dailyAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Reports.Collection.frmDailyCollectionReport dlg = new Reports.Collection.frmDailyCollectionReport();
            dlg.ShowDialog(this);
        }

        #endregion


        #region Backup

        /// <summary>
        /// Shows the backup and restore dialog modally with the main form as owner.
        /// </summary>
        private void backupRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBackup dlg = new FrmBackup();
            dlg.ShowDialog(this);
        }
        #endregion

        #region Refresh Device
        private void inOutAttendanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both constructor flags are passed as false here; the summary dialog opens modally.
            Reports.forms.frmInOutSummaryReport dlg = new Reports.forms.frmInOutSummaryReport(false, false);

            dlg.ShowDialog(this);
        }

        private void machineAttendanceLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the raw machine log report in its normal mode.
            // attendanceAdjustmentToolStripMenuItem_Click reuses the same form in adjustment mode.
            Reports.forms.frmRawLogReport dlg = new Reports.forms.frmRawLogReport();
            dlg.ShowDialog(this);
        }
        /// <summary>
        /// Reloads the device list through the device presenter. Only when that load reports
        /// success and the grid has rows is the status cell in column 7 of row 1 reset to
        /// "Disconnected".
        /// </summary>
        private void refreshDeviceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Present_Device.LoadData())
            {
                if (gridDevice.Rows > 0)
                    gridDevice.Cell(1, 7).Text = "Disconnected";
            }
        }
        #endregion


        #region  Re Created Method
        /// <summary>
        /// Runs its body only on the first activation, because isFirst is cleared at once and later
        /// activations skip it. Each step sits in its own try block, so a failure is logged with
        /// its own prefix and the later steps still run.
        /// </summary>
        private void FrmMain_Activated(object sender, EventArgs e)
        {
            if (isFirst)
            {
                // btnBar stays visible for the whole startup sequence and is hidden again at the
                // end of this block.
                btnBar.Visible = true;
                isFirst = false;
                //**** this block is execute in bacground from data loading from the devices.
                try
                {
                    // The progress bar is turned off before the asynchronous load, so the
                    // background device load shows no progress bar during startup.
                    _Present_Device.ShowProgressBar = false;
                    _Present_Device.LoadDataAsync();
                }
                catch (Exception ex)
                {
                    ElvaRio.Common.Log.LogTrace.WriteErrorLog("formActivate grid init => " + ex.Message);
                }
                try
                {
                    // The licence check runs before the status bar load. It can show dialogs,
                    // reload settings or end the application, so StatusBar_load may see settings
                    // that were just saved.
                    product_Validaton_checker();
                }
                catch (Exception ex)
                {
                    ElvaRio.Common.Log.LogTrace.WriteErrorLog("formActivate Prodcut Checke => " + ex.Message);
                }
                try
                {
                    StatusBar_load();
                    // Each enabled notification type gets its own background thread running
                    // smsAutoSend. IsBackground lets the process exit without waiting for the
                    // thread.
                    if (DbAppSetting.expire_sms_notify)
                    {
                        // A fresh sms_email_type object is passed to each thread, marked as an
                        // automatic message with the SMS type.
                        sms_email_type obj = new sms_email_type();
                        obj.Message_type = message_type.sms;
                        obj.is_Auto_Message = true;

                        System.Threading.Thread t = new System.Threading.Thread(new ParameterizedThreadStart(smsAutoSend));
                        t.IsBackground = true;
                        t.Start(obj);
                    }

                    if (DbAppSetting.expire_email_notify)
                    {
                        // Second, separate object for the e-mail thread, so the two threads never
                        // share the same parameter instance.
                        sms_email_type obj = new sms_email_type();
                        obj.Message_type = message_type.email;
                        obj.is_Auto_Message = true;

                        System.Threading.Thread t = new System.Threading.Thread(new ParameterizedThreadStart(smsAutoSend));
                        t.IsBackground = true;
                        t.Start(obj);
                    }
                }
                catch (Exception ex)
                {
                    ElvaRio.Common.Log.LogTrace.WriteErrorLog("formActivate Data load and status load => " + ex.Message);
                }

                btnBar.Visible = false;
            }
        }

        /// <summary>
        /// Takes one of two paths. A non-empty Reg_key goes through key and expiry-date checks. An
        /// empty key goes through the trial path, which reads dates from the registry. Both paths
        /// can reopen the company info dialog and call this method again. Exceptions thrown here,
        /// for example from Convert.ToDateTime on bad registry text, are logged when the method is
        /// called from FrmMain_Activated.
        /// </summary>
        public void product_Validaton_checker()
        {
            // A non-empty stored key selects the registered path. Whitespace-only counts as empty
            // after Trim.
            if (DbAppSetting.Reg_key.Trim().Length > 0)
            {
                //*** systems key validations..
                if (!isValidKey())
                {
                    // The key does not match the organization data, so the user is sent to the
                    // company info dialog to enter a key.
                    MessageBox.Show("Please purchase the software Registered key from the software vendor. Other Wise this software is not working...", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    Form cForm;
                    // The dialog edits the existing organization record when Organization_id is
                    // set. Otherwise it opens in New mode to create one.
                    if (DbAppSetting.Organization_id.Trim().Length > 0)
                    {
                        Forms.Settings.frmCompanyInfo dlg1 = new Forms.Settings.frmCompanyInfo(Conversion.ToInt32(DbAppSetting.Organization_id), this);
                        dlg1.PrimaryKeyValue = Conversion.ToInt32(DbAppSetting.Organization_id);
                        dlg1.QueryType = ElvaRio.Core.Models.QueryTypes.Edit;
                        dlg1.ShowDialog(this);
                        cForm = dlg1;
                    }
                    else
                    {
                        Forms.Settings.frmCompanyInfo dlg1 = new Forms.Settings.frmCompanyInfo(Conversion.ToInt32(DbAppSetting.Organization_id), this);
                        dlg1.QueryType = ElvaRio.Core.Models.QueryTypes.New;
                        dlg1.ShowDialog(this);
                        cForm = dlg1;
                    }
                    // Settings are reloaded from the database in both outcomes, so isValidKey sees
                    // any key just saved. If the key still fails, the application is ended.
                    if (cForm.DialogResult == DialogResult.OK)
                    {
                        BLL.GlobalResources.DbAppSetting.loadData();
                        if (!isValidKey())
                        {
                            System.Windows.Forms.MessageBox.Show("Some dll file and register key is missing, Please contact your software Vendor..", Application.ProductName,
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // ExitThread ends the message loop of the current thread, but this
                            // method keeps running. The expiry-date code below still executes
                            // before control returns.
                            System.Windows.Forms.Application.ExitThread();
                        }
                    }
                    else
                    {
                        BLL.GlobalResources.DbAppSetting.loadData();
                        // On the cancel path the status bar is also refreshed from the reloaded
                        // settings before the key is checked again.
                        StatusBar_load();
                        if (!isValidKey())
                        {
                            System.Windows.Forms.MessageBox.Show("Some dll file and register key is missing, Please contact your software Vendor..", Application.ProductName,
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            System.Windows.Forms.Application.ExitThread();
                        }

                    }
                }
                //** Register key valid date 
                string Key_Date_Encript_str = "";
                // The key is laid out so that isValidKey compares the first 29 characters.
                // Characters from index 30 onward hold the expiry date text. The character at
                // index 29 is read by neither method.
                string cKey = BLL.DbAppSetting.Reg_key;
                // A trimmed length of at least 30 is needed before Substring(30, ...) can run. A
                // key of exactly 30 characters gives an empty date string.
                if (cKey.Trim().Length > 29)
                {
                    Key_Date_Encript_str = cKey.Substring(30, cKey.Trim().Length - 30);
                    //**** this for backward compatability.
                    try
                    {
                        // The date part is first treated as Base64 of UTF-16 text. If it is not
                        // valid Base64, the exception is swallowed and the raw text is kept, so
                        // both encoded and plain date strings reach TryParse.
                        Key_Date_Encript_str = Encoding.Unicode.GetString(Convert.FromBase64String(Key_Date_Encript_str.Trim()));
                    }
                    catch { }
                }

                bool iConvert = false;
                bool isValidDate = true;
                // Both values start as server time, but TryParse always overwrites validDate. On
                // failure it becomes DateTime.MinValue and iConvert stays false.
                DateTime validDate = BLL.GlobalResources.GetServerDateTime.ServerDateTime;
                DateTime sDate = BLL.GlobalResources.GetServerDateTime.ServerDateTime;
                try
                {
                    // TryParse does not throw on bad text. iConvert records whether a real expiry
                    // date was found, which the expiry test below needs.
                    iConvert = DateTime.TryParse(Key_Date_Encript_str, out validDate);
                }
                catch { }
                // Only the date parts are subtracted, so the time of day does not shift the count.
                // Example: server date day 100 and expiry day 110 give 10 days, shown in green. If
                // parsing failed, MinValue makes the count hugely negative.
                TimeSpan t2 = validDate.Date - sDate.Date;
                lblDemo.Text = "License Remaining : " + t2.Days.ToString() + " Days";
                lblDemo.ForeColor = Color.Green;

                // When 15 or fewer days remain, a notice mail is sent once. Negative counts,
                // including an unparsed date, also fall into this branch.
                if (t2.Days <= 15)
                {
                    // Sql is a shared StringBuilder reused for every query in this method. Length
                    // is reset to 0 before each statement so text from the previous query does not
                    // remain.
                    Sql.Length = 0;
                    Sql.AppendFormat(" SELECT 1 FROM acc_organization_setup where  expire_email_notify = 0 ");
                    DataTable cdt = Globals.Connection.ExecuteDataTable(Sql.ToString());
                    // A row with expire_email_notify = 0 means no notice mail has gone out yet.
                    // Without such a row, no mail is built.
                    if (cdt.Rows.Count > 0)
                    {
                        try
                        {
                            MailAddress from = new MailAddress("license.sender@vendor.example", "Att. License Remaining");
                            MailMessage msg = new MailMessage();
                         


                            StringBuilder str = new StringBuilder();
                            str.AppendFormat(" \r" + "\n" +
                                             "                            Company Name : " + BLL.DbAppSetting.Org_name + " <br>\r" + "\n" +
                                             "                            Contact No. :" + BLL.DbAppSetting.Phone + "<br>\r" + "\n" +
                                             "                            Mailing Address : " + BLL.DbAppSetting.mailing_address + "<br>\r" + "\n" +
                                             "                            Address : " + BLL.DbAppSetting.Address + "<br>\r" + "\n" +
                                             "                            Phone No. :" + BLL.DbAppSetting.Phone + "<br>\r" + "\n" +
                                             "                            PAN/VAT No. :" + BLL.DbAppSetting.PAN_NO + "<br>\r" + "\n" +
                                             "                            Serial Number :" + BLL.DbAppSetting.org_registration_no + "<br>\r" + "\n" +
                                             "                            org. registration_key :" + BLL.DbAppSetting.org_registration_key + "<br>\r" + "\n" +
                                             "                            software_operator :" + BLL.DbAppSetting.software_operator + "<br>\r" + "\n" +
                                             "                            supplier_name :" + BLL.DbAppSetting.supplier_name + "<br>\r" + "\n" +
                                             "                            supplier_address :" + BLL.DbAppSetting.supplier_address + "<br>\r" + "\n" +
                                             "                            supplier_email :" + BLL.DbAppSetting.supplier_email + "<br>\r" + "\n" +
                                             "                            supplier_phone :" + BLL.DbAppSetting.supplier_phone + "<br>\r" + "\n" +
                                             "                            supplier_officer :" + BLL.DbAppSetting.supplier_officer + "<br>\r" + "\n" +
                                             "                        BASIC ATTENDANCE Software<br>\r" + "\n" +
                                             "                        Developer BY: Mr.John Doe ");
                            msg.From = from;
                            msg.To.Add("developer@vendor.example");
                            msg.To.Add("support@vendor.example");
                            // The subject carries the organization name and the day count. In this
                            // mail the day count appears only in the subject.
                            msg.Subject = BLL.DbAppSetting.Org_name + " => License Remaining : " + t2.Days.ToString() + " Days"; ;
                            msg.Body = str.ToString();
                            msg.IsBodyHtml = true;

                            // The Host assignment below replaces the host given to the
                            // constructor, so mail goes out through the SmtpHost, SmtpPort and
                            // SmtpEnableSsl settings (by default smtp.gmail.com:587 with SSL).
                            System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient("127.0.0.1");
                            // int.Parse throws on a non-numeric SmtpPort setting, and bool.Parse
                            // throws on a bad SmtpEnableSsl value. The outer catch swallows these,
                            // so the mail is skipped silently but the flag update below still
                            // runs.
                            Client.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "587");
                            Client.Credentials = new System.Net.NetworkCredential("license.sender@vendor.example", "<SMTP_PASSWORD>");
                            Client.Host = ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.gmail.com";
                            Client.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["SmtpEnableSsl"] ?? "true");
                            // The same completion handler is attached to every mail in this file,
                            // so a successful notice mail also sets isRegister in
                            // client_SendCompleted.
                            Client.SendCompleted += new System.Net.Mail.SendCompletedEventHandler(client_SendCompleted);

                            // The message itself is passed as the user state, so
                            // client_SendCompleted can cast e.UserState back to a MailMessage and
                            // read its subject.
                            object UT = msg;
                            try
                            {
                                // SendAsync returns at once and reports through SendCompleted.
                                // Errors thrown while starting the send are caught here or by the
                                // outer catch.
                                Client.SendAsync(msg, UT);
                            }
                            catch (System.Net.Mail.SmtpException)
                            {
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The flag is set to 1 on every row (the update has no WHERE clause),
                        // whether or not the mail went out. This stops the notice from repeating
                        // on later starts.
                        Sql.Length = 0;
                        Sql.AppendFormat(" UPDATE acc_organization_setup SET expire_email_notify = 1 " );
                        int a = Globals.Connection.ExecuteNonQuery(Sql.ToString());

                    }
                }
                else
                {
                    // With more than 15 days left the flag is still set to 1 when a row has it at
                    // 0. No mail is sent.
                    Sql.Length = 0;
                    Sql.AppendFormat(" SELECT 1 FROM acc_organization_setup where expire_email_notify = 0 " );
                    DataTable cdt = Globals.Connection.ExecuteDataTable(Sql.ToString());
                    if (cdt.Rows.Count > 0)
                    {
                        Sql.Length = 0;
                        Sql.AppendFormat(" UPDATE acc_organization_setup SET expire_email_notify = 1 " );
                        int a = Globals.Connection.ExecuteNonQuery(Sql.ToString());
                    }
                }


                // The licence counts as expired when the server date is past a successfully parsed
                // expiry date, or when the persisted isInvalid setting is already "TRUE". Once
                // saved as "true", that setting keeps this branch active on every later run;
                // nothing in this file resets it.
                if ((GlobalResources.GetServerDateTime.ServerDateTime.Date > validDate.Date && iConvert) || Properties.Settings.Default.isInvalid.ToUpper() == "TRUE")
                {
                    isValidDate = false;
                    // The invalid state is saved to user settings immediately, so it survives a
                    // restart even if the user closes the application from the prompt.
                    Properties.Settings.Default.isInvalid = "true";
                    Properties.Settings.Default.Save();

                    //******* Validation for Product Version..**********
                    DialogResult dr = MessageBox.Show("Software Validity date is expire, Please contact your software Vendor..to get new registitaion key, Do you want to valid your register key ?",
                                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (dr == DialogResult.No)
                    {
                        validation_Date = true;
                        Application.ExitThread();
                    }
                    else
                    {
                        // Reopens the company info dialog in edit mode for the current
                        // organization so a new key can be entered.
                        Forms.Settings.frmCompanyInfo dlg = new Forms.Settings.frmCompanyInfo(Conversion.ToInt32(DbAppSetting.Organization_id), this);
                        dlg.PrimaryKeyValue = Conversion.ToInt32(DbAppSetting.Organization_id);
                        dlg.QueryType = ElvaRio.Core.Models.QueryTypes.Edit;
                        dlg.ShowDialog(this);
                        if (dlg.DialogResult == DialogResult.OK)
                        {
                            // Settings are reloaded after OK so the check runs against the key
                            // that was just saved.
                            BLL.GlobalResources.DbAppSetting.loadData();
                            if (!isValidKey())
                            {
                                MsgBox.Show(" Registered key successfully!...", MessageBoxButtons.OK);
                                // Calls this method again, which repeats the key and date checks
                                // with the reloaded settings.
                                product_Validaton_checker();
                            }
                        }
                        else
                        {
                            // Cancelling the key dialog after expiry ends the application.
                            validation_Date = true;
                            System.Windows.Forms.MessageBox.Show("Some dll file and register key is missing, Please contact your software Vendor..", Application.ProductName,
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            System.Windows.Forms.Application.ExitThread();
                        }
                    }
                }
            }
            else
            {
                // Trial path. It runs the registry date checks only when an organization record
                // exists (Organization_id above 0). Otherwise control drops straight to the
                // company info dialog at the end.
                if (Conversion.ToInt32(DbAppSetting.Organization_id) > 0)
                {
                    bool my_status = true;
                    DateTime? my_start, my_expire;
                    my_start = null; my_expire = null;
                    // Trial state is read from values stored under this subkey of the current
                    // user's registry hive. The key is opened writable because my_status may be
                    // written below.
                    RegistryKey settings = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                    // A missing my_status value becomes an empty string, which leaves my_status
                    // true. Only the text "FALSE" (any case) marks the trial as ended.
                    string str1 = settings.GetValue("my_status") != null ? settings.GetValue("my_status").ToString() : "";
                    if (str1.Trim().ToUpper() == "FALSE") my_status = false;
                    // Both dates are parsed with Convert.ToDateTime, which throws on unparsable
                    // text. A missing value leaves the date null.
                    if (settings.GetValue("my_start") != null) my_start = Convert.ToDateTime(settings.GetValue("my_start").ToString());
                    if (settings.GetValue("my_product_Expire") != null) my_expire = Convert.ToDateTime(settings.GetValue("my_product_Expire").ToString());
                    // With both dates present the remaining trial days are computed. If either is
                    // missing, the trial is treated as expired in the else branch.
                    if (my_start != null && my_expire != null)
                    {
                        DateTime sDate = GlobalResources.GetServerDateTime.ServerDateTime;
                        TimeSpan sTimespand = sDate.Date - my_start.Value.Date;
                        TimeSpan sTempDays = my_expire.Value.Date - my_start.Value.Date;
                        // Remaining = (expire − start) − (today − start). Example: start day 0,
                        // expire day 30, today day 20 gives 30 − 20 = 10 days.
                        lblDemo.Text = "Demo License Remaining : " + ((sTempDays.Days) - sTimespand.Days).ToString() + " Days";
                        // The trial warns 30 days ahead, while the registered path uses 15. The
                        // same expire_email_notify flag controls whether the mail is sent.
                        if (((sTempDays.Days) - sTimespand.Days) <= 30)
                        {
                            Sql.Length = 0;
                            Sql.AppendFormat(" SELECT 1 FROM acc_organization_setup where expire_email_notify = 0 " );
                            DataTable cdt = Globals.Connection.ExecuteDataTable(Sql.ToString());
                            if (cdt.Rows.Count > 0)
                            {
                                try
                                {
                                    MailAddress from = new MailAddress("license.sender@vendor.example", "Att. License Remaining");
                                    MailMessage msg = new MailMessage();
                                    StringBuilder str = new StringBuilder();
                                    str.AppendFormat(" \r" + "\n" +
                                                     "                            Company Name : " + BLL.DbAppSetting.Org_name + " <br>\r" + "\n" +
                                                     "                            Contact No. :" + BLL.DbAppSetting.Phone + "<br>\r" + "\n" +
                                                     "                            Mailing Address : " + BLL.DbAppSetting.mailing_address + "<br>\r" + "\n" +
                                                     "                            Address : " + BLL.DbAppSetting.Address + "<br>\r" + "\n" +
                                                     "                            Phone No. :" + BLL.DbAppSetting.Phone + "<br>\r" + "\n" +
                                                     "                            PAN/VAT No. :" + BLL.DbAppSetting.PAN_NO + "<br>\r" + "\n" +
                                                     "                            Serial Number :" + BLL.DbAppSetting.org_registration_no + "<br>\r" + "\n" +
                                                     "                            org. registration_key :" + BLL.DbAppSetting.org_registration_key + "<br>\r" + "\n" +
                                                     "                            software_operator :" + BLL.DbAppSetting.software_operator + "<br>\r" + "\n" +
                                                     "                            supplier_name :" + BLL.DbAppSetting.supplier_name + "<br>\r" + "\n" +
                                                     "                            supplier_address :" + BLL.DbAppSetting.supplier_address + "<br>\r" + "\n" +
                                                     "                            supplier_email :" + BLL.DbAppSetting.supplier_email + "<br>\r" + "\n" +
                                                     "                            supplier_phone :" + BLL.DbAppSetting.supplier_phone + "<br>\r" + "\n" +
                                                     "                            supplier_officer :" + BLL.DbAppSetting.supplier_officer + "<br>\r" + "\n" +

                                                     "\r" + "\n" +
                                                     "                        BASIC ATTENDANCE Software<br>\r" + "\n" +
                                                     "                        Developer BY: Mr.John Doe ");
                                    msg.From = from;
                                    msg.To.Add("developer@vendor.example");
                                    msg.To.Add("support@vendor.example");
                                    // The demo subject carries the remaining day count computed
                                    // above.
                                    msg.Subject = BLL.DbAppSetting.Org_name + " ==> DEMO License Remaining : " + ((sTempDays.Days) - sTimespand.Days).ToString() + " Days";
                                    msg.Body = str.ToString();
                                    msg.IsBodyHtml = true;

                                    System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient("127.0.0.1");
                                    Client.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "587");
                                    Client.Credentials = new System.Net.NetworkCredential("license.sender@vendor.example", "<SMTP_PASSWORD>");
                                    Client.Host = ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.gmail.com";
                                    Client.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["SmtpEnableSsl"] ?? "true");
                                    Client.SendCompleted += new System.Net.Mail.SendCompletedEventHandler(client_SendCompleted);

                                    object UT = msg;
                                    try
                                    {
                                        Client.SendAsync(msg, UT);
                                    }
                                    catch (System.Net.Mail.SmtpException)
                                    {
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // The flag is set to 1 after the mail attempt, whether or not it
                                // succeeded, so the demo notice is sent at most once until the
                                // flag returns to 0.
                                Sql.Length = 0;
                                Sql.AppendFormat(" UPDATE acc_organization_setup SET expire_email_notify = 1 " );
                                int a = Globals.Connection.ExecuteNonQuery(Sql.ToString());
                            }
                        }
                        else
                        {
                            Sql.Length = 0;
                            // ifnull makes a NULL flag count as 0 here. The other selects use "=
                            // 0", which does not match NULL rows.
                            Sql.AppendFormat(" SELECT 1 FROM acc_organization_setup where ifnull(expire_email_notify,0) = 0 " );
                            DataTable cdt = Globals.Connection.ExecuteDataTable(Sql.ToString());
                            if (cdt.Rows.Count > 0)
                            {
                                Sql.Length = 0;
                                Sql.AppendFormat(" UPDATE acc_organization_setup SET expire_email_notify = 1 " );
                                int a = Globals.Connection.ExecuteNonQuery(Sql.ToString());
                            }
                        }

                        // The trial ends when today is past the expiry date or my_status was
                        // already false.
                        if (sDate.Date > my_expire.Value.Date || !my_status)
                        {
                            RegistryKey settings_internet = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                            // SetValue with a bool stores its text form "False". On the next start
                            // this reads back as "FALSE", so the trial stays ended even if the
                            // dates are changed.
                            settings_internet.SetValue("my_status", false);
                            settings_internet.Close();

                            DialogResult dr = MessageBox.Show(" You are using trial is now expired! Would you like to activate it Now?",
                                                               Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Answering No ends the application. Answering Yes falls through to
                            // the company info dialog so a key can be entered.
                            if (dr == DialogResult.No) Application.ExitThread();
                        }
                        else
                        {
                            // On the start day itself (0 days elapsed) or with a clock before the
                            // start date, the method returns without prompting.
                            if (sTimespand.Days > 0)
                            {
                                // From 15 days left down to 0, the user is asked to activate. Yes
                                // continues to the company info dialog, No returns and keeps the
                                // trial running. Example: 10 days left prompts; 20 days left
                                // returns silently.
                                if (((sTempDays.Days) - sTimespand.Days) <= 15)
                                {
                                    DialogResult dr = MessageBox.Show(" You are using trial pack, you have " + ((sTempDays.Days) - sTimespand.Days).ToString() + " days left to Activate ! would you like to active it now! ",
                                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dr == DialogResult.No)
                                    {
                                        settings.Close();
                                        return;
                                    }
                                }
                                else
                                {
                                    settings.Close();
                                    return;
                                }
                            }
                            else
                            {
                                settings.Close();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Missing start or expiry dates are handled like an expired trial: No ends
                        // the application, Yes opens the company info dialog.
                        DialogResult dr = MessageBox.Show(" You are using trial is now expired! Would you like to activate it Now?",
                                                                   Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No) Application.ExitThread();
                    }
                    // Closes the registry key on the paths that did not return early.
                    settings.Close();
                }

                // Reached when there is no organization record, or when a trial prompt was
                // answered Yes or the trial has ended. The dialog edits the organization so a key
                // can be entered.
                Forms.Settings.frmCompanyInfo dlg1 = new Forms.Settings.frmCompanyInfo(Conversion.ToInt32(DbAppSetting.Organization_id), this);
                dlg1.PrimaryKeyValue = Conversion.ToInt32(DbAppSetting.Organization_id);
                dlg1.QueryType = ElvaRio.Core.Models.QueryTypes.Edit;
                dlg1.ShowDialog(this);
                // OK reloads settings and calls this method again. The recursive call then takes
                // the registered path if a key was saved.
                if (dlg1.DialogResult == DialogResult.OK)
                {
                    BLL.GlobalResources.DbAppSetting.loadData();
                    if (!isValidKey())
                    {
                        MsgBox.Show(" Registered key successfully!...", MessageBoxButtons.OK);
                        product_Validaton_checker();
                    }
                }
                else
                {
                    // Cancelling here ends the application after asking the user to reopen it.
                    validation_Date = true;
                    MsgBox.Show("Re-open your application..", MessageBoxButtons.OK);
                    Application.ExitThread();
                }
            }
        }

        /// <summary>
        /// Computes the expected key from organization name plus mailing address and the product
        /// name, then compares it case-insensitively with the first 29 characters of the stored
        /// key. On the first match, while isRegister is still "FALSE", it also sends a registration
        /// mail. The result does not depend on the mail.
        /// </summary>
        public bool isValidKey()
        {
            // Two-step generation: a serial number from organization data, then a serial key
            // derived from that number. Changing Org_name or mailing_address changes the expected
            // key.
            string key = BLL.SerialKey.GenerateSerialNumber(BLL.DbAppSetting.Org_name + BLL.DbAppSetting.mailing_address, BLL.DbAppSetting.PRODUCT_APP_NAME);
            key = BLL.SerialKey.GenerateSerialKey(key, BLL.DbAppSetting.PRODUCT_APP_NAME);
            string lastStrng = "";
            //*** Check key strng length
            if (BLL.DbAppSetting.Reg_key.Trim().Length > 29)
                lastStrng = BLL.DbAppSetting.Reg_key.Substring(0, 29);
            else
                lastStrng = BLL.DbAppSetting.Reg_key;
            if (key.ToUpper().Equals(lastStrng.ToUpper()))
            {
                // isRegister stays "False" until a mail completes without error in
                // client_SendCompleted. Until then, each successful key check sends the
                // registration mail again.
                if (Attendance.Properties.Settings.Default.isRegister.ToString().ToUpper().Equals("FALSE"))
                {
                    try
                    {
                        MailAddress from = new MailAddress("license.sender@vendor.example", "Att. License Information");
                        MailMessage msg = new MailMessage();
                        StringBuilder str = new StringBuilder();
                        str.AppendFormat(" \r" + "\n" +
                                         "                            Company Name : " + BLL.DbAppSetting.Org_name + " <br>\r" + "\n" +
                                         "                            Contact No. :" + BLL.DbAppSetting.Phone + "<br>\r" + "\n" +
                                         "                            Mailing Address : " + BLL.DbAppSetting.mailing_address + "<br>\r" + "\n" +
                                         "                            Address : " + BLL.DbAppSetting.Address + "<br>\r" + "\n" +
                                         "                            Phone No. :" + BLL.DbAppSetting.Phone + "<br>\r" + "\n" +
                                         "                            PAN/VAT No. :" + BLL.DbAppSetting.PAN_NO + "<br>\r" + "\n" +
                                         "\r" + "\n" +
                                         "                            Serial Number :" + BLL.DbAppSetting.org_registration_no + "<br>\r" + "\n" +
                                         "                            org. registration_key :" + BLL.DbAppSetting.org_registration_key + "<br>\r" + "\n" +
                                         "                            software_operator :" + BLL.DbAppSetting.software_operator + "<br>\r" + "\n" +
                                         "                            supplier_name :" + BLL.DbAppSetting.supplier_name + "<br>\r" + "\n" +
                                         "                            supplier_address :" + BLL.DbAppSetting.supplier_address + "<br>\r" + "\n" +
                                         "                            supplier_email :" + BLL.DbAppSetting.supplier_email + "<br>\r" + "\n" +
                                         "                            supplier_phone :" + BLL.DbAppSetting.supplier_phone + "<br>\r" + "\n" +
                                         "                            supplier_officer :" + BLL.DbAppSetting.supplier_officer + "<br>\r" + "\n" +
                                         "\r" + "\n" +
                                         "                        BASIC ATTENDANCE Software<br>\r" + "\n" +
                                         "                        Developer BY: Mr.John Doe ");
                        msg.From = from;
                        msg.To.Add("developer@vendor.example");
                        msg.To.Add("support@vendor.example");
                        msg.Subject = BLL.DbAppSetting.Org_name + "  : Basic Attendance Software Register...";
                        msg.Body = str.ToString();
                        msg.IsBodyHtml = true;

                        System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient("127.0.0.1");
                        Client.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "587");
                        Client.Credentials = new System.Net.NetworkCredential("license.sender@vendor.example", "<SMTP_PASSWORD>");
                        Client.Host = ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.gmail.com";
                        Client.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["SmtpEnableSsl"] ?? "true");
                        Client.SendCompleted += new System.Net.Mail.SendCompletedEventHandler(client_SendCompleted);

                        object UT = msg;
                        try
                        {
                            Client.SendAsync(msg, UT);
                        }
                        catch (System.Net.Mail.SmtpException)
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Returns true for a matching key even when building or sending the mail failed,
                // because those exceptions are swallowed above.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Completion handler for every SendAsync call in this file. e.UserState is the MailMessage
        /// passed as user state, which gives access to the subject.
        /// </summary>
        private void client_SendCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            System.Net.Mail.MailMessage B = (System.Net.Mail.MailMessage)e.UserState;

            string subject = B.Subject;
            if (e.Cancelled)
            {
                string s = string.Format("[{0}] Send canceled.", subject);
            }
            // On an error the isRegister setting is left unchanged, so a later matching key check
            // will try the registration mail again.
            if (e.Error != null)
            {
                string message = string.Format("[{0}] {1}", subject, e.Error.ToString());
            }
            else
            {
                // Saving persists the flag to user settings, so the registration mail is not sent
                // again on the next start. Mails completing at once save in turn.
                lock (Attendance.Properties.Settings.Default)
                {
                    Attendance.Properties.Settings.Default.isRegister = "True";
                    Attendance.Properties.Settings.Default.Save();
                }
            }

        }
        #region Refresh
        /// <summary>
        /// Asks for confirmation, then sends the power-off command to the device in the grid's
        /// active row.
        /// </summary>
        private void powerOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var result = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Deivce Power Off ?", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, BusinessLayer.Clear_Type.power_off, "", false);
        }

        #endregion

        private void leavePostingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the employee renew list in its normal mode, with both constructor flags false.
            // employeeLeaveListReportToolStripMenuItem_Click reuses this form with the first flag
            // set.
            Forms.Employee.frmEmployeeRenewList dlg = new Forms.Employee.frmEmployeeRenewList(false, false);
            dlg.ShowDialog(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the employee filter selection dialog with both constructor flags false.
            Forms.Employee.Search.frmEmployeeListSelectFilter dlg = new Forms.Employee.Search.frmEmployeeListSelectFilter(false, false);
            dlg.ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Reuses the raw log report form in adjustment mode. Only administrators get through, and
        /// the dialog title is copied from the menu item text.
        /// </summary>
        private void attendanceAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BLL.GlobalResources.IsAdministrator)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have edit/delete rights", MessageBoxButtons.OK);
                return;
            }
            Reports.forms.frmRawLogReport dlg = new Reports.forms.frmRawLogReport();
            dlg.Text = this.attendanceAdjustmentToolStripMenuItem.Text;
            // The adjustment flag is set before ShowDialog, so the form is already in adjustment
            // mode when it loads.
            dlg.isAttendance_Adjust = true;
            dlg.ShowDialog(this);
        }

        private void salaryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void leaveTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only administrators may approve overtime. The daily attendance report form is reused
        /// with its verify flag set and the menu item's text as title.
        /// </summary>
        private void oTApproveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!BLL.GlobalResources.IsAdministrator)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have changed rights", MessageBoxButtons.OK);
                return;
            }

            Reports.forms.frmDailyAttendanceReport dlg = new Reports.forms.frmDailyAttendanceReport(true);
            dlg.Text = this.oTApproveToolStripMenuItem.Text;
            // ISVeryfy_ot is set before the dialog is shown so the form starts in
            // overtime-verification mode.
            dlg.ISVeryfy_ot = true;
            dlg.ShowDialog(this);
        }

        private void cboChartType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void monthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the monthly summary report with its constructor flag false.
            var dlg = new Reports.forms.frmMonthlySummeryReport(false);
            dlg.ShowDialog(this);
        }

        private void yearlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void employeeLeaveListReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the renew list in report form: first flag true, title cleared and toolbar
            // hidden before the dialog is shown.
            Forms.Employee.frmEmployeeRenewList dlg = new Forms.Employee.frmEmployeeRenewList(true, false);
            dlg.Text = "";
            dlg.gbpToolBar.Visible = false;
            dlg.ShowDialog(this);
        }

        private void employeeLeaveBalanceUseBalanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the leave carry-over list as a report. The toolbar is hidden, the title label
            // is shown and the window caption is cleared.
            Forms.Employee.frmEmployeeLeaveCarryOverList dlg = new Forms.Employee.frmEmployeeLeaveCarryOverList(true);
            dlg.gbpToolBar.Visible = false;
            dlg.lblTitle.Visible = true;
            dlg.Text = "";
            dlg.ShowDialog(this);
        }
    }



}
