/*
 * Lists rows of member_renew_details, left-joined to member for the enroll number and name and to
 * gyam_category for the category name. The list runs through a ListPresenter set up in AddColumns
 * and filled by LoadData, which Show and Renew call. Two computed columns count the days from
 * today to each period's end date. The search filters on the end date between two pickers (only
 * while the Date box is checked), on member name and on enroll number, and rows come ordered by
 * end date. Renew, hidden in report mode, opens the renewal form for the selected row's member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Attendance.BLL;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee
{
    /// <summary>
    /// The members' renewed periods per category (member_renew_details) with the days used and
    /// the days left today. Renew carries a member on with a new renewal; a report only lists.
    /// </summary>
    public partial class frmEmployeeLeaveCarryOverList : FormBase
    {
        private ListPresenter _Present = null;

        public frmEmployeeLeaveCarryOverList(bool reportMode)
        {
            InitializeComponent();
            // reportMode only hides Renew; listing, printing and export work the same in both
            // modes.
            NewToolStripButton.Visible = !reportMode;
            _Present = new ListPresenter(this, grid1);
            _Present.PresenterTaskStarted += _Present_PresenterTaskStarted;
            AddColumns();
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table td = new Table("member_renew_details", "d", true);
            _Present.AddTable(td);
            _Present.AddJoin(new JoinClause(td, "member_id", JoinType.LeftJoin, new Table("member", "m", false), "member_id", ""));
            _Present.AddJoin(new JoinClause(td, "category_id", JoinType.LeftJoin, new Table("gyam_category", "g", false), "Id", ""));
            _Present.AddColumn(new GridColumn("ID", 0, "d.id", DataTypes.Int, true, true, true));
            // As the second column added, this is grid column 2, from which the Renew handler
            // reads the member id.
            _Present.AddColumn(new GridColumn("Member ID", 0, "d.member_id", DataTypes.Int, true));
            _Present.AddColumn(new GridColumn("Enroll No.", 65, "m.EnrollNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Member Name", 180, "m.member_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Category", 110, "g.category_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Date From", 90, "d.date_from_bs", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Date To", 90, "d.date_to_bs", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Days", 50, "d.days", DataTypes.Int, true));
            // Days left until the period ends (negative once it has ended), and the days before them.
            GridColumn remaining = new GridColumn("Balance Days", 90, "DateDiff(\"d\", Now(), d.date_to_ad)", DataTypes.Int, true);
            remaining.ColumnAlias = "balance_days";
            // Example: a 30-day period ending 10 days from now gives balance 10 and used 20, and
            // one that ended 5 days ago gives -5 and 35. Used is added first, so it sits left of
            // Balance.
            GridColumn used = new GridColumn("Used Days", 80, "d.days - DateDiff(\"d\", Now(), d.date_to_ad)", DataTypes.Int, true);
            used.ColumnAlias = "used_days";
            _Present.AddColumn(used);
            _Present.AddColumn(remaining);

            WhereClause byDate = new WhereClause("d.date_to_ad", DataTypes.Date, ComparisionTypes.BETWEEN, dtFrom, dtTo, chkDate);
            // The dates filter only while the Date box is checked.
            byDate.Comparision = ComparisionTypes.CheckBox_Between;
            _Present.AddWhere(byDate);
            _Present.AddWhere(new WhereClause("m.member_name", DataTypes.None, ComparisionTypes.Like, txtMemberName));
            _Present.AddWhere(new WhereClause("m.EnrollNo", DataTypes.Int, ComparisionTypes.Equals, txtEnrollNo));
            // Ascending end date lists first the periods that end soonest or ended longest ago.
            _Present.AddOrderBy(new OrderByClause("d.date_to_ad", SortTypes.Asc, td));
        }

        /// <summary>Rows are periods of renewals: the grid's Delete key deletes none.</summary>
        private void _Present_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
            e.Cancel = e.QueryType == QueryTypes.Delete;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        /// <summary>Renews the member of the selected row.</summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            // A selected row whose member id cell in column 2 is blank is refused as well.
            if (!_Present.IsRowSelected() || grid1.Cell(grid1.ActiveCell.Row, 2).Text.Length == 0)
            {
                MsgBox.Show("Please select the member to renew", MessageBoxButtons.OK);
                return;
            }
            frmEmployeeRenewNew frm = new frmEmployeeRenewNew(false, grid1.Cell(grid1.ActiveCell.Row, 2).Text);
            frm.ShowDialog(this);
            // Reloads after the modal renewal form closes, so a new renewal shows without pressing
            // Show.
            _Present.LoadData();
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            Printer tmpPrinter = new Printer(grid1);
            tmpPrinter.Landscape = true;
            // lblTitle is hidden on the form; its text serves as the title for printing and,
            // below, for the Excel export.
            tmpPrinter.TitleSetting(lblTitle.Text, "", new Font("Courier New", 14, FontStyle.Regular));
            tmpPrinter.Print();
        }

        private void exportToolStripButton_Click(object sender, EventArgs e)
        {
            new ExcelExport(grid1, lblTitle.Text, "").Export();
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
