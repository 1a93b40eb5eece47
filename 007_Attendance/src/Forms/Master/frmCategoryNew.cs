using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// Adds or edits one member category (gyam_category) and its fee; the list opens it.
    /// </summary>
    public partial class frmCategoryNew : FormBase
    {
        private EntryPresenter _Entry = null;

        public frmCategoryNew()
        {
            InitializeComponent();
            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("gyam_category", true));
            _Entry.AddColumn(new ControlColumn("Id", DataTypes.Int, txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("category_name", DataTypes.Text, txtCategoryName, ColumnKeyTypes.Required, NewIDSources.UserInput));
            _Entry.AddColumn(new ControlColumn("fee_amount", DataTypes.Amount, txtFee));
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
