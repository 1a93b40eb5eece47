/*
 * Shows fiscal years in grid1 through a ListPresenter. The constructor only describes the query:
 * table acc_fiscal_year under alias f, its columns and its sort. Rows are fetched when the form is
 * first shown. New and Edit go through the presenter, which gets its child form from the
 * BeforeOpeningChildForm handler.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Security
{
    /// <summary>
    /// The fiscal years of acc_fiscal_year with their BS and AD dates; new and edit open
    /// frmFiscalYearNew.
    /// </summary>
    public partial class frmFiscalYearListing : FormBase
    {
        private ListPresenter _Present = null;

        public frmFiscalYearListing()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            _Present.BeforeOpeningChildForm += _Present_BeforeOpeningChildForm;

            Table tf = new Table("acc_fiscal_year", "f", true);
            _Present.AddTable(tf);
            // The key column has width 0, so it takes no visible space in the grid.
            _Present.AddColumn(new GridColumn("Fiscal ID", 0, "f.FISCAL_ID", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Fiscal Year", 100, "f.name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("From (BS)", 100, "f.date_from_np", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("To (BS)", 100, "f.date_to_np", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("From (AD)", 100, "f.date_from", DataTypes.Date, true));
            _Present.AddColumn(new GridColumn("To (AD)", 100, "f.date_to", DataTypes.Date, true));
            _Present.AddColumn(new GridColumn("Current", 70, "f.is_current", DataTypes.None, true));
            // date_from_np is bound as text in the entry form, so this sort compares the BS
            // strings and puts the latest start first in string order.
            _Present.AddOrderBy(new OrderByClause("f.date_from_np", SortTypes.Desc, tf));
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            // A fresh entry form is made each time the event is raised, so no state carries over
            // from one open to the next.
            e.ChildForm = new frmFiscalYearNew();
        }

        private void frmFiscalYearListing_Shown(object sender, EventArgs e)
        {
            // Loading here runs the query only after the constructor has set the table, columns
            // and order.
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
