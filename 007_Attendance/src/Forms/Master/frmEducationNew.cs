using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// Adds or edits one education (department) row; the list opens it.
    /// </summary>
    public partial class frmEducationNew : FormBase
    {
        private EntryPresenter _Entry = null;

        public frmEducationNew()
        {
            InitializeComponent();
            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("education", true));
            _Entry.AddColumn(new ControlColumn("education_id", DataTypes.Int, txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("education_name", DataTypes.Text, txtEducationName, ColumnKeyTypes.Required, NewIDSources.UserInput));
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
