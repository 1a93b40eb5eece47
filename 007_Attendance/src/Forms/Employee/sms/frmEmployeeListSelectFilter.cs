using System;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee.sms
{
    /// <summary>
    /// Sends a message typed here to the checked members' mobile numbers through the main
    /// window's SMS gateway (FrmMain.send_smsSparrow_sms, the form's owner) and logs each send
    /// in member_sms_log (FrmMain.Insert_smsLog).
    /// </summary>
    public partial class frmEmployeeListSelectFilter : Search.frmEmployeeListSelectFilter
    {
        public frmEmployeeListSelectFilter(bool allMembers)
            : base(true, allMembers)
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string member_ids = CheckedMemberIds();
            if (member_ids.Length == 0 || txtMessage.Text.Trim().Length == 0)
            {
                MsgBox.Show("Please select member(s) and write the message", MessageBoxButtons.OK);
                return;
            }
            FrmMain main = (FrmMain)Owner;
            int messageCount = 0;
            foreach (dynamic row in GlobalResources.Connection.Connection.Query(" SELECT member_id, mobile_no FROM member WHERE member_id in @ids ",
                new { ids = Array.ConvertAll(member_ids.Split(','), int.Parse) }))
            {
                string mobile_no = Convert.ToString(row.mobile_no);
                // Members without a mobile number are skipped, as the expiry reminder skips them.
                if (mobile_no.Trim().Length == 0)
                    continue;
                if (main.send_smsSparrow_sms(mobile_no, txtMessage.Text.Trim()))
                {
                    main.Insert_smsLog(Convert.ToString(row.member_id), 0, mobile_no, txtMessage.Text.Trim(), "custom");
                    messageCount++;
                }
            }
            MessageBox.Show(messageCount.ToString() + " Sms Message Send Successfully!..", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
