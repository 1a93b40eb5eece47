/*
 * Adds or edits one UserMaster row through an EntryPresenter that maps each input control to a
 * column. The role list is filled first, then the columns are declared, and Save writes them.
 * After an insert, the new identity value becomes the form's key.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Security
{
    /// <summary>
    /// Adds or edits a user of UserMaster: name, full name, group, role and password.
    /// </summary>
    public partial class frmUserNew : FormBase
    {
        EntryPresenter _Entry = null;

        public frmUserNew()
        {
            InitializeComponent();
            // cboRole is filled from role_master before any column is bound to it.
            ComboBoxLoader CmbLoad = new ComboBoxLoader();
            CmbLoad.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("role_id", "role_name", "role_master", cboRole, true));
            CmbLoad.LoadData();

            _Entry = new EntryPresenter(this, null);
            _Entry.AddTable(new Table("UserMaster", true));
            // The key comes from the database identity, so the user never types into the hidden
            // txtid.
            _Entry.AddColumn(new ControlColumn("USERID", DataTypes.Int, this.txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("UserName", DataTypes.Text, this.txtUserName, ColumnKeyTypes.UniqueRequired, "User Name"));
            _Entry.AddColumn(new ControlColumn("FullName", DataTypes.Text, this.txtFullName));
            _Entry.AddColumn(new ControlColumn("UserGroup", DataTypes.Text, this.txtUserGroup, ColumnKeyTypes.Required, "User Group"));
            _Entry.AddColumn(new ControlColumn("role_id", DataTypes.Int, this.cboRole, ColumnKeyTypes.Required, "Role"));
            _Entry.AddColumn(new ControlColumn("Pwd", DataTypes.Text, this.txtPassword));
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // When Save fails nothing else runs, and the form stays open for corrections.
            if (_Entry.Save())
            {
                // The list adds the new user's row by the key the form holds after the dialog.
                if (_Entry.QueryType == QueryTypes.Insert)
                    _Entry.PrimaryKeyValue = _Entry.AutoNumber;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
