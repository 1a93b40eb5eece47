/*
 * Binds the fiscal-year fields to acc_fiscal_year through an EntryPresenter. The user enters only
 * the BS dates. On save, those dates are converted into two hidden AD pickers, and the presenter
 * stores the pickers as date_from and date_to. After a successful save, a separate statement on
 * the shared connection sets is_current on the other rows when this year is marked Y.
 */
using System;
using Attendance.BLL;
using Dapper;
using ElvaRio.Core.Models;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Security
{
    /// <summary>
    /// Adds or edits a fiscal year: its name and BS dates; the AD dates are converted from them.
    /// Marking it current unmarks every other year.
    /// </summary>
    public partial class frmFiscalYearNew : FormBase
    {
        EntryPresenter _Entry = null;

        public frmFiscalYearNew()
        {
            InitializeComponent();
            cboCurrent.Items.Add(new ComboItem("N", "No", DataTypes.String));
            cboCurrent.Items.Add(new ComboItem("Y", "Yes", DataTypes.String));
            // A new year defaults to N, the first item.
            cboCurrent.SelectedIndex = 0;

            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("acc_fiscal_year", true));
            _Entry.AddColumn(new ControlColumn("FISCAL_ID", DataTypes.Int, this.txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("name", DataTypes.Text, this.txtName, ColumnKeyTypes.Required, "Fiscal Year"));
            _Entry.AddColumn(new ControlColumn("date_from_np", DataTypes.Text, this.dtpFromNp, ColumnKeyTypes.Required, "From (BS)"));
            _Entry.AddColumn(new ControlColumn("date_to_np", DataTypes.Text, this.dtpToNp, ColumnKeyTypes.Required, "To (BS)"));
            // dtpFrom and dtpTo are hidden, so these two columns hold only what cmdSave_Click
            // writes into them before saving.
            _Entry.AddColumn(new ControlColumn("date_from", DataTypes.Date, this.dtpFrom));
            _Entry.AddColumn(new ControlColumn("date_to", DataTypes.Date, this.dtpTo));
            _Entry.AddColumn(new ControlColumn("is_current", DataTypes.Text, this.cboCurrent));
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // An empty BS date is left to the presenter, which asks for it.
            if (dtpFromNp.CrudeValue.ToString().Length > 0)
                dtpFrom.Value = DateConvertor.GetEnglishDate(dtpFromNp.CrudeValue.ToString());
            if (dtpToNp.CrudeValue.ToString().Length > 0)
                dtpTo.Value = DateConvertor.GetEnglishDate(dtpToNp.CrudeValue.ToString());
            if (_Entry.Save())
            {
                // On insert, the new identity must become the key before the UPDATE below, which
                // uses that key to leave this row alone.
                if (_Entry.QueryType == QueryTypes.Insert)
                    _Entry.PrimaryKeyValue = _Entry.AutoNumber;
                // This runs after Save and apart from it, so a failed save unmarks nothing, and
                // choosing N leaves the other rows as they are.
                if ("Y".Equals(cboCurrent.CrudeValue))
                    GlobalResources.Connection.Connection.Execute("UPDATE acc_fiscal_year SET is_current = 'N' WHERE FISCAL_ID <> @FISCAL_ID",
                        new { FISCAL_ID = _Entry.PrimaryKeyValue });
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
