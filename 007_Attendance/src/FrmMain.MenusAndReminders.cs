/*
 * Handles the main window's menu and toolbar commands. Most of them open a dialog modally over
 * this form, and several first require GlobalResources.IsAdministrator. Device commands pass the
 * active row of gridDevice and a Clear_Type mode to Connect_DisconnectDeviceMethod.
 * Employee-filtered device commands first show frmEmployeeListSelectFilter and act only when it
 * closes with OK, using its _member_ids. The reminder path starts from the SMS or e-mail menu or
 * an automatic caller and goes through smsAutoSend, which reads DbAppSetting, queries renewals
 * ending a configured number of days ahead, builds each text, sends it with send_smsSparrow_sms or
 * Send_Email_Message, and records each success with Insert_smsLog; in automatic mode isAlreadySms
 * reads that log to skip repeats.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Attendance.BLL;
using BusinessLayer;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net;
using System.Configuration;

namespace Attendance
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Administrators only: anyone else gets a message and no dialog opens.
        /// </summary>
        private void userListToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have changed rights", MessageBoxButtons.OK);
                return;
            }
            Forms.Security.frmUserList frm = new Forms.Security.frmUserList();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the employee filter in select-return mode. On OK it passes the active device row,
        /// ClearNormalbyFinger and the chosen member ids to Connect_DisconnectDeviceMethod; Cancel
        /// does nothing. gridDevice.ActiveCell must be set, or reading its Row throws
        /// NullReferenceException.
        /// </summary>
        private void MnuFinger_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearNormalbyFinger, frm._member_ids);
        }

        /// <summary>
        /// Same flow as MnuFinger_Click, but with the ClearnormalbyName mode.
        /// </summary>
        private void MnuUserName_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearnormalbyName, frm._member_ids);
        }

        /// <summary>
        /// Same flow as MnuFinger_Click, but with the ClearNormalbyCard mode.
        /// </summary>
        private void MnuCardNo_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearNormalbyCard, frm._member_ids);

        }

        /// <summary>
        /// Same flow as MnuFinger_Click, but with the ClearNormalbyPassword mode.
        /// </summary>
        private void MnuPassword_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearNormalbyPassword, frm._member_ids);
        }

        /// <summary>
        /// Sends ClearAllbyFinger like allToolStripMenuItem1_Click, but also passes an extra true
        /// as the last argument to Connect_DisconnectDeviceMethod.
        /// </summary>
        private void aLLToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearAllbyFinger, frm._member_ids, true);
        }

        /// <summary>
        /// Same call as MnuUserName_Click: ClearnormalbyName for the selected members on the active
        /// device row.
        /// </summary>
        private void nameToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearnormalbyName, frm._member_ids);
        }

        /// <summary>
        /// Same call as MnuCardNo_Click: ClearNormalbyCard for the selected members.
        /// </summary>
        private void cardToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearNormalbyCard, frm._member_ids);
        }

        /// <summary>
        /// Same call as MnuPassword_Click: ClearNormalbyPassword for the selected members.
        /// </summary>
        private void passwordToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearNormalbyPassword, frm._member_ids);
        }

        /// <summary>
        /// Same call as MnuFinger_Click: ClearNormalbyFinger for the selected members.
        /// </summary>
        private void fingerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearNormalbyFinger, frm._member_ids);
        }

        /// <summary>
        /// ClearAllbyFinger without the trailing flag that aLLToolStripMenuItem_Click passes.
        /// </summary>
        private void allToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(true, false);
            frm.isSelect_Return = true;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearAllbyFinger, frm._member_ids);
        }

        /// <summary>
        /// Administrators only. Reads the highest organization_id, which IFNULL turns into 0 when
        /// the table is empty. It then replaces GlobalResources.DbAppSetting with a fresh instance
        /// and calls loadData, so later reads see the stored values.
        /// </summary>
        private void defaultOfficeTimeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have changed rights", MessageBoxButtons.OK);
                return;
            }

            // Setting Length to 0 empties the shared _sql builder; without it the query would be
            // appended to text left by an earlier call.
            this._sql.Length = 0;
            this._sql.Append("SELECT IFNULL(max(organization_id),0) orgID FROM acc_organization_setup");

            object _obj_ = GlobalResources.Connection.ExecuteScalar(this._sql);
            int org_id = Convert.ToInt32(_obj_);

            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
        }

        private void officeVisitTypeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens frmEmployeeRenewList with (false, true) and the menu text as its caption;
        /// memberRenewToolStripMenuItem_Click opens the same form with (false, false).
        /// </summary>
        private void MnuOfficeVisit_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.frmEmployeeRenewList frm = new Forms.Employee.frmEmployeeRenewList(false, true);
            frm.Text = MnuOfficeVisit.Text;
            frm.ShowDialog(this);
        }

        private void newSummaryReportsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Reports.forms.frmMonthlySummeryReport frm = new Reports.forms.frmMonthlySummeryReport(true);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the in/out summary report with its second argument false;
        /// MnuMultiInoutSummaryRpt_Click opens the same form with true.
        /// </summary>
        private void MnuNewInoutAttReports_Click(object sender, System.EventArgs e)
        {
            Reports.forms.frmInOutSummaryReport frm = new Reports.forms.frmInOutSummaryReport(true, false);
            frm.Text = MnuNewInoutAttReports.Text;
            frm.ShowDialog(this);
        }

        private void MnuMultiInoutSummaryRpt_Click(object sender, System.EventArgs e)
        {
            Reports.forms.frmInOutSummaryReport frm = new Reports.forms.frmInOutSummaryReport(true, true);
            frm.Text = MnuMultiInoutSummaryRpt.Text;
            frm.ShowDialog(this);
        }

        private void leaveToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Administrators only. The caption comes from leaveTransferToolStripMenuItem, not from the
        /// clicked item.
        /// </summary>
        private void leaveCarryOverAssignToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have changed rights", MessageBoxButtons.OK);
                return;
            }
            Forms.Employee.frmEmployeeLeaveCarryOverList frm = new Forms.Employee.frmEmployeeLeaveCarryOverList(false);
            frm.Text = leaveTransferToolStripMenuItem.Text;
            frm.ShowDialog(this);
        }
        private void MnuTimezoneCreate_Click(object sender, EventArgs e)
        {
            DoorManager.frmTimezoneDetails frm = new DoorManager.frmTimezoneDetails();
            frm.ShowDialog(this);
        }

        private void MnuGroupCreate_Click(object sender, EventArgs e)
        {
            DoorManager.frmGroups frm = new DoorManager.frmGroups();
            frm.ShowDialog(this);
        }

        private void MnuUnlockCombinationCreate_Click(object sender, EventArgs e)
        {
            DoorManager.frmUnlockCombination frm = new DoorManager.frmUnlockCombination();
            frm.ShowDialog(this);
        }

        private void MnuGroupAssingSet_Click(object sender, EventArgs e)
        {
            DoorManager.frmUserAcprivilege frm = new DoorManager.frmUserAcprivilege();
            frm.ShowDialog(this);
        }

        private void homeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void MnuRole_Click(object sender, EventArgs e)
        {
            Forms.Security.frmRole frm = new Forms.Security.frmRole();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Removes only the rows shown in dataGridView3.
        /// </summary>
        private void clearLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dataGridView3.Rows.Clear();
        }

        private void userTimeZoneTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoorManager.ZoneType.frmUserAcprivilege frm = new DoorManager.ZoneType.frmUserAcprivilege();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Sends RealTimeLogDownload with no row, the same call that MnuDownloadToolbar_Click
        /// makes.
        /// </summary>
        private void btnDownloadNew_Click(object sender, EventArgs e)
        {
            Connect_DisconnectDeviceMethod(true, null, Clear_Type.RealTimeLogDownload);
        }

        /// <summary>
        /// Administrators only. After confirmation, PowerReStart is sent to the device row under the
        /// active cell.
        /// </summary>
        private void reStartPowerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have Power off rights", MessageBoxButtons.OK);
                return;
            }

            // Only DialogResult.No returns early; any other result goes on to the restart.
            DialogResult result = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Deivce Re Start ?",
                MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
                return;

            // Reads the active cell's row, so a device row must be active when the menu is used.
            Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.PowerReStart);
        }

        private void toolStripMenuItem35_Click(object sender, EventArgs e)
        {
            // Log off: after Yes, this form hides, the login form shows modally, and this form is
            // disposed once login closes.
            DialogResult result = MessageBox.Show("Do you want to log off..", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.No)
                return;

            // The form is hidden rather than closed, so it still exists while the login dialog
            // runs on top of it.
            this.Hide();

            frmLogin login = new frmLogin();
            login.ShowDialog();

            base.Dispose();
        }

        private void toolStripMenuItem37_Click(object sender, EventArgs e)
        {
            // After Yes, the form closes and is then disposed directly.
            DialogResult result = MessageBox.Show("Do you want close ? application.", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.No)
                return;

            this.Close();
            base.Dispose();
        }

        private void toolStripMenuItem36_Click(object sender, EventArgs e)
        {
            Settings.frmChangedPassword frm = new Settings.frmChangedPassword();
            frm.ShowDialog(this);
        }

        private void MnuPayRoll_Click(object sender, System.EventArgs e)
        {
            // The form's QueryType and its _Entry's QueryType are both set to Update before
            // showing, so the dialog and its entry model are in the same mode.
            Forms.Employee.frmEmployeeRenewNew frm = new Forms.Employee.frmEmployeeRenewNew(false, "");
            frm._Entry.QueryType = ElvaRio.Core.Models.QueryTypes.Update;
            frm.QueryType = ElvaRio.Core.Models.QueryTypes.Update;
            frm.ShowDialog(this);
        }

        private void MnuEmployeeList_Click(object sender, System.EventArgs e)
        {
            Forms.Employee.frmEmployeeNew frm = new Forms.Employee.frmEmployeeNew();
            frm._Entry.QueryType = ElvaRio.Core.Models.QueryTypes.Update;
            frm.QueryType = ElvaRio.Core.Models.QueryTypes.Update;
            frm.ShowDialog(this);
        }

        private void MnuCon_Click(object sender, System.EventArgs e)
        {
            // Only the connect flag is passed; the row and mode arguments keep their defaults.
            Connect_DisconnectDeviceMethod(true);
        }

        private void MnuDiscon_Click(object sender, System.EventArgs e)
        {
            Connect_DisconnectDeviceMethod(false);
        }

        private void toolStripMenuItem13_Click(object sender, System.EventArgs e)
        {
            // Opens the filter with (false, true) and without select-return; its selection is not
            // read here.
            Forms.Employee.Search.frmEmployeeListSelectFilter frm = new Forms.Employee.Search.frmEmployeeListSelectFilter(false, true);
            frm.ShowDialog(this);
        }

        private void MnuDownloadToolbar_Click(object sender, System.EventArgs e)
        {
            Connect_DisconnectDeviceMethod(true, null, Clear_Type.RealTimeLogDownload);
        }

        private void gridDevice_Load(object sender, System.EventArgs e)
        { }

        private void aLLLogDownloadToolStripMenuItem_Click(object sender, System.EventArgs e)
        { 
            // Passes Clear_Type.AllLogDataDelete with no row to Connect_DisconnectDeviceMethod.
            Connect_DisconnectDeviceMethod(true, null, Clear_Type.AllLogDataDelete);
        }

        private void doorOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, sends ClearAccessControlLogFiles for the active device row.
            DialogResult result = ElvaRio.WinForms.Views.MsgBox.Show(Application.ProductName, "Do you want to Door Open ?",
                 MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
                return;

            Connect_DisconnectDeviceMethod(true, gridDevice.ActiveCell.Row, Clear_Type.ClearAccessControlLogFiles);
        }

        private void memberCategoryRemaingDaysInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Reports.Expire.frmDailyCollectionReport frm = new Reports.Expire.frmDailyCollectionReport();
            frm.ShowDialog(this);
        }

        private void memberRenewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.Employee.frmEmployeeRenewList frm = new Forms.Employee.frmEmployeeRenewList(false, false);
            frm.ShowDialog(this);
        }

        private void attendanceAdjustmentToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Administrators only. Opens the raw log report with isAttendance_Adjust set and the
            // caption taken from attendanceAdjustmentToolStripMenuItem.
            if (GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have edit/delete rights", MessageBoxButtons.OK);
                return;
            }
            Reports.forms.frmRawLogReport frm = new Reports.forms.frmRawLogReport();
            frm.Text = attendanceAdjustmentToolStripMenuItem.Text;
            frm.isAttendance_Adjust = true;
            frm.ShowDialog(this);
        }

        private void entryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void customeSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Administrators only. Opens the SMS variant of the employee filter.
            if (GlobalResources.IsAdministrator == false)
            {
                ElvaRio.WinForms.Views.MsgBox.Show("You do not have Custom SMS Permission", MessageBoxButtons.OK);
                return;
            }

            Forms.Employee.sms.frmEmployeeListSelectFilter frm = new Forms.Employee.sms.frmEmployeeListSelectFilter(false);
            frm.ShowDialog(this);

        }

        private void MnuSmsAutoSend_Click(object sender, EventArgs e)
        {
            // Manual SMS run: with is_Auto_Message false, smsAutoSend shows its validation,
            // confirmation and count dialogs and does not skip members already logged today.
            sms_email_type sms_email_type = new sms_email_type();
            sms_email_type.Message_type = message_type.sms;
            sms_email_type.is_Auto_Message = false;

            smsAutoSend(sms_email_type);
        }

        /// <summary>
        /// Takes object so the settings can be handed over as one untyped argument. Passing
        /// anything other than sms_email_type throws InvalidCastException at the cast.
        /// </summary>
        private void smsAutoSend(object _type_)
        {
            string messageType = "email";
            sms_email_type sms_email_type = (sms_email_type)_type_;

            // messageType is the text written to and matched in member_sms_log.message_type; it
            // stays "email" for any type other than sms.
            if (sms_email_type.Message_type == message_type.email)
                messageType = "email";
            else if (sms_email_type.Message_type == message_type.sms)
                messageType = "sms";

            // The token, URL and day-list checks apply only to SMS. An e-mail run skips them,
            // though it still takes its day list from sms_days_parms. In auto mode a failed check
            // returns without a dialog.
            if (sms_email_type.Message_type == message_type.sms)
            {
                if (DbAppSetting.sms_token_key.Trim().Length == 0)
                {
                    if (!sms_email_type.is_Auto_Message)
                        MessageBox.Show("Sms Token Setting Token Can not be blank.", Application.ProductName,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                if (DbAppSetting.sms_url.Trim().Length == 0)
                {
                    if (!sms_email_type.is_Auto_Message)
                        MessageBox.Show("sms url Setting sms url Can not be blank.", Application.ProductName,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                if (DbAppSetting.sms_days_parms.Trim().Length == 0)
                {
                    if (!sms_email_type.is_Auto_Message)
                        MessageBox.Show("Sms Parms Setting sms url Can not be blank.", Application.ProductName,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }
            }

            string[] param = DbAppSetting.sms_days_parms.Trim().Split(',');
            if (param == null)
            {
                if (!sms_email_type.is_Auto_Message)
                    MessageBox.Show("Sms Parms Setting Value Can not be blank.", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // A manual run asks for confirmation, and No ends the run before any query.
                if (!sms_email_type.is_Auto_Message)
                {
                    DialogResult res = MessageBox.Show("Do you want to continue member to Send Service Expire Notificaiton Message ?", Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == DialogResult.No)
                        return;
                }

                // Builds a comma list of whole numbers for the SQL IN clause and drops entries
                // that int.TryParse rejects. For example, "7, 3,x,1" becomes "7,3,1", since
                // TryParse accepts the leading space in " 3". Only parsed integers reach the SQL
                // text.
                string days_conditon = "";
                for (int i = 0; i < param.Length; i++)
                {
                    int day;
                    if (!int.TryParse(param[i], out day))
                        continue;

                    if (days_conditon.Length == 0)
                        days_conditon = day.ToString();
                    else
                        days_conditon = days_conditon + "," + day.ToString();

                }

                StringBuilder Sql_sms = new StringBuilder();
                // DateDiff("d", now(), date_to_ad) counts the days from now to the renewal end.
                // The outer filter keeps only positive counts that are in the list: an end 3 days
                // ahead matches when 3 is listed, and ends today or in the past never match.
                // member_name carries EnrollNo in brackets. Each matching renewal row is its own
                // result, so one member can appear more than once.
                Sql_sms.AppendFormat(@"
        select * from (
            select  DateDiff(""d"", now(), date_to_ad) as days,
                  member_renew_details.member_id, date_from_bs, date_to_bs, date_from_ad, date_to_ad,
        member_renew_details.member_id,
                  member.member_name & '[' & member.EnrollNo & ']' as member_name, member.mobile_no, gyam_category.category_name, member.email
                    from (( member_renew_details
                left join member on member.member_id = member_renew_details.member_id )
                left join gyam_category on gyam_category.id = member_renew_details.category_id )
        where 1 = 1 order by date_to_ad desc
         ) tab where 1 = 1 and days > 0  and days in ({0}) ", days_conditon);

                DataTable dt_check = ElvaRio.Core.Globals.Connection.ExecuteDataTable(Sql_sms.ToString());

                string member_id = "", member_name = "", mobile_no = "", email = "", message_text = "", category_name = "";
                int days = 0, messageCount = 0;

                if (dt_check != null && dt_check.Rows.Count > 0)
                {
                    // Each row is handled on its own, and the loop variables are overwritten on
                    // every pass.
                    foreach (DataRow row in dt_check.Rows)
                    {
                        member_id = row["member_id"].ToString();
                        member_name = row["member_name"].ToString();
                        mobile_no = row["mobile_no"].ToString();
                        email = row["email"].ToString();
                        category_name = row["category_name"].ToString();
                        days = ElvaRio.Common.Conversion.ToInt32(row["days"].ToString());

                        // Rows with no contact for the chosen channel are skipped and not logged.
                        if (sms_email_type.Message_type == message_type.sms)
                        {
                            if (mobile_no.Trim().Length == 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (email.Trim().Length == 0)
                            {
                                continue;
                            }
                        }

                        // Only automatic runs check the log; a manual run sends again even if the
                        // member was already messaged today.
                        if (sms_email_type.is_Auto_Message)
                        {
                            if (isAlreadySms(member_id, days, mobile_no.Trim(), (ElvaRio.NepaliDate.NepaliDate.Today).ToString(), messageType))
                            {
                                continue;
                            }
                        }

                        // With no stored format a fixed English text is used. Otherwise the exact
                        // tokens "{{member_name})", "{{category_name})" and "{{days})" are
                        // replaced and the rest of the format is kept as written; for days 3,
                        // "{{days})" becomes "3".
                        if (sms_email_type.Message_type == message_type.sms)
                        {
                            if (DbAppSetting.sms_message_format.Trim().Length == 0)
                                message_text = string.Format("Dear {0} Your {1} Service within {2} to Expire soon!! Please Renew Continue."
                                    , member_name, category_name, days);
                            else
                            {
                                message_text = DbAppSetting.sms_message_format.Trim();
                                message_text = message_text.Replace("{{member_name})", member_name);
                                message_text = message_text.Replace("{{category_name})", category_name);
                                message_text = message_text.Replace("{{days})", days.ToString());
                            }
                        }
                        else
                        {
                            if (DbAppSetting.email_message_format.Trim().Length == 0)
                                message_text = string.Format("Dear {0} Your {1} Service within {2} to Expire soon!! Please Renew Continue."
                                    , member_name, category_name, days);
                            else
                            {
                                message_text = DbAppSetting.email_message_format.Trim();
                                message_text = message_text.Replace("{{member_name})", member_name);
                                message_text = message_text.Replace("{{category_name})", category_name);
                                message_text = message_text.Replace("{{days})", days.ToString());
                            }
                        }

                        bool isSend = false;

                        // The channel decides the sender: the mobile number for SMS, the e-mail
                        // address otherwise.
                        if (sms_email_type.Message_type == message_type.sms)
                            isSend = send_smsSparrow_sms(mobile_no, message_text.Trim());
                        else
                            isSend = Send_Email_Message(email, message_text.Trim());

                        // Only successful sends are logged and counted. For e-mail, success means
                        // the send was started, because Send_Email_Message returns before
                        // delivery. The result of Insert_smsLog is not checked.
                        if (isSend)
                        {
                            bool tt = Insert_smsLog(member_id, days, mobile_no, message_text, messageType);
                            messageCount++;
                        }
                    }
                }

                // The count is shown only for manual runs; automatic runs finish silently.
                if (!sms_email_type.is_Auto_Message)
                    MessageBox.Show(messageCount.ToString() + " Records Expire Notice Sms Message Send Successfully!..", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// member_id and days go into the SQL unquoted, so member_id must be numeric text; the
        /// mobile number and message have single quotes doubled. message_type is stored as given:
        /// "sms" or "email" from smsAutoSend. Returns true when ExecuteNonQuery reports at least
        /// one affected row.
        /// </summary>
        public bool Insert_smsLog(string member_id, int days, string mobile_no, string message_text, string message_type)
        {
            StringBuilder Sql = new StringBuilder();

            Sql.Length = 0;
            Sql.AppendFormat(@" insert into member_sms_log (member_id, days, date_bs, date_ad, mobile_no, sms_message, add_user_id, add_date, message_type ) ");

            // date_ad and add_date both get today's date as yyyy-MM-dd inside Jet #...# literals,
            // with no time part. date_bs gets today's Nepali date string, which isAlreadySms
            // compares against.
            Sql.Append(string.Format(@" select {0}, {1}, 
                '{2}',
                #{3}#, 
                '{4}', 
                '{5}',
                '{6}',  
                 #{7}#, 
                '{8}'  ", member_id, days, (ElvaRio.NepaliDate.NepaliDate.Today).ToString(), DateTime.Now.ToString("yyyy-MM-dd"), (mobile_no ?? "").Replace("'", "''"),
                 message_text.Replace("'", "''"), GlobalResources.LoginUserID, DateTime.Now.ToString("yyyy-MM-dd"), message_type));

            // A database error from ExecuteNonQuery is not caught here and goes up to the caller.
            int i = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
            if (i > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds its query in its own builder, as the SMS and e-mail reminder threads run it at once.
        /// </summary>
        private bool isAlreadySms(string member_id, int days, string mobile_no, string date_bs, string message_type)
        {
            StringBuilder Sql = new StringBuilder();
            Sql.AppendFormat(@" select 1 from member_sms_log where 1=1 ");
            // A log row matches only when member, day count, number, Nepali date text and type are
            // all equal. For example, if member 15 was logged today with days 7, another automatic
            // pass today skips that 7-day reminder, but a 3-day reminder for the same member is
            // still sent.
            Sql.Append(string.Format(@" and member_id = {0} and days = {1} and mobile_no = '{2}' and date_bs = '{3}'and message_type = '{4}'  ",
                member_id, days, (mobile_no ?? "").Replace("'", "''"), date_bs, message_type));

            // Returns true for one or more matches; a null or empty table counts as not sent.
            DataTable dt_check = ElvaRio.Core.Globals.Connection.ExecuteDataTable(Sql.ToString());

            if (dt_check != null && dt_check.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends the body as HTML, with the subject and sender display name built from Org_name.
        /// Returns true once SendAsync has started the send, so delivery errors reach
        /// client_SendCompleted and not the return value. An exception while building or starting
        /// the send returns false, for example a malformed address rejected by To.Add.
        /// </summary>
        public bool Send_Email_Message(string to_emai_id, string Message)
        {
            try
            {
                MailAddress from = new MailAddress("service.notify@mailer.example", DbAppSetting.Org_name + " Service Notify");
                MailMessage message = new MailMessage();
                message.From = from;

                message.To.Add(to_emai_id);
                message.Subject = DbAppSetting.Org_name + " : Service Notify";
                message.Body = Message.ToString();
                message.IsBodyHtml = true;

                // The host given here is replaced by the Host assignment below: the App.config
                // settings SmtpHost, SmtpPort, SmtpEnableSsl, by default smtp.gmail.com:587 with SSL.
                SmtpClient client = new SmtpClient("127.0.0.1");
                // A non-numeric SmtpPort or a non-boolean SmtpEnableSsl makes Parse throw; the
                // outer catch turns that into false. Missing SmtpUser or SmtpPassword values go
                // into the credential as null.
                client.Port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "587");
                client.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["SmtpUser"], ConfigurationManager.AppSettings["SmtpPassword"]);
                client.Host = ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.gmail.com";
                client.EnableSsl = bool.Parse(ConfigurationManager.AppSettings["SmtpEnableSsl"] ?? "true");

                client.SendCompleted += new SendCompletedEventHandler(client_SendCompleted);

                // The message is passed as the userState, so the completion handler gets it back
                // with the result.
                Object state = message;

                try
                {
                    client.SendAsync(message, state);
                }
                catch (SmtpException ex)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts from, token, to and text as form fields to sms_url. Returns true only when the
        /// response text contains "200" anywhere, for example a body with a response code of 200.
        /// An empty client code or URL returns false without a request, and any exception during
        /// the post is swallowed and gives false.
        /// </summary>
        public bool send_smsSparrow_sms(string to, string msg)
        {
            string responseMsg = "";

            string from = DbAppSetting.sms_client_code;
            string token = DbAppSetting.sms_token_key;
            string webURL = DbAppSetting.sms_url;
            
            if (from.Trim().Length == 0)
            {
                return false;
            }
            else if (webURL.Trim().Length == 0)
            {
                return false;
            }

            try
            {
                using (var client = new WebClient())
                {
                    var values = new System.Collections.Specialized.NameValueCollection();

                    try
                    {
                        values["from"] = from;
                        values["token"] = token;
                        values["to"] = to;
                        values["text"] = msg;
                    }
                    catch (Exception ex)
                    {
                        responseMsg = ex.Message;
                        return false;
                    }

                    // UploadValues sends the collection form-encoded with the given method and
                    // blocks until the response arrives, so each reminder waits for its reply.
                    var response = client.UploadValues(webURL, "Post", values);

                    // Encoding.Default decodes the reply with the system's default code page.
                    var responseString = Encoding.Default.GetString(response);
                    responseMsg = responseString;

                    if (responseString.ToLower().Contains("200"))
                        return true;
                }
            }
            catch { }

            return false;
        }

        private void sMSLogReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.Employee.sms.frmSmsLogReport frm = new Forms.Employee.sms.frmSmsLogReport();
            frm.ShowDialog(this);
        }

        private void emailSendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual e-mail run: the same smsAutoSend path with the email channel and all dialogs
            // shown.
            sms_email_type sms_email_type = new sms_email_type();
            sms_email_type.Message_type = message_type.email;
            sms_email_type.is_Auto_Message = false;

            smsAutoSend(sms_email_type);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disAttendanceing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disAttendanceing)
        {
            // components is disposed only when disposing is true, and the base Dispose is called
            // in both cases.
            if (disAttendanceing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disAttendanceing);
        }
    }
}
