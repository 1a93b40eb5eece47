/*
 * Records manual attendance in tblAttendanceLog, one row per employee per day, for either the
 * chosen employee or every active employee. The constructor binds an EntryPresenter to the form's
 * controls and fills the employee combo. Saving goes through insert_Manual_Attendance, which walks
 * the days from dtFrom to dtTo and takes the time of day from dtTime. checkBox1 only switches
 * whether the A.D. or B.S. date pickers are shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Attendance.BLL;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;
using FlexCell;

namespace Attendance.Reports.forms
{
    public partial class frmAttendanceJustMentNew : _AMSFormBase
    {
        public frmAttendanceJustMentNew()
        {
            InitializeComponent();
            // The presenter's handlers are attached before AddControls, which maps the presenter's
            // columns to controls on this form.
            _Entry = new EntryPresenter(this, null);
            _Entry.PresenterTaskCompleted += new ElvaRio.WinForms.Presenters.PresenterTaskCompletedEventHandler(_Entry_PresenterTaskCompleted);
            _Entry.QueryCreated += new ElvaRio.Core.Models.QueryCreatedEventHandler(_Entry_QueryCreated);
            _Entry.PresenterTaskStarted += new ElvaRio.WinForms.Presenters.PresenterTaskStartedEventHandler(_Entry_PresenterTaskStarted);

            AddControls();

            DateConversion DateConversion = new DateConversion();
            DateConversion.FxIsEnglishDateVisable(dtFrom, npFrom);

            DateConversion DateConversion2 = new DateConversion();
            DateConversion2.FxIsEnglishDateVisable(dtTo , npTo);

            DbAppSetting.MultiComboLoadEmployee_Enroll(cboEmpName);
            cboEmpName.MaxListControlWidth = 350;
        }

        /// <summary>
        /// Before a Select runs, dtEnrollTime is rebuilt from the date part of dtFrom and the time
        /// part of dtTime, so the presenter reads one combined value.
        /// </summary>
        void _Entry_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
            if (e.QueryType == QueryTypes.Select)
            {
                dtEnrollTime.Value = Convert.ToDateTime(dtFrom.Value.ToString("yyyy-MM-dd") + " "
                                                            + dtTime.Value.ToString("HH:mm:s"));
            }
        }

        private void AddControls()
        {
            dtTime.Value = DateTime.Now;
            // Clearing first keeps a repeated call from adding each column twice.
            _Entry.SelectedColumns.Clear();
            _Entry.AddTable(new ElvaRio.Core.Models.Table("tblAttendanceLog", true));
            // The id column is the primary key, with new values drawn from the ID table; EnrollNo
            // is the foreign key taken from the combo's selection.
            _Entry.AddColumn(new ControlColumn("id", DataTypes.Number, txtEmpID, ColumnKeyTypes.Primary, NewIDSources.IDTable));
            _Entry.AddColumn(new ControlColumn("EnrollNo", DataTypes.String, cboEmpName, ColumnKeyTypes.Foreign));
            _Entry.AddColumn(new ControlColumn("EnrollTime", DataTypes.Time, dtEnrollTime));
            _Entry.AddColumn(new ControlColumn("EnrollDate", DataTypes.Date, dtFrom));
            _Entry.AddColumn(new ControlColumn("EnrollDate_bs", DataTypes.NepaliDate, npFrom));
            _Entry.AddColumn(new ControlColumn("Remarks", DataTypes.String, txtRemarks));
        }
        void _Entry_QueryCreated(object sender, ElvaRio.Core.Models.QueryCreatedEventArgs e)
        {
        }

        void _Entry_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
        {
            if (e.QueryType == QueryTypes.Select)
            {
            }
            else
            {
            }
        }
        private void frmAttendanceJustMentNew_Load(object sender, EventArgs e)
        {
            dtEnrollTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void chkAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // txtAdjust holds the text written into the isAdjust column, "1" or "0".
            txtAdjust.Text = chkAdjust.Checked ? "1" : "0";
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // DialogResult is set only when every day was inserted; on failure the form stays open
            // with no message.
            if (insert_Manual_Attendance(false))
                DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// all_emp false restricts rows to the combo's selected EnrollNo and requires a selection.
        /// The return value is false on the first day whose insert throws or reports a negative
        /// count, and days already inserted stay in the table.
        /// </summary>
        private bool insert_Manual_Attendance(bool all_emp)
        {
            if (!all_emp)
            {
                if (cboEmpName.SelectedIndex < 0)
                {
                    MessageBox.Show("Please choose the employe..", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            System.Text.StringBuilder sb = new StringBuilder();
            DateTime from = dtFrom.Value;
            DateTime to = dtTo.Value;
            string bs = "";
            // InoutMode is 0 when chkInMode is checked and 1 otherwise.
            short? inoutmode = 1;
            if (chkInMode.Checked) inoutmode = 0;
            // Both ends are inclusive by date: 2017-07-25 to 2017-07-27 runs three inserts. If
            // dtTo is earlier than dtFrom, nothing runs and the method returns true.
            while (from.Date <= to.Date)
            {
                try
                {
                    // The Nepali date is derived from each Gregorian day; dtFrom and dtTo follow
                    // npFrom and npTo (DateConversion joins each pair).
                    bs = ElvaRio.NepaliDate.DateConvertor.GetNepaliDate(from) + "";
                    string EnrollTime = from.ToString("yyyy-MM-dd") + " " + dtTime.Value.ToString("HH:mm:ss");
                    // The builder is emptied so each day's statement stands alone.
                    sb.Length = 0;
                    sb.Append(string.Format(@"
        INSERT INTO tblAttendanceLog 
(EnrollNo, EnrollTime, EnrollDate, EnrollDate_bs, Remarks, isAdjust, InoutMode  )
SELECT EnrollNo, 
'{0}', 
'{1}',
'{2}', 
'{3}',
'{4}', {5}
FROM Employee
WHERE status = 1
and EnrollNo is not null ", EnrollTime, from.ToString("yyyy-MM-dd"), bs, txtRemarks.Text.Replace("'", "''"), txtAdjust.Text.Replace("'", "''"), inoutmode));
                    // Without this filter the INSERT…SELECT copies a row for every Employee with
                    // status 1 and a non-null EnrollNo. A count of zero rows still counts as
                    // success.
                    if (!all_emp)
                        sb.AppendFormat(" and EnrollNo = '{0}' ", Convert.ToString(cboEmpName.SelectedKey).Replace("'", "''"));
                    int ret = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(sb.ToString());
                    if (ret < 0)
                        return false;
                }
                catch (Exception)
                {
                    return false;
                }
                from = from.AddDays(1);
                // Lets the UI repaint between days on long ranges.
                Application.DoEvents();
            }

            return true;
        }

        private void btnAdjustAllStaff_Click(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("Do you want to map Attendance Adjustment to all employee ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // YesNo allows only Yes or No, so anything past this line is a Yes.
            if (ret == DialogResult.No) return;

            if (insert_Manual_Attendance(true))
            {
                MsgBox.Show("Attendance Adjustment has been mapped to all employee successfull.", MessageBoxButtons.OK);
                DialogResult = DialogResult.OK;
            }
            else
                MsgBox.Show("Attendance Adjustment has been mapped to all employee Fail, Please Try again...", MessageBoxButtons.OK);

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The A.D. and B.S. pickers of each pair share one location, so exactly one of each
            // pair is made visible.
            if (checkBox1.Checked)
            {
                dtFrom.Visible = false;
                npFrom.Visible = true;

                dtTo.Visible = false;
                npTo.Visible = true;
            }
            else
            {
                dtFrom.Visible = true;
                npFrom.Visible = false;

                dtTo.Visible = true;
                npTo.Visible = false;
            }
        }
    }
}
