/*
 * Lists AttendanceReport rows with their member's enroll number and name for an inclusive date
 * range, for one member or all, in a grid laid out by ListPresenter. The constructor builds the
 * columns before any data arrives, and Show fills the grid from a query whose column order matches
 * AddColumns. In overtime verify mode the Approved OT column is unlocked so minutes can be typed,
 * and Approve writes every grid row's value back to AttendanceReport by the ID in grid column 1.
 * Print and Export both work from the grid as it is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Reports.forms
{
    /// <summary>
    /// The generated daily attendance (AttendanceReport) of the members over a date range. In
    /// overtime verify mode the approved minutes are typed into the grid and Approve saves them.
    /// </summary>
    public partial class frmDailyAttendanceReport : FormBase
    {
        /// <summary>
        /// When true, Load shows the Approve button and Show unlocks the Approved OT column.
        /// </summary>
        public bool ISVeryfy_ot = false;
        private ListPresenter _Present = null;
        /// <summary>
        /// Counts columns in the order AddColumns adds them, with ID at 1 (as btnApprove reads it),
        /// so Approved_Minutes, the sixteenth added, is 16; reordering AddColumns moves it.
        /// </summary>
        private const int ApprovedColumn = 16;

        public frmDailyAttendanceReport(bool isVeryfy_ot)
        {
            InitializeComponent();
            // Set before Load runs, because Load reads it to decide whether Approve is visible.
            ISVeryfy_ot = isVeryfy_ot;
            _Present = new ListPresenter(this, grid1);
            AddColumns();
        }

        /// <summary>One grid column for each column of the report query, in its order.</summary>
        private void AddColumns()
        {
            _Present.AddColumn(new GridColumn("ID", 0, "ID", DataTypes.Int, false, true, false));
            _Present.AddColumn(new GridColumn("Enroll No.", 65, "EnrollNo", DataTypes.Int));
            _Present.AddColumn(new GridColumn("Member Name", 160, "member_name"));
            _Present.AddColumn(new GridColumn("Date", 90, "duty_day_ad", DataTypes.Date));
            _Present.AddColumn(new GridColumn("Date (B.S.)", 90, "duty_day_bs"));
            _Present.AddColumn(new GridColumn("Day", 80, "DayName"));
            _Present.AddColumn(new GridColumn("Duty In", 70, "Duty_inTime", DataTypes.Time));
            _Present.AddColumn(new GridColumn("Duty Out", 70, "Duty_outTime", DataTypes.Time));
            _Present.AddColumn(new GridColumn("In", 70, "inTime", DataTypes.Time));
            _Present.AddColumn(new GridColumn("Out", 70, "outTime", DataTypes.Time));
            _Present.AddColumn(new GridColumn("Status", 75, "Status"));
            _Present.AddColumn(new GridColumn("Late In (min)", 60, "late_in_minutes", DataTypes.Number));
            _Present.AddColumn(new GridColumn("Early Out (min)", 60, "early_out_minutes", DataTypes.Number));
            _Present.AddColumn(new GridColumn("Worked (min)", 65, "WorkedHours_minutes", DataTypes.Number));
            _Present.AddColumn(new GridColumn("OT (min)", 60, "rawot_minutes", DataTypes.Number));
            _Present.AddColumn(new GridColumn("Approved OT (min)", 75, "Approved_Minutes", DataTypes.Number));
            _Present.AddColumn(new GridColumn("Remarks", 150, "Remarks"));
        }

        private void frmDailyAttendanceReport_Load(object sender, EventArgs e)
        {
            DbAppSetting.MultiComboLoadEmployee(cboEmpName);
            btnApprove.Visible = ISVeryfy_ot;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(@" SELECT r.ID, m.EnrollNo, m.member_name, r.duty_day_ad, r.duty_day_bs, r.DayName, r.Duty_inTime, r.Duty_outTime,
                r.inTime, r.outTime, r.Status, r.late_in_minutes, r.early_out_minutes, r.WorkedHours_minutes, r.rawot_minutes,
                r.Approved_Minutes, r.Remarks
                FROM AttendanceReport r LEFT JOIN member m ON r.employeeId = m.member_id
                WHERE r.duty_day_ad BETWEEN @from AND @to ");
            // An empty key means no member is chosen, so the employee filter is left out and all
            // members are listed.
            if (cboEmpName.SelectedKey.ToString().Length > 0)
                sql.Append(" AND r.employeeId = @member ");
            // Sorts by day, then enroll number, so each day's rows stay together.
            sql.Append(" ORDER BY r.duty_day_ad, m.EnrollNo ");
            DataTable dt = new DataTable();
            // Both bounds are cut to midnight, so choosing day 1 to day 5 includes both end days;
            // when no member is chosen, the converted member value is not referenced by the query.
            using (IDataReader reader = Globals.Connection.Connection.ExecuteReader(sql.ToString(),
                new { from = dtFrom.Value.Date, to = dtTo.Value.Date, member = Conversion.ToInt32(cboEmpName.SelectedKey.ToString()) }))
                dt.Load(reader);
            _Present.FormDataTable = dt;
            _Present.LoadData(dt);
            // Relocked or unlocked on every Show, after LoadData has rebuilt the grid.
            grid1.Column(ApprovedColumn).Locked = !ISVeryfy_ot;
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Starts at row 1 to skip the header row, and sends one UPDATE per row, changed or
            // not, so a failure part way leaves the earlier rows already written.
            using (IDbConnection con = Globals.Connection.Connection)
                for (int row = 1; row < grid1.Rows; row++)
                    con.Execute(" UPDATE AttendanceReport SET Approved_Minutes = @minutes WHERE ID = @id ",
                        new { minutes = Conversion.ToDouble(grid1.Cell(row, ApprovedColumn).Text), id = grid1.Cell(row, 1).IntegerValue });
            MessageBox.Show("Save successfully !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Printer p = new Printer(grid1);
            p.Landscape = true;
            // The subtitle shows the picker values, including their time parts, formatted as
            // yyyy-MM-dd.
            p.TitleSetting(this.Text, "From " + dtFrom.Value.ToString("yyyy-MM-dd") + " To " + dtTo.Value.ToString("yyyy-MM-dd"), new Font("Courier New", 14, FontStyle.Regular));
            p.Print();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid as displayed, under the form's title.
            new ExcelExport(grid1, this.Text, "").Export();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
