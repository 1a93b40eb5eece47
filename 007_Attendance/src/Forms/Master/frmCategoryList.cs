/*
 * Lists the member categories in gyam_category with their fee, ordered by name, and sends New,
 * Edit and Delete through a ListPresenter. The presenter asks for an editor through
 * BeforeOpeningChildForm, and this form answers with a new frmCategoryNew. The list is filled when
 * the form loads.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// gyam_category, the member categories with their fee: list with add, edit and delete.
    /// </summary>
    public partial class frmCategoryList : FormBase
    {
        private ListPresenter _Present = null;

        public frmCategoryList()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            // Hooked here so that every New or Edit request gets an editor form.
            _Present.BeforeOpeningChildForm += new BeforeOpeningChildFormEventHandler(_Present_BeforeOpeningChildForm);
            AddColumns();
            // After the presenter's own Load handler, which sets up the grid columns.
            this.Load += new EventHandler(frmCategoryList_Load);
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            // A fresh editor each time, so no field values carry over from the previous record.
            e.ChildForm = new frmCategoryNew();
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table td = new Table("gyam_category", "c", true);
            _Present.AddTable(td);
            // A zero-width ID column that holds the key column Id.
            _Present.AddColumn(new GridColumn("ID", 0, "Id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Category", 200, "category_name", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Fee", 100, "fee_amount", DataTypes.Amount, true));
            _Present.AddOrderBy(new OrderByClause("category_name", SortTypes.Ascending, td));
        }

        /// <summary>
        /// Runs on Load, after the constructor has set up the columns and sort order.
        /// </summary>
        private void frmCategoryList_Load(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        private void NewToolStripButton_Click(object sender, EventArgs e)
        {
            // New and Edit differ only in the QueryTypes value passed to the presenter.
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
