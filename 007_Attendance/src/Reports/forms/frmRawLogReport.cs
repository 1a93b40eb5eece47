using System;
using System.Drawing;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Reports.ReportClasses;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Reports.forms
{
    /// <summary>
    /// The machine attendance log: the punches of tblAttendanceLog with member and device names
    /// over a date range, for one member or all, by verify mode, as CRawLogReport reads them. In
    /// adjustment mode the Adjust button opens frmAttendanceJustMentNew on the active punch.
    /// </summary>
    public partial class frmRawLogReport : FormBase
    {
        public bool isAttendance_Adjust = false;
        private ListPresenter _Present = null;
        private CRawLogReport clsReport = new CRawLogReport();

        public frmRawLogReport()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            AddColumns();
        }

        /// <summary>
        /// One grid column for each column of CRawLogReport's table, in its order, because the
        /// grid is filled by position.
        /// </summary>
        private void AddColumns()
        {
            _Present.AddColumn(new GridColumn("Member ID", 0, "member_id", DataTypes.Int, false, false, false));
            _Present.AddColumn(new GridColumn("Log ID", 0, "ID", DataTypes.Int, false, true, false));
            _Present.AddColumn(new GridColumn("Member Name", 180, "member_name"));
            _Present.AddColumn(new GridColumn("Enroll No.", 70, "EnrollNo", DataTypes.Int));
            _Present.AddColumn(new GridColumn("Designation", 110, "designation"));
            _Present.AddColumn(new GridColumn("Time", 80, "EnrollTime", DataTypes.Time));
            _Present.AddColumn(new GridColumn("Date", 90, "EnrollDate", DataTypes.Date));
            _Present.AddColumn(new GridColumn("Date (B.S.)", 90, "EnrollDate_bs"));
            _Present.AddColumn(new GridColumn("Source", 0, "Source", DataTypes.String, false, false, false));
            _Present.AddColumn(new GridColumn("Device", 130, "device_name"));
            _Present.AddColumn(new GridColumn("Adjusted", 65, "isAdjust", DataTypes.Boolean));
            _Present.AddColumn(new GridColumn("Remarks", 150, "Remarks"));
            _Present.AddColumn(new GridColumn("In/Out", 55, "InoutMode", DataTypes.Int));
        }

        private void frmRawLogReport_Load(object sender, EventArgs e)
        {
            DbAppSetting.MultiComboLoadEmployee(cboEmpName);
            btnAdjust.Visible = isAttendance_Adjust;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            LoadReport();
        }

        private void LoadReport()
        {
            clsReport.StartDate = dtFrom.Value;
            clsReport.EndDate = dtTo.Value;
            clsReport.EmployeeIDs = cboEmpName.SelectedKey.ToString();
            clsReport.IsAll = chkAll.Checked;
            clsReport.IsByFinger = chkFinger.Checked;
            clsReport.IsByCard = chkCard.Checked;
            clsReport.IsByPassword = chkPassword.Checked;
            clsReport.IsByEmulation = chkEmulation.Checked;
            _Present.FormDataTable = clsReport.GetRawLogReportDatas();
            _Present.LoadData(_Present.FormDataTable);
        }

        /// <summary>
        /// The adjustment form loads the active punch (its member, day and time) and adds the
        /// manual punches; the log is read again when it saved.
        /// </summary>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            frmAttendanceJustMentNew frm = new frmAttendanceJustMentNew();
            if (_Present.IsRowSelected())
                frm.PrimaryKeyValue = grid1.Cell(grid1.ActiveCell.Row, 2).IntegerValue;
            if (frm.ShowDialog(this) == DialogResult.OK)
                LoadReport();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Printer p = new Printer(grid1);
            p.Landscape = true;
            p.TitleSetting(this.Text, "From " + dtFrom.Value.ToString("yyyy-MM-dd") + " To " + dtTo.Value.ToString("yyyy-MM-dd"), new Font("Courier New", 14, FontStyle.Regular));
            p.Print();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            new ExcelExport(grid1, this.Text, "").Export();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
