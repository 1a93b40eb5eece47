/*
 * Lists members from the member table, with the education name from a left join, in a grid that a
 * ListPresenter fills from the tables, columns, where clauses and order set up in AddColumns. The
 * three search boxes feed those where clauses. Unless the constructor gets allMembers, one more
 * clause keeps only rows with status true. In select mode a leading check column is shown and
 * editable, and chkAll sets it on every row. btnOk gathers the checked ids through
 * CheckedMemberIds into _member_ids and closes with OK, while the presenter's delete requests are
 * cancelled.
 */
using System;
using System.Windows.Forms;
using ElvaRio.Common;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee.Search
{
    /// <summary>
    /// Finds members by name, enroll number and mobile number: the active ones, or all members. In
    /// select mode rows can be checked; with isSelect_Return, OK closes the form with the checked
    /// members' ids in _member_ids.
    /// </summary>
    public partial class frmEmployeeListSelectFilter : FormBase
    {
        private ListPresenter _Present = null;
        /// <summary>
        /// Read by the Shown handler to show btnOk, so a caller must set it before the form is
        /// shown.
        /// </summary>
        public bool isSelect_Return = false;
        /// <summary>The checked members' ids, comma-separated, e.g. "3,7,12".</summary>
        public string _member_ids = "";
        /// <summary>
        /// Also decides whether chkAll shows and whether the check column is locked after each
        /// load.
        /// </summary>
        private bool _selectMode = false;

        public frmEmployeeListSelectFilter(bool selectMode, bool allMembers)
        {
            InitializeComponent();
            // Must be set before AddColumns, which picks the check column's width from it: 55 in
            // select mode, 0 otherwise.
            _selectMode = selectMode;
            _Present = new ListPresenter(this, grid1);
            _Present.PresenterTaskStarted += _Present_PresenterTaskStarted;
            AddColumns();
            if (!allMembers)
                _Present.AddWhere(new WhereClause("e.status", DataTypes.Boolean, ComparisionTypes.Equals, true));
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table td = new Table("member", "e", true);
            _Present.AddTable(td);
            _Present.AddJoin(new JoinClause(td, "education_id", JoinType.LeftJoin, new Table("education", "dp", false), "education_id ", ""));
            // The check column starts unchecked in every row.
            GridColumn gcSelect = new GridColumn("Select", (short)(_selectMode ? 55 : 0), "0", DataTypes.Boolean, true);
            gcSelect.ColumnAlias = "is_select";
            _Present.AddColumn(gcSelect);
            // Column order sets the grid indexes used elsewhere: the check column is 1, and this
            // zero-width id column is 2, which CheckedMemberIds reads.
            _Present.AddColumn(new GridColumn("Member ID.", 0, "e.member_id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Enroll No.", 70, "EnrollNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Member Name", 180, "member_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Gender", 60, "Gender", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Mobile No.", 110, "mobile_no", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Education Name", 130, "dp.education_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Card No.", 80, "CardNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Status", 50, "status", DataTypes.Boolean, true));

            // Each clause is bound to a search box, so every LoadData filters by what the boxes
            // hold then. Name and mobile use Like, and the enroll number uses an exact integer
            // match.
            _Present.AddWhere(new WhereClause("e.member_name", DataTypes.None, ComparisionTypes.Like, txtMemberName));
            _Present.AddWhere(new WhereClause("e.EnrollNo", DataTypes.Int, ComparisionTypes.Equals, txtEnrollNo));
            _Present.AddWhere(new WhereClause("e.mobile_no", DataTypes.None, ComparisionTypes.Like, txtMobileNo));
            _Present.AddOrderBy(new OrderByClause("e.EnrollNo", SortTypes.Ascending, td));
        }

        /// <summary>A search deletes no member: the grid's Delete key does nothing here.</summary>
        private void _Present_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
            e.Cancel = e.QueryType == QueryTypes.Delete;
        }

        private void frmEmployeeListSelectFilter_Shown(object sender, EventArgs e)
        {
            chkAll.Visible = _selectMode;
            btnOk.Visible = isSelect_Return;
            // Loads the grid as soon as the form appears, using whatever the search boxes hold.
            btnShow_Click(sender, e);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            _Present.LoadData();
            // Set again after every load: outside select mode the check column is locked, so no
            // row can be checked.
            grid1.Column(1).Locked = !_selectMode;
        }

        private void txtMemberName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnShow_Click(sender, e);
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Starts at row 1, as CheckedMemberIds does, and writes "1" or "0" into each row's
            // check cell to match chkAll.
            for (int i = 1; i < grid1.Rows; i++)
                grid1.Cell(i, 1).Text = chkAll.Checked ? "1" : "0";
        }

        /// <summary>The ids of the checked rows, comma-separated; "" when none is checked.</summary>
        protected string CheckedMemberIds()
        {
            string ids = "";
            // Example: rows checked, unchecked and checked, with ids 3, 7 and 12, give "3,12". A
            // comma goes in only before the second and later ids.
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (Conversion.ToBoolean(grid1.Cell(i, 1).Text))
                    ids += (ids.Length > 0 ? "," : "") + grid1.Cell(i, 2).Text;
            }
            return ids;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // _member_ids is stored even when empty, and then the message shows and the form stays
            // open. Setting DialogResult on a form shown with ShowDialog closes it.
            _member_ids = CheckedMemberIds();
            if (_member_ids.Length == 0)
            {
                MsgBox.Show("Please select member(s)", MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
