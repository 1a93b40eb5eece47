using System;
using Attendance.BLL;
using ElvaRio.Core.Models;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// Adds or edits one holiday: its name, AD date with the BS date that follows it, fiscal year
    /// and the gender it is for (ALL or the member's gender, as the attendance calculation reads it).
    /// </summary>
    public partial class frmHolidayNew : FormBase
    {
        private EntryPresenter _Entry = null;

        public frmHolidayNew()
        {
            InitializeComponent();
            ComboBoxLoader.LoadData(new ComboBoxLoadInfo("FISCAL_ID", "name", "acc_fiscal_year", cboFiscalYear, true));
            cboFiscalYear.CrudeValue = DbAppSetting.Current_fiscal_id;
            cboGender.Items.AddRange(new object[] { new ComboItem("ALL", "ALL"), new ComboItem("Male", "Male"), new ComboItem("Female", "Female"), new ComboItem("Other", "Other") });
            cboGender.SelectedIndex = 0;
            dtDate_ValueChanged(dtDate, EventArgs.Empty);

            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("Holiday", true));
            _Entry.AddColumn(new ControlColumn("id", DataTypes.Int, txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("HolidayName", DataTypes.Text, txtHolidayName, ColumnKeyTypes.Required, NewIDSources.UserInput));
            _Entry.AddColumn(new ControlColumn("Date_ad", DataTypes.Date, dtDate));
            _Entry.AddColumn(new ControlColumn("Date_bs", DataTypes.NepaliDate, npDate));
            _Entry.AddColumn(new ControlColumn("FiscalYearID", DataTypes.Int, cboFiscalYear, ColumnKeyTypes.Required));
            _Entry.AddColumn(new ControlColumn("Gender", DataTypes.Text, cboGender));
        }

        private void dtDate_ValueChanged(object sender, EventArgs e)
        {
            npDate.CrudeValue = DateConvertor.GetNepaliDate(dtDate.Value.Date).ToString();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The list adds the new row by the key the form holds once it closes.
            if (_Entry.Save() && QueryType == QueryTypes.Insert)
                PrimaryKeyValue = _Entry.AutoNumber;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
