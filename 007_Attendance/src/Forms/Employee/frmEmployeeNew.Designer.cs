namespace Attendance.Forms.Employee
{
    partial class frmEmployeeNew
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
            this.txtMemberId = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblEnrollNo = new System.Windows.Forms.Label();
            this.txtEnrollNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblMemberName = new System.Windows.Forms.Label();
            this.txtMemberName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblGender = new System.Windows.Forms.Label();
            this.cboGender = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblJoinDate = new System.Windows.Forms.Label();
            this.dtJoinDate = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblBirthDate = new System.Windows.Forms.Label();
            this.dtBirthDate = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblEducation = new System.Windows.Forms.Label();
            this.cboEducation = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblDesignation = new System.Windows.Forms.Label();
            this.txtDesignation = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.txtMobileNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblHomeAddress = new System.Windows.Forms.Label();
            this.txtHomeAddress = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblHomeContactNo = new System.Windows.Forms.Label();
            this.txtHomeContactNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblOfficeName = new System.Windows.Forms.Label();
            this.txtOfficeName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblOfficeAddress = new System.Windows.Forms.Label();
            this.txtOfficeAddress = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblOfficeContactNo = new System.Windows.Forms.Label();
            this.txtOfficeContactNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblCardNo = new System.Windows.Forms.Label();
            this.txtCardNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblPrivilege = new System.Windows.Forms.Label();
            this.cboPrivilege = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cboGroup = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboStatus = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblPhotoPath = new System.Windows.Forms.Label();
            this.txtPhotoPath = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.npJoinDate = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.npBirthDate = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.lblCategory = new System.Windows.Forms.Label();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMemberId
            // 
            this.txtMemberId.Location = new System.Drawing.Point(0, 0);
            this.txtMemberId.Name = "txtMemberId";
            this.txtMemberId.Size = new System.Drawing.Size(10, 21);
            this.txtMemberId.Visible = false;
            this.txtMemberId.TabStop = false;
            // 
            // lblEnrollNo
            // 
            this.lblEnrollNo.AutoSize = true;
            this.lblEnrollNo.Location = new System.Drawing.Point(12, 48);
            this.lblEnrollNo.Name = "lblEnrollNo";
            this.lblEnrollNo.Text = "Enroll No.";
            // 
            // txtEnrollNo
            // 
            this.txtEnrollNo.Location = new System.Drawing.Point(130, 45);
            this.txtEnrollNo.Name = "txtEnrollNo";
            this.txtEnrollNo.Size = new System.Drawing.Size(220, 21);
            this.txtEnrollNo.TabIndex = 1;
            // 
            // lblMemberName
            // 
            this.lblMemberName.AutoSize = true;
            this.lblMemberName.Location = new System.Drawing.Point(12, 78);
            this.lblMemberName.Name = "lblMemberName";
            this.lblMemberName.Text = "Member Name";
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(130, 75);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(220, 21);
            this.txtMemberName.TabIndex = 2;
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = true;
            this.lblGender.Location = new System.Drawing.Point(12, 108);
            this.lblGender.Name = "lblGender";
            this.lblGender.Text = "Gender";
            // 
            // cboGender
            // 
            this.cboGender.Location = new System.Drawing.Point(130, 105);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(220, 21);
            this.cboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGender.TabIndex = 3;
            // 
            // lblJoinDate
            // 
            this.lblJoinDate.AutoSize = true;
            this.lblJoinDate.Location = new System.Drawing.Point(12, 138);
            this.lblJoinDate.Name = "lblJoinDate";
            this.lblJoinDate.Text = "Join Date";
            // 
            // dtJoinDate
            // 
            this.dtJoinDate.Location = new System.Drawing.Point(130, 135);
            this.dtJoinDate.Name = "dtJoinDate";
            this.dtJoinDate.Size = new System.Drawing.Size(220, 21);
            this.dtJoinDate.TabIndex = 4;
            this.dtJoinDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = true;
            this.lblBirthDate.Location = new System.Drawing.Point(12, 168);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Text = "Birth Date";
            // 
            // dtBirthDate
            // 
            this.dtBirthDate.Location = new System.Drawing.Point(130, 165);
            this.dtBirthDate.Name = "dtBirthDate";
            this.dtBirthDate.Size = new System.Drawing.Size(220, 21);
            this.dtBirthDate.TabIndex = 5;
            this.dtBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblEducation
            // 
            this.lblEducation.AutoSize = true;
            this.lblEducation.Location = new System.Drawing.Point(12, 198);
            this.lblEducation.Name = "lblEducation";
            this.lblEducation.Text = "Education";
            // 
            // cboEducation
            // 
            this.cboEducation.Location = new System.Drawing.Point(130, 195);
            this.cboEducation.Name = "cboEducation";
            this.cboEducation.Size = new System.Drawing.Size(220, 21);
            this.cboEducation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEducation.TabIndex = 6;
            // 
            // lblDesignation
            // 
            this.lblDesignation.AutoSize = true;
            this.lblDesignation.Location = new System.Drawing.Point(12, 228);
            this.lblDesignation.Name = "lblDesignation";
            this.lblDesignation.Text = "Job Title";
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(130, 225);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(220, 21);
            this.txtDesignation.TabIndex = 7;
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.AutoSize = true;
            this.lblMobileNo.Location = new System.Drawing.Point(12, 258);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Text = "Mobile No.";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(130, 255);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(220, 21);
            this.txtMobileNo.TabIndex = 8;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 288);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(130, 285);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(220, 21);
            this.txtEmail.TabIndex = 9;
            // 
            // lblHomeAddress
            // 
            this.lblHomeAddress.AutoSize = true;
            this.lblHomeAddress.Location = new System.Drawing.Point(12, 318);
            this.lblHomeAddress.Name = "lblHomeAddress";
            this.lblHomeAddress.Text = "Home Address";
            // 
            // txtHomeAddress
            // 
            this.txtHomeAddress.Location = new System.Drawing.Point(130, 315);
            this.txtHomeAddress.Name = "txtHomeAddress";
            this.txtHomeAddress.Size = new System.Drawing.Size(220, 21);
            this.txtHomeAddress.TabIndex = 10;
            // 
            // lblHomeContactNo
            // 
            this.lblHomeContactNo.AutoSize = true;
            this.lblHomeContactNo.Location = new System.Drawing.Point(12, 348);
            this.lblHomeContactNo.Name = "lblHomeContactNo";
            this.lblHomeContactNo.Text = "Home Contact No";
            // 
            // txtHomeContactNo
            // 
            this.txtHomeContactNo.Location = new System.Drawing.Point(130, 345);
            this.txtHomeContactNo.Name = "txtHomeContactNo";
            this.txtHomeContactNo.Size = new System.Drawing.Size(220, 21);
            this.txtHomeContactNo.TabIndex = 11;
            // 
            // lblOfficeName
            // 
            this.lblOfficeName.AutoSize = true;
            this.lblOfficeName.Location = new System.Drawing.Point(380, 48);
            this.lblOfficeName.Name = "lblOfficeName";
            this.lblOfficeName.Text = "Office Name";
            // 
            // txtOfficeName
            // 
            this.txtOfficeName.Location = new System.Drawing.Point(500, 45);
            this.txtOfficeName.Name = "txtOfficeName";
            this.txtOfficeName.Size = new System.Drawing.Size(220, 21);
            this.txtOfficeName.TabIndex = 20;
            // 
            // lblOfficeAddress
            // 
            this.lblOfficeAddress.AutoSize = true;
            this.lblOfficeAddress.Location = new System.Drawing.Point(380, 78);
            this.lblOfficeAddress.Name = "lblOfficeAddress";
            this.lblOfficeAddress.Text = "Office Address";
            // 
            // txtOfficeAddress
            // 
            this.txtOfficeAddress.Location = new System.Drawing.Point(500, 75);
            this.txtOfficeAddress.Name = "txtOfficeAddress";
            this.txtOfficeAddress.Size = new System.Drawing.Size(220, 21);
            this.txtOfficeAddress.TabIndex = 21;
            // 
            // lblOfficeContactNo
            // 
            this.lblOfficeContactNo.AutoSize = true;
            this.lblOfficeContactNo.Location = new System.Drawing.Point(380, 108);
            this.lblOfficeContactNo.Name = "lblOfficeContactNo";
            this.lblOfficeContactNo.Text = "Office Contact No";
            // 
            // txtOfficeContactNo
            // 
            this.txtOfficeContactNo.Location = new System.Drawing.Point(500, 105);
            this.txtOfficeContactNo.Name = "txtOfficeContactNo";
            this.txtOfficeContactNo.Size = new System.Drawing.Size(220, 21);
            this.txtOfficeContactNo.TabIndex = 22;
            // 
            // lblCardNo
            // 
            this.lblCardNo.AutoSize = true;
            this.lblCardNo.Location = new System.Drawing.Point(380, 138);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Text = "Card No.";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Location = new System.Drawing.Point(500, 135);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(220, 21);
            this.txtCardNo.TabIndex = 23;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(380, 168);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(500, 165);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(220, 21);
            this.txtPassword.TabIndex = 24;
            // 
            // lblPrivilege
            // 
            this.lblPrivilege.AutoSize = true;
            this.lblPrivilege.Location = new System.Drawing.Point(380, 198);
            this.lblPrivilege.Name = "lblPrivilege";
            this.lblPrivilege.Text = "Privilege";
            // 
            // cboPrivilege
            // 
            this.cboPrivilege.Location = new System.Drawing.Point(500, 195);
            this.cboPrivilege.Name = "cboPrivilege";
            this.cboPrivilege.Size = new System.Drawing.Size(220, 21);
            this.cboPrivilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrivilege.TabIndex = 25;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(380, 228);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "Time Zone Group";
            // 
            // cboGroup
            // 
            this.cboGroup.Location = new System.Drawing.Point(500, 225);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(220, 21);
            this.cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroup.TabIndex = 26;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(380, 258);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status";
            // 
            // cboStatus
            // 
            this.cboStatus.Location = new System.Drawing.Point(500, 255);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(220, 21);
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.TabIndex = 27;
            this.cboStatus.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SelectFirst;
            // 
            // lblPhotoPath
            // 
            this.lblPhotoPath.AutoSize = true;
            this.lblPhotoPath.Location = new System.Drawing.Point(380, 288);
            this.lblPhotoPath.Name = "lblPhotoPath";
            this.lblPhotoPath.Text = "Photo";
            // 
            // txtPhotoPath
            // 
            this.txtPhotoPath.Location = new System.Drawing.Point(500, 285);
            this.txtPhotoPath.Name = "txtPhotoPath";
            this.txtPhotoPath.Size = new System.Drawing.Size(185, 21);
            this.txtPhotoPath.TabIndex = 28;
            // 
            // npJoinDate
            // 
            this.npJoinDate.Location = new System.Drawing.Point(130, 135);
            this.npJoinDate.Name = "npJoinDate";
            this.npJoinDate.Size = new System.Drawing.Size(220, 21);
            this.npJoinDate.TabIndex = 4;
            // 
            // npBirthDate
            // 
            this.npBirthDate.Location = new System.Drawing.Point(130, 165);
            this.npBirthDate.Name = "npBirthDate";
            this.npBirthDate.Size = new System.Drawing.Size(220, 21);
            this.npBirthDate.TabIndex = 5;
            // 
            // btnPhoto
            // 
            this.btnPhoto.Location = new System.Drawing.Point(692, 284);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(28, 21);
            this.btnPhoto.TabIndex = 29;
            this.btnPhoto.Text = "...";
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 385);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Categories";
            // 
            // Grid
            // 
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colCategory,
            this.colSelect,
            this.colAmount});
            this.Grid.Location = new System.Drawing.Point(12, 405);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(708, 110);
            this.Grid.TabIndex = 30;
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.RowHeadersVisible = false;
            // 
            // colID
            // 
            this.colID.Name = "colID";
            this.colID.HeaderText = "ID";
            this.colID.Visible = false;
            // 
            // colCategory
            // 
            this.colCategory.Name = "colCategory";
            this.colCategory.HeaderText = "Category";
            this.colCategory.ReadOnly = true;
            this.colCategory.Width = 300;
            // 
            // colSelect
            // 
            this.colSelect.Name = "colSelect";
            this.colSelect.HeaderText = "Select";
            this.colSelect.Width = 80;
            // 
            // colAmount
            // 
            this.colAmount.Name = "colAmount";
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Width = 150;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(500, 525);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(105, 30);
            this.cmdSave.TabIndex = 31;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Image = global::Attendance.Properties.Resources.save;
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(615, 525);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(105, 30);
            this.cmdCancel.TabIndex = 32;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(716, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(697, 6);
            // 
            // frmEmployeeNew
            // 
            this.ClientSize = new System.Drawing.Size(735, 565);
            this.Controls.Add(this.txtMemberId);
            this.Controls.Add(this.lblEnrollNo);
            this.Controls.Add(this.txtEnrollNo);
            this.Controls.Add(this.lblMemberName);
            this.Controls.Add(this.txtMemberName);
            this.Controls.Add(this.lblGender);
            this.Controls.Add(this.cboGender);
            this.Controls.Add(this.lblJoinDate);
            this.Controls.Add(this.dtJoinDate);
            this.Controls.Add(this.lblBirthDate);
            this.Controls.Add(this.dtBirthDate);
            this.Controls.Add(this.lblEducation);
            this.Controls.Add(this.cboEducation);
            this.Controls.Add(this.lblDesignation);
            this.Controls.Add(this.txtDesignation);
            this.Controls.Add(this.lblMobileNo);
            this.Controls.Add(this.txtMobileNo);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblHomeAddress);
            this.Controls.Add(this.txtHomeAddress);
            this.Controls.Add(this.lblHomeContactNo);
            this.Controls.Add(this.txtHomeContactNo);
            this.Controls.Add(this.lblOfficeName);
            this.Controls.Add(this.txtOfficeName);
            this.Controls.Add(this.lblOfficeAddress);
            this.Controls.Add(this.txtOfficeAddress);
            this.Controls.Add(this.lblOfficeContactNo);
            this.Controls.Add(this.txtOfficeContactNo);
            this.Controls.Add(this.lblCardNo);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPrivilege);
            this.Controls.Add(this.cboPrivilege);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cboGroup);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblPhotoPath);
            this.Controls.Add(this.txtPhotoPath);
            this.Controls.Add(this.npJoinDate);
            this.Controls.Add(this.npBirthDate);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmEmployeeNew";
            this.Text = "Member Entry";
            this.Load += new System.EventHandler(this.frmEmployeeNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ElvaRio.WinForms.Views.CrudeTextBox txtMemberId;
        private System.Windows.Forms.Label lblEnrollNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEnrollNo;
        private System.Windows.Forms.Label lblMemberName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMemberName;
        private System.Windows.Forms.Label lblGender;
        private ElvaRio.WinForms.Views.CrudeComboBox cboGender;
        private System.Windows.Forms.Label lblJoinDate;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtJoinDate;
        private System.Windows.Forms.Label lblBirthDate;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtBirthDate;
        private System.Windows.Forms.Label lblEducation;
        private ElvaRio.WinForms.Views.CrudeComboBox cboEducation;
        private System.Windows.Forms.Label lblDesignation;
        private ElvaRio.WinForms.Views.CrudeTextBox txtDesignation;
        private System.Windows.Forms.Label lblMobileNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMobileNo;
        private System.Windows.Forms.Label lblEmail;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEmail;
        private System.Windows.Forms.Label lblHomeAddress;
        private ElvaRio.WinForms.Views.CrudeTextBox txtHomeAddress;
        private System.Windows.Forms.Label lblHomeContactNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtHomeContactNo;
        private System.Windows.Forms.Label lblOfficeName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtOfficeName;
        private System.Windows.Forms.Label lblOfficeAddress;
        private ElvaRio.WinForms.Views.CrudeTextBox txtOfficeAddress;
        private System.Windows.Forms.Label lblOfficeContactNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtOfficeContactNo;
        private System.Windows.Forms.Label lblCardNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtCardNo;
        private System.Windows.Forms.Label lblPassword;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPassword;
        private System.Windows.Forms.Label lblPrivilege;
        private ElvaRio.WinForms.Views.CrudeComboBox cboPrivilege;
        private System.Windows.Forms.Label lblGroup;
        private ElvaRio.WinForms.Views.CrudeComboBox cboGroup;
        private System.Windows.Forms.Label lblStatus;
        private ElvaRio.WinForms.Views.CrudeComboBox cboStatus;
        private System.Windows.Forms.Label lblPhotoPath;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPhotoPath;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npJoinDate;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npBirthDate;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
