/*
 * Lists users from UserMaster alongside their role name and hands row actions to a ListPresenter
 * bound to grid1. The constructor describes the whole query to the presenter, the Shown event runs
 * it, and the buttons ask the presenter to open frmUserNew for a new or edited user, or to delete
 * the active row.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Security
{
    /// <summary>
    /// The users (UserMaster with their role); new and edit open frmUserNew, delete removes the
    /// active user.
    /// </summary>
    public partial class frmUserList : FormBase
    {
        private ListPresenter _Present = null;

        public frmUserList()
        {
            InitializeComponent();
            // Created here and used by every handler, so it must exist before the form is shown.
            _Present = new ListPresenter(this, grid1);
            _Present.BeforeOpeningChildForm += _Present_BeforeOpeningChildForm;

            Table tu = new Table("UserMaster", "u", true);
            Table tr = new Table("role_master", "r", false);
            _Present.AddTable(tu);
            // A left join keeps users whose role_id has no match in role_master, and their Role
            // cell stays empty.
            _Present.AddJoin(new JoinClause(tu, "role_id", JoinType.LeftJoin, tr, "role_id", ""));
            // Zero width keeps the key in the query while giving it no room in the grid.
            _Present.AddColumn(new GridColumn("User ID", 0, "u.USERID", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("User Name", 150, "u.UserName", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Full Name", 200, "u.FullName", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("User Group", 120, "u.UserGroup", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Role", 120, "r.role_name", DataTypes.None, true));
            _Present.AddOrderBy(new OrderByClause("u.UserName", SortTypes.Ascending, tu));
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            // A fresh frmUserNew is built on each open, so no entry state carries over from one
            // edit to the next.
            e.ChildForm = new frmUserNew();
        }

        private void frmUserList_Shown(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.New);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.Edit);
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            _Present.Delete();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
