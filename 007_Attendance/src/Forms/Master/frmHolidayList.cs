/*
 * Shows holidays in a grid, each with its fiscal year name, and lets the user add, edit or delete
 * them. The constructor binds a ListPresenter to grid1, hooks BeforeOpeningChildForm so New and
 * Edit open frmHolidayNew, and declares the tables, join, columns and order. The Load handler then
 * fills the grid. Each toolbar button passes its action to the presenter.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// Holidays with their dates, fiscal year and gender: list with add, edit and delete.
    /// </summary>
    public partial class frmHolidayList : FormBase
    {
        private ListPresenter _Present = null;

        public frmHolidayList()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            // Supplies the entry form the presenter opens for both New and Edit.
            _Present.BeforeOpeningChildForm += new BeforeOpeningChildFormEventHandler(_Present_BeforeOpeningChildForm);
            AddColumns();
            // After the presenter's own Load handler, which sets up the grid columns.
            this.Load += new EventHandler(frmHolidayList_Load);
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            e.ChildForm = new frmHolidayNew();
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table td = new Table("Holiday", "h", true);
            Table tf = new Table("acc_fiscal_year", "f", false);
            _Present.AddTable(td);
            // Left join on Holiday.FiscalYearID = acc_fiscal_year.FISCAL_ID keeps holidays whose
            // fiscal year is unset or has no match; such a row still appears, with an empty Fiscal
            // Year cell.
            _Present.AddJoin(new JoinClause(td, "FiscalYearID", JoinType.Left, tf, "FISCAL_ID", ""));
            // The h. and f. aliases tie id and name to one table each, so neither is ambiguous in
            // the joined query; width 0 keeps the key out of sight.
            _Present.AddColumn(new GridColumn("ID", 0, "h.id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Holiday", 200, "HolidayName", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Date (AD)", 90, "Date_ad", DataTypes.Date, true));
            // The BS date is read as plain text, not as a date.
            _Present.AddColumn(new GridColumn("Date (BS)", 90, "Date_bs", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Fiscal Year", 80, "f.name", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Gender", 70, "Gender", DataTypes.String, true));
            // Rows run from the earliest AD date to the latest.
            _Present.AddOrderBy(new OrderByClause("Date_ad", SortTypes.Ascending, td));
        }

        private void frmHolidayList_Load(object sender, EventArgs e)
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
