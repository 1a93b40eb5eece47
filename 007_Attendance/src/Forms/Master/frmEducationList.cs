/*
 * Shows the education table in a grid and lets the user add, edit or delete rows. The constructor
 * binds a ListPresenter to grid1, hooks its BeforeOpeningChildForm event so New and Edit open
 * frmEducationNew, and declares the table, columns and sort order. The Load handler then asks the
 * presenter to fill the grid. Each toolbar button hands its action to the presenter.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// The education table, which the menus call departments: list with add, edit and delete.
    /// </summary>
    public partial class frmEducationList : FormBase
    {
        private ListPresenter _Present = null;

        public frmEducationList()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            // Supplies the entry form the presenter opens for both New and Edit.
            _Present.BeforeOpeningChildForm += new BeforeOpeningChildFormEventHandler(_Present_BeforeOpeningChildForm);
            AddColumns();
            // After the presenter's own Load handler, which sets up the grid columns.
            this.Load += new EventHandler(frmEducationList_Load);
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            e.ChildForm = new frmEducationNew();
        }

        private void AddColumns()
        {
            // Starts from an empty column list so the grid shows only the columns declared below.
            _Present.SelectedColumns.Clear();
            Table td = new Table("education", "d", true);
            _Present.AddTable(td);
            // Width 0 keeps the key column out of sight while each row still carries its
            // education_id.
            _Present.AddColumn(new GridColumn("ID", 0, "education_id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Department", 300, "education_name", DataTypes.String, true));
            // Rows come out in alphabetical order of name.
            _Present.AddOrderBy(new OrderByClause("education_name", SortTypes.Ascending, td));
        }

        private void frmEducationList_Load(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        private void NewToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.New);
        }

        private void EditToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.Edit);
        }

        private void DeleteToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.Delete();
        }

        private void CloseToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
