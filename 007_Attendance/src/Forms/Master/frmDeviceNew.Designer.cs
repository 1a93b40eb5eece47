namespace Attendance.Forms.Master
{
    partial class frmDeviceNew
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtid = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIPAddress = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPort = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLicense = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboDeviceType = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDeviceNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboCategory = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 53);
            this.label1.Name = "label1";
            this.label1.Text = "ID";
            // 
            // txtid
            // 
            this.txtid.Location = new System.Drawing.Point(120, 50);
            this.txtid.Name = "txtid";
            this.txtid.Size = new System.Drawing.Size(60, 20);
            this.txtid.ReadOnly = true;
            this.txtid.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 83);
            this.label2.Name = "label2";
            this.label2.Text = "Device Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 80);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 20);
            this.txtName.MaxLength = 200;
            this.txtName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 113);
            this.label3.Name = "label3";
            this.label3.Text = "IP Address";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(120, 110);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(140, 20);
            this.txtIPAddress.MaxLength = 25;
            this.txtIPAddress.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Name = "label4";
            this.label4.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(120, 140);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 20);
            this.txtPort.Text = "4370";
            this.txtPort.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 173);
            this.label5.Name = "label5";
            this.label5.Text = "Comm Key";
            // 
            // txtLicense
            // 
            this.txtLicense.Location = new System.Drawing.Point(120, 170);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new System.Drawing.Size(140, 20);
            this.txtLicense.MaxLength = 100;
            this.txtLicense.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 203);
            this.label6.Name = "label6";
            this.label6.Text = "Device Type";
            // 
            // cboDeviceType
            // 
            this.cboDeviceType.Location = new System.Drawing.Point(120, 200);
            this.cboDeviceType.Name = "cboDeviceType";
            this.cboDeviceType.Size = new System.Drawing.Size(240, 20);
            this.cboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceType.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 233);
            this.label7.Name = "label7";
            this.label7.Text = "Device No.";
            // 
            // txtDeviceNo
            // 
            this.txtDeviceNo.Location = new System.Drawing.Point(120, 230);
            this.txtDeviceNo.Name = "txtDeviceNo";
            this.txtDeviceNo.Size = new System.Drawing.Size(140, 20);
            this.txtDeviceNo.MaxLength = 100;
            this.txtDeviceNo.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 263);
            this.label8.Name = "label8";
            this.label8.Text = "Category";
            // 
            // cboCategory
            // 
            this.cboCategory.Location = new System.Drawing.Point(120, 260);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(240, 20);
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.TabIndex = 6;
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::Attendance.Properties.Resources.Save_icon;
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.Location = new System.Drawing.Point(180, 300);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(85, 30);
            this.cmdSave.TabIndex = 7;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(275, 300);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(85, 30);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmDeviceNew
            // 
            this.ClientSize = new System.Drawing.Size(380, 345);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboDeviceType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDeviceNo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmDeviceNew";
            this.Text = "Device";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label label2;
        private ElvaRio.WinForms.Views.CrudeTextBox txtName;
        private System.Windows.Forms.Label label3;
        private ElvaRio.WinForms.Views.CrudeTextBox txtIPAddress;
        private System.Windows.Forms.Label label4;
        private ElvaRio.WinForms.Views.CrudeTextBox txtPort;
        private System.Windows.Forms.Label label5;
        private ElvaRio.WinForms.Views.CrudeTextBox txtLicense;
        private System.Windows.Forms.Label label6;
        private ElvaRio.WinForms.Views.CrudeComboBox cboDeviceType;
        private System.Windows.Forms.Label label7;
        private ElvaRio.WinForms.Views.CrudeTextBox txtDeviceNo;
        private System.Windows.Forms.Label label8;
        private ElvaRio.WinForms.Views.CrudeComboBox cboCategory;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
