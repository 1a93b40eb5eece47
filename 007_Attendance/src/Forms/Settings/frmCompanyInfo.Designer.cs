namespace Attendance.Forms.Settings
{
    partial class frmCompanyInfo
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
            this.lblOrganizationName = new System.Windows.Forms.Label();
            this.txtOrganizationName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblMailingAddress = new System.Windows.Forms.Label();
            this.txtMailingAddress = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.txtPhoneNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblPanNo = new System.Windows.Forms.Label();
            this.txtPanNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblRegistrationNo = new System.Windows.Forms.Label();
            this.txtRegistrationNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblRegistrationKey = new System.Windows.Forms.Label();
            this.txtRegistrationKey = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSoftwareOperator = new System.Windows.Forms.Label();
            this.txtSoftwareOperator = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblFiscalYear = new System.Windows.Forms.Label();
            this.cboFiscalYear = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.cboDateFormat = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblDeviceAutoConnect = new System.Windows.Forms.Label();
            this.cboDeviceAutoConnect = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblRealTimeEvents = new System.Windows.Forms.Label();
            this.cboRealTimeEvents = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblAutoLogon = new System.Windows.Forms.Label();
            this.cboAutoLogon = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblPhotoPath = new System.Windows.Forms.Label();
            this.txtPhotoPath = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.txtSupplierName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSupplierAddress = new System.Windows.Forms.Label();
            this.txtSupplierAddress = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSupplierEmail = new System.Windows.Forms.Label();
            this.txtSupplierEmail = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSupplierPhone = new System.Windows.Forms.Label();
            this.txtSupplierPhone = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSupplierOfficer = new System.Windows.Forms.Label();
            this.txtSupplierOfficer = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSmsUrl = new System.Windows.Forms.Label();
            this.txtSmsUrl = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSmsTokenKey = new System.Windows.Forms.Label();
            this.txtSmsTokenKey = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSmsClientCode = new System.Windows.Forms.Label();
            this.txtSmsClientCode = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSmsDays = new System.Windows.Forms.Label();
            this.txtSmsDays = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblSmsMessageFormat = new System.Windows.Forms.Label();
            this.txtSmsMessageFormat = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblExpireSmsNotify = new System.Windows.Forms.Label();
            this.cboExpireSmsNotify = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblExpireEmail = new System.Windows.Forms.Label();
            this.cboExpireEmail = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblEmailMessageFormat = new System.Windows.Forms.Label();
            this.txtEmailMessageFormat = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblAutoBackup = new System.Windows.Forms.Label();
            this.cboAutoBackup = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lblBackupLocation = new System.Windows.Forms.Label();
            this.txtBackupLocation = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtid
            // 
            this.txtid.Name = "txtid";
            this.txtid.Visible = false;
            // 
            // lblOrganizationName
            // 
            this.lblOrganizationName.AutoSize = true;
            this.lblOrganizationName.Location = new System.Drawing.Point(20, 55);
            this.lblOrganizationName.Name = "lblOrganizationName";
            this.lblOrganizationName.Text = "Organization Name";
            // 
            // txtOrganizationName
            // 
            this.txtOrganizationName.Location = new System.Drawing.Point(180, 52);
            this.txtOrganizationName.Name = "txtOrganizationName";
            this.txtOrganizationName.Size = new System.Drawing.Size(220, 22);
            this.txtOrganizationName.TabIndex = 0;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(20, 85);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(180, 82);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(220, 22);
            this.txtAddress.TabIndex = 1;
            // 
            // lblMailingAddress
            // 
            this.lblMailingAddress.AutoSize = true;
            this.lblMailingAddress.Location = new System.Drawing.Point(20, 115);
            this.lblMailingAddress.Name = "lblMailingAddress";
            this.lblMailingAddress.Text = "Mailing Address";
            // 
            // txtMailingAddress
            // 
            this.txtMailingAddress.Location = new System.Drawing.Point(180, 112);
            this.txtMailingAddress.Name = "txtMailingAddress";
            this.txtMailingAddress.Size = new System.Drawing.Size(220, 22);
            this.txtMailingAddress.TabIndex = 2;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.Location = new System.Drawing.Point(20, 145);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Text = "Phone No.";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(180, 142);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(220, 22);
            this.txtPhoneNo.TabIndex = 3;
            // 
            // lblPanNo
            // 
            this.lblPanNo.AutoSize = true;
            this.lblPanNo.Location = new System.Drawing.Point(20, 175);
            this.lblPanNo.Name = "lblPanNo";
            this.lblPanNo.Text = "PAN No.";
            // 
            // txtPanNo
            // 
            this.txtPanNo.Location = new System.Drawing.Point(180, 172);
            this.txtPanNo.Name = "txtPanNo";
            this.txtPanNo.Size = new System.Drawing.Size(220, 22);
            this.txtPanNo.TabIndex = 4;
            // 
            // lblRegistrationNo
            // 
            this.lblRegistrationNo.AutoSize = true;
            this.lblRegistrationNo.Location = new System.Drawing.Point(20, 205);
            this.lblRegistrationNo.Name = "lblRegistrationNo";
            this.lblRegistrationNo.Text = "Registration No.";
            // 
            // txtRegistrationNo
            // 
            this.txtRegistrationNo.Location = new System.Drawing.Point(180, 202);
            this.txtRegistrationNo.Name = "txtRegistrationNo";
            this.txtRegistrationNo.Size = new System.Drawing.Size(220, 22);
            this.txtRegistrationNo.TabIndex = 5;
            // 
            // lblRegistrationKey
            // 
            this.lblRegistrationKey.AutoSize = true;
            this.lblRegistrationKey.Location = new System.Drawing.Point(20, 235);
            this.lblRegistrationKey.Name = "lblRegistrationKey";
            this.lblRegistrationKey.Text = "Registration Key";
            // 
            // txtRegistrationKey
            // 
            this.txtRegistrationKey.Location = new System.Drawing.Point(180, 232);
            this.txtRegistrationKey.Name = "txtRegistrationKey";
            this.txtRegistrationKey.Size = new System.Drawing.Size(220, 22);
            this.txtRegistrationKey.TabIndex = 6;
            // 
            // lblSoftwareOperator
            // 
            this.lblSoftwareOperator.AutoSize = true;
            this.lblSoftwareOperator.Location = new System.Drawing.Point(20, 265);
            this.lblSoftwareOperator.Name = "lblSoftwareOperator";
            this.lblSoftwareOperator.Text = "Software Operator";
            // 
            // txtSoftwareOperator
            // 
            this.txtSoftwareOperator.Location = new System.Drawing.Point(180, 262);
            this.txtSoftwareOperator.Name = "txtSoftwareOperator";
            this.txtSoftwareOperator.Size = new System.Drawing.Size(220, 22);
            this.txtSoftwareOperator.TabIndex = 7;
            // 
            // lblFiscalYear
            // 
            this.lblFiscalYear.AutoSize = true;
            this.lblFiscalYear.Location = new System.Drawing.Point(20, 295);
            this.lblFiscalYear.Name = "lblFiscalYear";
            this.lblFiscalYear.Text = "Fiscal Year";
            // 
            // cboFiscalYear
            // 
            this.cboFiscalYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFiscalYear.Location = new System.Drawing.Point(180, 292);
            this.cboFiscalYear.Name = "cboFiscalYear";
            this.cboFiscalYear.Size = new System.Drawing.Size(220, 22);
            this.cboFiscalYear.TabIndex = 8;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AutoSize = true;
            this.lblDateFormat.Location = new System.Drawing.Point(20, 325);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Text = "English Dates";
            // 
            // cboDateFormat
            // 
            this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormat.Location = new System.Drawing.Point(180, 322);
            this.cboDateFormat.Name = "cboDateFormat";
            this.cboDateFormat.Size = new System.Drawing.Size(220, 22);
            this.cboDateFormat.TabIndex = 9;
            // 
            // lblDeviceAutoConnect
            // 
            this.lblDeviceAutoConnect.AutoSize = true;
            this.lblDeviceAutoConnect.Location = new System.Drawing.Point(20, 355);
            this.lblDeviceAutoConnect.Name = "lblDeviceAutoConnect";
            this.lblDeviceAutoConnect.Text = "Auto Connect Devices";
            // 
            // cboDeviceAutoConnect
            // 
            this.cboDeviceAutoConnect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceAutoConnect.Location = new System.Drawing.Point(180, 352);
            this.cboDeviceAutoConnect.Name = "cboDeviceAutoConnect";
            this.cboDeviceAutoConnect.Size = new System.Drawing.Size(220, 22);
            this.cboDeviceAutoConnect.TabIndex = 10;
            // 
            // lblRealTimeEvents
            // 
            this.lblRealTimeEvents.AutoSize = true;
            this.lblRealTimeEvents.Location = new System.Drawing.Point(20, 385);
            this.lblRealTimeEvents.Name = "lblRealTimeEvents";
            this.lblRealTimeEvents.Text = "Real Time Events";
            // 
            // cboRealTimeEvents
            // 
            this.cboRealTimeEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRealTimeEvents.Location = new System.Drawing.Point(180, 382);
            this.cboRealTimeEvents.Name = "cboRealTimeEvents";
            this.cboRealTimeEvents.Size = new System.Drawing.Size(220, 22);
            this.cboRealTimeEvents.TabIndex = 11;
            // 
            // lblAutoLogon
            // 
            this.lblAutoLogon.AutoSize = true;
            this.lblAutoLogon.Location = new System.Drawing.Point(20, 415);
            this.lblAutoLogon.Name = "lblAutoLogon";
            this.lblAutoLogon.Text = "Auto Logon";
            // 
            // cboAutoLogon
            // 
            this.cboAutoLogon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoLogon.Location = new System.Drawing.Point(180, 412);
            this.cboAutoLogon.Name = "cboAutoLogon";
            this.cboAutoLogon.Size = new System.Drawing.Size(220, 22);
            this.cboAutoLogon.TabIndex = 12;
            // 
            // lblPhotoPath
            // 
            this.lblPhotoPath.AutoSize = true;
            this.lblPhotoPath.Location = new System.Drawing.Point(20, 445);
            this.lblPhotoPath.Name = "lblPhotoPath";
            this.lblPhotoPath.Text = "Photo Path";
            // 
            // txtPhotoPath
            // 
            this.txtPhotoPath.Location = new System.Drawing.Point(180, 442);
            this.txtPhotoPath.Name = "txtPhotoPath";
            this.txtPhotoPath.Size = new System.Drawing.Size(220, 22);
            this.txtPhotoPath.TabIndex = 13;
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.AutoSize = true;
            this.lblSupplierName.Location = new System.Drawing.Point(430, 55);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Text = "Supplier Name";
            // 
            // txtSupplierName
            // 
            this.txtSupplierName.Location = new System.Drawing.Point(590, 52);
            this.txtSupplierName.Name = "txtSupplierName";
            this.txtSupplierName.Size = new System.Drawing.Size(220, 22);
            this.txtSupplierName.TabIndex = 14;
            // 
            // lblSupplierAddress
            // 
            this.lblSupplierAddress.AutoSize = true;
            this.lblSupplierAddress.Location = new System.Drawing.Point(430, 85);
            this.lblSupplierAddress.Name = "lblSupplierAddress";
            this.lblSupplierAddress.Text = "Supplier Address";
            // 
            // txtSupplierAddress
            // 
            this.txtSupplierAddress.Location = new System.Drawing.Point(590, 82);
            this.txtSupplierAddress.Name = "txtSupplierAddress";
            this.txtSupplierAddress.Size = new System.Drawing.Size(220, 22);
            this.txtSupplierAddress.TabIndex = 15;
            // 
            // lblSupplierEmail
            // 
            this.lblSupplierEmail.AutoSize = true;
            this.lblSupplierEmail.Location = new System.Drawing.Point(430, 115);
            this.lblSupplierEmail.Name = "lblSupplierEmail";
            this.lblSupplierEmail.Text = "Supplier E-mail";
            // 
            // txtSupplierEmail
            // 
            this.txtSupplierEmail.Location = new System.Drawing.Point(590, 112);
            this.txtSupplierEmail.Name = "txtSupplierEmail";
            this.txtSupplierEmail.Size = new System.Drawing.Size(220, 22);
            this.txtSupplierEmail.TabIndex = 16;
            // 
            // lblSupplierPhone
            // 
            this.lblSupplierPhone.AutoSize = true;
            this.lblSupplierPhone.Location = new System.Drawing.Point(430, 145);
            this.lblSupplierPhone.Name = "lblSupplierPhone";
            this.lblSupplierPhone.Text = "Supplier Phone";
            // 
            // txtSupplierPhone
            // 
            this.txtSupplierPhone.Location = new System.Drawing.Point(590, 142);
            this.txtSupplierPhone.Name = "txtSupplierPhone";
            this.txtSupplierPhone.Size = new System.Drawing.Size(220, 22);
            this.txtSupplierPhone.TabIndex = 17;
            // 
            // lblSupplierOfficer
            // 
            this.lblSupplierOfficer.AutoSize = true;
            this.lblSupplierOfficer.Location = new System.Drawing.Point(430, 175);
            this.lblSupplierOfficer.Name = "lblSupplierOfficer";
            this.lblSupplierOfficer.Text = "Supplier Officer";
            // 
            // txtSupplierOfficer
            // 
            this.txtSupplierOfficer.Location = new System.Drawing.Point(590, 172);
            this.txtSupplierOfficer.Name = "txtSupplierOfficer";
            this.txtSupplierOfficer.Size = new System.Drawing.Size(220, 22);
            this.txtSupplierOfficer.TabIndex = 18;
            // 
            // lblSmsUrl
            // 
            this.lblSmsUrl.AutoSize = true;
            this.lblSmsUrl.Location = new System.Drawing.Point(430, 205);
            this.lblSmsUrl.Name = "lblSmsUrl";
            this.lblSmsUrl.Text = "SMS URL";
            // 
            // txtSmsUrl
            // 
            this.txtSmsUrl.Location = new System.Drawing.Point(590, 202);
            this.txtSmsUrl.Name = "txtSmsUrl";
            this.txtSmsUrl.Size = new System.Drawing.Size(220, 22);
            this.txtSmsUrl.TabIndex = 19;
            // 
            // lblSmsTokenKey
            // 
            this.lblSmsTokenKey.AutoSize = true;
            this.lblSmsTokenKey.Location = new System.Drawing.Point(430, 235);
            this.lblSmsTokenKey.Name = "lblSmsTokenKey";
            this.lblSmsTokenKey.Text = "SMS Token Key";
            // 
            // txtSmsTokenKey
            // 
            this.txtSmsTokenKey.Location = new System.Drawing.Point(590, 232);
            this.txtSmsTokenKey.Name = "txtSmsTokenKey";
            this.txtSmsTokenKey.Size = new System.Drawing.Size(220, 22);
            this.txtSmsTokenKey.TabIndex = 20;
            // 
            // lblSmsClientCode
            // 
            this.lblSmsClientCode.AutoSize = true;
            this.lblSmsClientCode.Location = new System.Drawing.Point(430, 265);
            this.lblSmsClientCode.Name = "lblSmsClientCode";
            this.lblSmsClientCode.Text = "SMS Client Code";
            // 
            // txtSmsClientCode
            // 
            this.txtSmsClientCode.Location = new System.Drawing.Point(590, 262);
            this.txtSmsClientCode.Name = "txtSmsClientCode";
            this.txtSmsClientCode.Size = new System.Drawing.Size(220, 22);
            this.txtSmsClientCode.TabIndex = 21;
            // 
            // lblSmsDays
            // 
            this.lblSmsDays.AutoSize = true;
            this.lblSmsDays.Location = new System.Drawing.Point(430, 295);
            this.lblSmsDays.Name = "lblSmsDays";
            this.lblSmsDays.Text = "SMS Days Before Expiry";
            // 
            // txtSmsDays
            // 
            this.txtSmsDays.Location = new System.Drawing.Point(590, 292);
            this.txtSmsDays.Name = "txtSmsDays";
            this.txtSmsDays.Size = new System.Drawing.Size(220, 22);
            this.txtSmsDays.TabIndex = 22;
            // 
            // lblSmsMessageFormat
            // 
            this.lblSmsMessageFormat.AutoSize = true;
            this.lblSmsMessageFormat.Location = new System.Drawing.Point(430, 325);
            this.lblSmsMessageFormat.Name = "lblSmsMessageFormat";
            this.lblSmsMessageFormat.Text = "SMS Message";
            // 
            // txtSmsMessageFormat
            // 
            this.txtSmsMessageFormat.Location = new System.Drawing.Point(590, 322);
            this.txtSmsMessageFormat.Name = "txtSmsMessageFormat";
            this.txtSmsMessageFormat.Size = new System.Drawing.Size(220, 22);
            this.txtSmsMessageFormat.TabIndex = 23;
            // 
            // lblExpireSmsNotify
            // 
            this.lblExpireSmsNotify.AutoSize = true;
            this.lblExpireSmsNotify.Location = new System.Drawing.Point(430, 355);
            this.lblExpireSmsNotify.Name = "lblExpireSmsNotify";
            this.lblExpireSmsNotify.Text = "SMS Expiry Notice";
            // 
            // cboExpireSmsNotify
            // 
            this.cboExpireSmsNotify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpireSmsNotify.Location = new System.Drawing.Point(590, 352);
            this.cboExpireSmsNotify.Name = "cboExpireSmsNotify";
            this.cboExpireSmsNotify.Size = new System.Drawing.Size(220, 22);
            this.cboExpireSmsNotify.TabIndex = 24;
            // 
            // lblExpireEmail
            // 
            this.lblExpireEmail.AutoSize = true;
            this.lblExpireEmail.Location = new System.Drawing.Point(430, 385);
            this.lblExpireEmail.Name = "lblExpireEmail";
            this.lblExpireEmail.Text = "E-mail Expiry Notice";
            // 
            // cboExpireEmail
            // 
            this.cboExpireEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpireEmail.Location = new System.Drawing.Point(590, 382);
            this.cboExpireEmail.Name = "cboExpireEmail";
            this.cboExpireEmail.Size = new System.Drawing.Size(220, 22);
            this.cboExpireEmail.TabIndex = 25;
            // 
            // lblEmailMessageFormat
            // 
            this.lblEmailMessageFormat.AutoSize = true;
            this.lblEmailMessageFormat.Location = new System.Drawing.Point(430, 415);
            this.lblEmailMessageFormat.Name = "lblEmailMessageFormat";
            this.lblEmailMessageFormat.Text = "E-mail Message";
            // 
            // txtEmailMessageFormat
            // 
            this.txtEmailMessageFormat.Location = new System.Drawing.Point(590, 412);
            this.txtEmailMessageFormat.Name = "txtEmailMessageFormat";
            this.txtEmailMessageFormat.Size = new System.Drawing.Size(220, 22);
            this.txtEmailMessageFormat.TabIndex = 26;
            // 
            // lblAutoBackup
            // 
            this.lblAutoBackup.AutoSize = true;
            this.lblAutoBackup.Location = new System.Drawing.Point(430, 445);
            this.lblAutoBackup.Name = "lblAutoBackup";
            this.lblAutoBackup.Text = "Auto Backup";
            // 
            // cboAutoBackup
            // 
            this.cboAutoBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoBackup.Location = new System.Drawing.Point(590, 442);
            this.cboAutoBackup.Name = "cboAutoBackup";
            this.cboAutoBackup.Size = new System.Drawing.Size(220, 22);
            this.cboAutoBackup.TabIndex = 27;
            // 
            // lblBackupLocation
            // 
            this.lblBackupLocation.AutoSize = true;
            this.lblBackupLocation.Location = new System.Drawing.Point(430, 475);
            this.lblBackupLocation.Name = "lblBackupLocation";
            this.lblBackupLocation.Text = "Backup Location";
            // 
            // txtBackupLocation
            // 
            this.txtBackupLocation.Location = new System.Drawing.Point(590, 472);
            this.txtBackupLocation.Name = "txtBackupLocation";
            this.txtBackupLocation.Size = new System.Drawing.Size(220, 22);
            this.txtBackupLocation.TabIndex = 28;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(600, 512);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(95, 30);
            this.cmdSave.TabIndex = 29;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(705, 512);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(95, 30);
            this.cmdCancel.TabIndex = 30;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(801, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(782, 6);
            // 
            // frmCompanyInfo
            // 
            this.ClientSize = new System.Drawing.Size(820, 562);
            this.Controls.Add(this.txtid);
            this.Controls.Add(this.lblOrganizationName);
            this.Controls.Add(this.txtOrganizationName);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblMailingAddress);
            this.Controls.Add(this.txtMailingAddress);
            this.Controls.Add(this.lblPhoneNo);
            this.Controls.Add(this.txtPhoneNo);
            this.Controls.Add(this.lblPanNo);
            this.Controls.Add(this.txtPanNo);
            this.Controls.Add(this.lblRegistrationNo);
            this.Controls.Add(this.txtRegistrationNo);
            this.Controls.Add(this.lblRegistrationKey);
            this.Controls.Add(this.txtRegistrationKey);
            this.Controls.Add(this.lblSoftwareOperator);
            this.Controls.Add(this.txtSoftwareOperator);
            this.Controls.Add(this.lblFiscalYear);
            this.Controls.Add(this.cboFiscalYear);
            this.Controls.Add(this.lblDateFormat);
            this.Controls.Add(this.cboDateFormat);
            this.Controls.Add(this.lblDeviceAutoConnect);
            this.Controls.Add(this.cboDeviceAutoConnect);
            this.Controls.Add(this.lblRealTimeEvents);
            this.Controls.Add(this.cboRealTimeEvents);
            this.Controls.Add(this.lblAutoLogon);
            this.Controls.Add(this.cboAutoLogon);
            this.Controls.Add(this.lblPhotoPath);
            this.Controls.Add(this.txtPhotoPath);
            this.Controls.Add(this.lblSupplierName);
            this.Controls.Add(this.txtSupplierName);
            this.Controls.Add(this.lblSupplierAddress);
            this.Controls.Add(this.txtSupplierAddress);
            this.Controls.Add(this.lblSupplierEmail);
            this.Controls.Add(this.txtSupplierEmail);
            this.Controls.Add(this.lblSupplierPhone);
            this.Controls.Add(this.txtSupplierPhone);
            this.Controls.Add(this.lblSupplierOfficer);
            this.Controls.Add(this.txtSupplierOfficer);
            this.Controls.Add(this.lblSmsUrl);
            this.Controls.Add(this.txtSmsUrl);
            this.Controls.Add(this.lblSmsTokenKey);
            this.Controls.Add(this.txtSmsTokenKey);
            this.Controls.Add(this.lblSmsClientCode);
            this.Controls.Add(this.txtSmsClientCode);
            this.Controls.Add(this.lblSmsDays);
            this.Controls.Add(this.txtSmsDays);
            this.Controls.Add(this.lblSmsMessageFormat);
            this.Controls.Add(this.txtSmsMessageFormat);
            this.Controls.Add(this.lblExpireSmsNotify);
            this.Controls.Add(this.cboExpireSmsNotify);
            this.Controls.Add(this.lblExpireEmail);
            this.Controls.Add(this.cboExpireEmail);
            this.Controls.Add(this.lblEmailMessageFormat);
            this.Controls.Add(this.txtEmailMessageFormat);
            this.Controls.Add(this.lblAutoBackup);
            this.Controls.Add(this.cboAutoBackup);
            this.Controls.Add(this.lblBackupLocation);
            this.Controls.Add(this.txtBackupLocation);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmCompanyInfo";
            this.Text = "Company Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label lblOrganizationName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtOrganizationName;
        private System.Windows.Forms.Label lblAddress;
        private ElvaRio.WinForms.Views.CrudeTextBox txtAddress;
        private System.Windows.Forms.Label lblMailingAddress;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMailingAddress;
        private System.Windows.Forms.Label lblPhoneNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPhoneNo;
        private System.Windows.Forms.Label lblPanNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPanNo;
        private System.Windows.Forms.Label lblRegistrationNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtRegistrationNo;
        private System.Windows.Forms.Label lblRegistrationKey;
        private ElvaRio.WinForms.Views.CrudeTextBox txtRegistrationKey;
        private System.Windows.Forms.Label lblSoftwareOperator;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSoftwareOperator;
        private System.Windows.Forms.Label lblFiscalYear;
        private ElvaRio.WinForms.Views.CrudeComboBox cboFiscalYear;
        private System.Windows.Forms.Label lblDateFormat;
        private ElvaRio.WinForms.Views.CrudeComboBox cboDateFormat;
        private System.Windows.Forms.Label lblDeviceAutoConnect;
        private ElvaRio.WinForms.Views.CrudeComboBox cboDeviceAutoConnect;
        private System.Windows.Forms.Label lblRealTimeEvents;
        private ElvaRio.WinForms.Views.CrudeComboBox cboRealTimeEvents;
        private System.Windows.Forms.Label lblAutoLogon;
        private ElvaRio.WinForms.Views.CrudeComboBox cboAutoLogon;
        private System.Windows.Forms.Label lblPhotoPath;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPhotoPath;
        private System.Windows.Forms.Label lblSupplierName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSupplierName;
        private System.Windows.Forms.Label lblSupplierAddress;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSupplierAddress;
        private System.Windows.Forms.Label lblSupplierEmail;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSupplierEmail;
        private System.Windows.Forms.Label lblSupplierPhone;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSupplierPhone;
        private System.Windows.Forms.Label lblSupplierOfficer;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSupplierOfficer;
        private System.Windows.Forms.Label lblSmsUrl;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSmsUrl;
        private System.Windows.Forms.Label lblSmsTokenKey;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSmsTokenKey;
        private System.Windows.Forms.Label lblSmsClientCode;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSmsClientCode;
        private System.Windows.Forms.Label lblSmsDays;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSmsDays;
        private System.Windows.Forms.Label lblSmsMessageFormat;
        private ElvaRio.WinForms.Views.CrudeTextBox txtSmsMessageFormat;
        private System.Windows.Forms.Label lblExpireSmsNotify;
        private ElvaRio.WinForms.Views.CrudeComboBox cboExpireSmsNotify;
        private System.Windows.Forms.Label lblExpireEmail;
        private ElvaRio.WinForms.Views.CrudeComboBox cboExpireEmail;
        private System.Windows.Forms.Label lblEmailMessageFormat;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEmailMessageFormat;
        private System.Windows.Forms.Label lblAutoBackup;
        private ElvaRio.WinForms.Views.CrudeComboBox cboAutoBackup;
        private System.Windows.Forms.Label lblBackupLocation;
        private ElvaRio.WinForms.Views.CrudeTextBox txtBackupLocation;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
