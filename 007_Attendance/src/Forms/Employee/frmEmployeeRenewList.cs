/*
 * Lists membership renewals joined to their members, filtered by a renewal date range, member name
 * and enroll number, and shows the sum of the listed amounts. A ListPresenter owns the query and
 * the grid. AddColumns declares the tables, columns, filters and order once, in the constructor.
 * Show, New, Edit and Delete each end in LoadData, and its completion event recomputes the total
 * label. Deletion bypasses the presenter and runs SQL through Dapper, while print and export reuse
 * the grid and the total text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee
{
    /// <summary>
    /// Membership renewals (member_renew) with their periods and amounts, and the total of those
    /// listed. New and Edit open frmEmployeeRenewNew; as a report the list cannot be changed.
    /// </summary>
    public partial class frmEmployeeRenewList : FormBase
    {
        private ListPresenter _Present = null;
        /// <summary>
        /// Besides hiding buttons, this flag is checked again in the presenter events, so a child
        /// form or delete raised through the presenter is refused too.
        /// </summary>
        private bool _reportMode = false;

        /// <summary>
        /// officeVisit is the office-visit menu's flag; renewals have no office visits, so it
        /// changes nothing here.
        /// </summary>
        public frmEmployeeRenewList(bool reportMode, bool officeVisit)
        {
            InitializeComponent();
            _reportMode = reportMode;
            NewToolStripButton.Visible = !reportMode;
            EditToolStripButton.Visible = !reportMode;
            DeleteToolStripButton.Visible = !reportMode;
            _Present = new ListPresenter(this, grid1);
            _Present.BeforeOpeningChildForm += _Present_BeforeOpeningChildForm;
            _Present.PresenterTaskStarted += _Present_PresenterTaskStarted;
            _Present.PresenterTaskCompleted += _Present_PresenterTaskCompleted;
            AddColumns();
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table tr = new Table("member_renew", "r", true);
            _Present.AddTable(tr);
            _Present.AddJoin(new JoinClause(tr, "member_id", JoinType.LeftJoin, new Table("member", "m", false), "member_id", ""));
            // Column order fixes the grid positions used elsewhere: ID falls in grid column 1,
            // read by delete, and Amount in column 8, summed for the total. Inserting or
            // reordering columns here means updating those indexes.
            _Present.AddColumn(new GridColumn("ID", 0, "r.ID", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Renew Date", 90, "r.renew_date_bs", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Enroll No.", 65, "m.EnrollNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Member Name", 180, "m.member_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Date From", 90, "r.date_from_bs", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Date To", 90, "r.date_to_bs", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Days", 50, "r.days", DataTypes.Int, true));
            _Present.AddColumn(new GridColumn("Amount", 90, "r.amount", DataTypes.Amount, true));
            _Present.AddColumn(new GridColumn("Remarks", 250, "r.remarks", DataTypes.None, true));

            // The filter compares r.renew_date_ad, not the r.renew_date_bs text shown in the grid.
            WhereClause byDate = new WhereClause("r.renew_date_ad", DataTypes.Date, ComparisionTypes.BETWEEN, dtFrom, dtTo, chkDate);
            // The dates filter only while the Date box is checked.
            byDate.Comparision = ComparisionTypes.CheckBox_Between;
            _Present.AddWhere(byDate);
            _Present.AddWhere(new WhereClause("m.member_name", DataTypes.None, ComparisionTypes.Like, txtMemberName));
            _Present.AddWhere(new WhereClause("m.EnrollNo", DataTypes.Int, ComparisionTypes.Equals, txtEnrollNo));
            // Highest IDs appear at the top of the list.
            _Present.AddOrderBy(new OrderByClause("r.ID", SortTypes.Desc, tr));
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            e.Cancel = _reportMode;
            // Each request gets a fresh frmEmployeeRenewNew with the same arguments for New and
            // Edit; it is created even when Cancel is set.
            e.ChildForm = new frmEmployeeRenewNew(false, "");
        }

        /// <summary>The grid's Delete key deletes as the toolbar does, with the category rows.</summary>
        private void _Present_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
            if (e.QueryType != QueryTypes.Delete)
                return;
            // Every presenter delete is cancelled, so rows are removed only through
            // deleteToolStripButton_Click, which also clears the category and details rows; in
            // report mode nothing is deleted.
            e.Cancel = true;
            if (!_reportMode)
                deleteToolStripButton_Click(sender, e);
        }

        /// <summary>The total amount of the renewals listed.</summary>
        private void _Present_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
        {
            if (e.QueryType != QueryTypes.Select)
                return;
            decimal total = 0;
            // Row 0 is skipped as the header. For example, amounts 500.00 and 250.50 give "Total
            // Amount : 750.50".
            for (int i = 1; i < grid1.Rows; i++)
                total += Conversion.ToDecimal(grid1.Cell(i, 8).Text);
            lblTotal.Text = "Total Amount : " + total.ToString("0.00");
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.New);
            // Reloading re-runs the query so the grid and the total reflect the change.
            _Present.LoadData();
        }

        private void editToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.Edit);
            _Present.LoadData();
        }

        /// <summary>Deletes the selected renewal with its category rows.</summary>
        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            // Rejects both no selection and a row whose ID cell is empty, so no delete runs
            // without an ID.
            if (!_Present.IsRowSelected() || grid1.Cell(grid1.ActiveCell.Row, 1).Text.Length == 0)
            {
                MsgBox.Show("Please select the renewal to delete", MessageBoxButtons.OK);
                return;
            }
            if (MsgBox.Show("Do you want to delete the selected renewal ?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            var id = new { id = Conversion.ToInt32(grid1.Cell(grid1.ActiveCell.Row, 1).Text) };
            using (IDbConnection con = GlobalResources.Connection.Connection)
            {
                // Child tables are cleared before member_renew, so no category or details rows are
                // left pointing at a removed renewal.
                con.Execute(" DELETE FROM member_renew_category Where member_renew_id = @id ", id);
                con.Execute(" DELETE FROM member_renew_details Where member_renew_id = @id ", id);
                con.Execute(" DELETE FROM member_renew Where ID = @id ", id);
            }
            _Present.LoadData();
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            Printer tmpPrinter = new Printer(grid1);
            tmpPrinter.Landscape = true;
            // The total label text goes in with the title, so the printout carries the same sum as
            // the screen.
            tmpPrinter.TitleSetting(this.Text, lblTotal.Text, new Font("Courier New", 14, FontStyle.Regular));
            tmpPrinter.Print();
        }

        private void exportToolStripButton_Click(object sender, EventArgs e)
        {
            new ExcelExport(grid1, this.Text, lblTotal.Text).Export();
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
