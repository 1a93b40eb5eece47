using System;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Settings
{
    /// <summary>
    /// Changes the logged-in user's password: the old one must match UserMaster.Pwd and the new
    /// one its confirmation; the presenter then updates Pwd of that user.
    /// </summary>
    public partial class frmChangedPassword : FormBase
    {
        EntryPresenter _Entry = null;

        public frmChangedPassword()
        {
            InitializeComponent();
            _Entry = new EntryPresenter(this, null);
            _Entry.LoadDataOnFormLoad = false;
            _Entry.AddTable(new Table("UserMaster", true));
            _Entry.AddColumn(new ControlColumn("USERID", DataTypes.Int, this.txtid, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("Pwd", DataTypes.Text, this.txtNewPassword));
            _Entry.PrimaryKeyValue = GlobalResources.LoginUserID;
            _Entry.QueryType = QueryTypes.Update;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // A user without a password has Pwd NULL, which matches an empty old password.
            string stored = Convert.ToString(GlobalResources.Connection.Connection.ExecuteScalar(
                "SELECT Pwd FROM UserMaster WHERE USERID = @USERID", new { USERID = GlobalResources.LoginUserID }));
            if (stored != txtOldPassword.Text)
            {
                MsgBox.Show(this, "The old password is not correct.", MessageBoxButtons.OK);
                txtOldPassword.Focus();
                return;
            }
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MsgBox.Show(this, "The new password and its confirmation differ.", MessageBoxButtons.OK);
                txtConfirmPassword.Focus();
                return;
            }
            _Entry.Save();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
