/*
 * Turns the chosen year and month into an English-calendar date range and runs
 * CalculationAttendance over it for the chosen member or an empty key. Load must run first: it
 * fills the year list and preselects the current month in the calendar the DateFormat_english
 * setting picks.
 */
using System;
using Attendance.BLL;
using BusinessLayer;
using ElvaRio.Common;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee
{
    /// <summary>
    /// Generates a month's attendance (AttendanceReport) with CalculationAttendance for every
    /// active member or the one chosen. The month is Nepali or English per the date setting.
    /// </summary>
    public partial class frmGenerateReports : FormBase
    {
        public frmGenerateReports()
        {
            InitializeComponent();
        }

        private void frmGenerateReports_Load(object sender, EventArgs e)
        {
            BALCommon.get_Months(cboMonth);
            DbAppSetting.MultiComboLoadEmployee_Enroll(cboEmpName);
            int year = DbAppSetting.DateFormat_english ? DateTime.Today.Year : NepaliDate.Today.Year;
            // Six years end at the current one: 2024 lists 2019 to 2024.
            for (int i = year - 5; i <= year; i++)
                cboYear.Items.Add(i.ToString());
            cboYear.Text = year.ToString();
            cboMonth.SelectedValue = (DbAppSetting.DateFormat_english ? DateTime.Today.Month : NepaliDate.Today.Month).ToString();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            int year = Conversion.ToInt32(cboYear.Text);
            int month = Conversion.ToInt32(cboMonth.SelectedValue.ToString());
            DateTime from, to;
            if (DbAppSetting.DateFormat_english)
            {
                from = new DateTime(year, month, 1);
                // The month ends one day before the next one starts: February 2024 gives
                // 2024-02-01 to 2024-02-29.
                to = from.AddMonths(1).AddDays(-1);
            }
            else
            {
                // The month is padded to two digits, as in 2080/05/01, and its last day comes from
                // GetDaysInNepaliMoth because Nepali months vary in length.
                from = DateConvertor.GetEnglishDate(year + "/" + month.ToString("00") + "/01");
                to = DateConvertor.GetEnglishDate(year + "/" + month.ToString("00") + "/" + DateConvertor.GetDaysInNepaliMoth(year, month));
            }
            btnGenerate.Enabled = false;
            // An empty member key calculates every active member.
            new CalculationAttendance().Calculate(cboMonth.Text, from, to, crudeProgressBar1, cboEmpName.SelectedKey.ToString(), to);
            btnGenerate.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
