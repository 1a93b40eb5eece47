namespace Attendance.Forms.Security
{
    partial class frmUserNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtid = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblUserGroup = new System.Windows.Forms.Label();
            this.txtUserGroup = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblRole = new System.Windows.Forms.Label();
            this.cboRole = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtid
            // 
            this.txtid.Name = "txtid";
            this.txtid.Visible = false;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(20, 55);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 52);
            this.txtUserName.MaxLength = 255;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(230, 22);
            this.txtUserName.TabIndex = 0;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Location = new System.Drawing.Point(20, 87);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Text = "Full Name";
            // 
            // txtFullName
            // 
            this.txtFullName.Location = new System.Drawing.Point(130, 84);
            this.txtFullName.MaxLength = 255;
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(230, 22);
            this.txtFullName.TabIndex = 1;
            // 
            // lblUserGroup
            // 
            this.lblUserGroup.AutoSize = true;
            this.lblUserGroup.Location = new System.Drawing.Point(20, 119);
            this.lblUserGroup.Name = "lblUserGroup";
            this.lblUserGroup.Text = "User Group";
            // 
            // txtUserGroup
            // 
            this.txtUserGroup.Location = new System.Drawing.Point(130, 116);
            this.txtUserGroup.MaxLength = 255;
            this.txtUserGroup.Name = "txtUserGroup";
            this.txtUserGroup.Size = new System.Drawing.Size(230, 22);
            this.txtUserGroup.TabIndex = 2;
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Location = new System.Drawing.Point(20, 151);
            this.lblRole.Name = "lblRole";
            this.lblRole.Text = "Role";
            // 
            // cboRole
            // 
            this.cboRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRole.Location = new System.Drawing.Point(130, 148);
            this.cboRole.Name = "cboRole";
            this.cboRole.Size = new System.Drawing.Size(230, 22);
            this.cboRole.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 183);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 180);
            this.txtPassword.MaxLength = 255;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(230, 22);
            this.txtPassword.TabIndex = 4;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(160, 220);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(95, 30);
            this.cmdSave.TabIndex = 5;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(265, 220);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(95, 30);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(366, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(347, 6);
            // 
            // frmUserNew
            // 
            this.ClientSize = new System.Drawing.Size(385, 270);
            this.Controls.Add(this.txtid);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblUserGroup);
            this.Controls.Add(this.txtUserGroup);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.cboRole);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmUserNew";
            this.Text = "User";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label lblUserName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtUserName;
        private System.Windows.Forms.Label lblFullName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtFullName;
        private System.Windows.Forms.Label lblUserGroup;
        private ElvaRio.WinForms.Views.CrudeTextBox txtUserGroup;
        private System.Windows.Forms.Label lblRole;
        private ElvaRio.WinForms.Views.CrudeComboBox cboRole;
        private System.Windows.Forms.Label lblPassword;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPassword;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
