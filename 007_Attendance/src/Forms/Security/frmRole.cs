/*
 * Shows roles from role_master (alias r) in grid1 through a ListPresenter, sorted by name
 * ascending. Rows load when the form is first shown. New and Edit ask the presenter to open a
 * child form, and the BeforeOpeningChildForm handler supplies a new frmRoleNew each time.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Security
{
    /// <summary>
    /// The roles of role_master; new and edit open frmRoleNew, which also keeps the role's rights.
    /// </summary>
    public partial class frmRole : FormBase
    {
        private ListPresenter _Present = null;

        public frmRole()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            _Present.BeforeOpeningChildForm += _Present_BeforeOpeningChildForm;

            Table tr = new Table("role_master", "r", true);
            _Present.AddTable(tr);
            // Width 0 hides the role_id key column.
            _Present.AddColumn(new GridColumn("Role ID", 0, "r.role_id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Role Name", 250, "r.role_name", DataTypes.None, true));
            _Present.AddOrderBy(new OrderByClause("r.role_name", SortTypes.Ascending, tr));
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            e.ChildForm = new frmRoleNew();
        }

        private void frmRole_Shown(object sender, EventArgs e)
        {
            // Loading on Shown runs the query after the constructor has set the table, columns and
            // order.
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

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
