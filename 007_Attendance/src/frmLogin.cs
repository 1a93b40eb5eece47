using System;
using System.Windows.Forms;
using Attendance.BLL;
using BusinessLayer.BLL;
using Dapper;
using ElvaRio.WinForms.Views;

namespace Attendance
{
    /// <summary>
    /// Login: the user name and password are checked against UserMaster and the user's role in
    /// role_master. A good login sets the login globals and closes the dialog with OK; the name
    /// last logged in (Settings.LastLogin) is filled in.
    /// </summary>
    public partial class frmLogin : FormBase
    {
        public frmLogin()
        {
            InitializeComponent();
            txtUserName.Text = Properties.Settings.Default.LastLogin;
        }

        private void frmLogin_Shown(object sender, EventArgs e)
        {
            if (txtUserName.Text.Length > 0)
                txtPassword.Focus();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim().Length == 0)
            {
                MsgBox.Show(this, "Please enter the user name.", MessageBoxButtons.OK);
                txtUserName.Focus();
                return;
            }

            // A user without a password (the seeded Admin) has Pwd NULL and logs in with none.
            dynamic user = GlobalResources.Connection.Connection.QueryFirstOrDefault(@"
                SELECT u.USERID, u.UserName, u.FullName, u.UserGroup, u.Pwd, r.role_name
                FROM UserMaster u LEFT JOIN role_master r ON r.role_id = u.role_id
                WHERE u.UserName = @UserName", new { UserName = txtUserName.Text.Trim() });
            if (user == null || (string)(user.Pwd ?? "") != txtPassword.Text)
            {
                MsgBox.Show(this, "Invalid user name or password.", MessageBoxButtons.OK);
                txtPassword.Focus();
                txtPassword.SelectAll();
                return;
            }

            GlobalResources.LoginUserID = Convert.ToInt32(user.USERID);
            GlobalResources.LoginUserName = user.UserName;
            GlobalResources.UserFullName = user.FullName;
            GlobalResources.User_Group = user.UserGroup;
            GlobalResources.Role_Name = user.role_name ?? "";
            // The administrators are the roles UserSecurityRights grants every right (Admin, Super
            // Admin, Administrator): only they get its control right, which frmRoleNew never sets.
            bool isControl = false, isView = false, isNew = false, isEdit = false, isDelete = false;
            UserSecurityRights.GetUserSecurity(GlobalResources.Role_Name, "system_manager", ref isControl, ref isView, ref isNew, ref isEdit, ref isDelete);
            GlobalResources.IsAdministrator = isControl;
            DialogResult = DialogResult.OK;
        }
    }
}
