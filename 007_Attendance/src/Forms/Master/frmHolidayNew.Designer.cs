namespace Attendance.Forms.Master
{
    partial class frmHolidayNew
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
            this.txtHolidayName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtDate = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.npDate = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cboFiscalYear = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboGender = new ElvaRio.WinForms.Views.CrudeComboBox();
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
            this.label2.Text = "Holiday";
            // 
            // txtHolidayName
            // 
            this.txtHolidayName.Location = new System.Drawing.Point(120, 80);
            this.txtHolidayName.Name = "txtHolidayName";
            this.txtHolidayName.Size = new System.Drawing.Size(240, 20);
            this.txtHolidayName.MaxLength = 200;
            this.txtHolidayName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 113);
            this.label3.Name = "label3";
            this.label3.Text = "Date (AD)";
            // 
            // dtDate
            // 
            this.dtDate.Location = new System.Drawing.Point(120, 110);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(120, 20);
            this.dtDate.CustomFormat = "yyyy-MM-dd";
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.ValueChanged += new System.EventHandler(this.dtDate_ValueChanged);
            this.dtDate.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Name = "label4";
            this.label4.Text = "Date (BS)";
            // 
            // npDate
            // 
            this.npDate.Location = new System.Drawing.Point(120, 140);
            this.npDate.Name = "npDate";
            this.npDate.Size = new System.Drawing.Size(120, 20);
            this.npDate.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 173);
            this.label5.Name = "label5";
            this.label5.Text = "Fiscal Year";
            // 
            // cboFiscalYear
            // 
            this.cboFiscalYear.Location = new System.Drawing.Point(120, 170);
            this.cboFiscalYear.Name = "cboFiscalYear";
            this.cboFiscalYear.Size = new System.Drawing.Size(120, 20);
            this.cboFiscalYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFiscalYear.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 203);
            this.label6.Name = "label6";
            this.label6.Text = "Gender";
            // 
            // cboGender
            // 
            this.cboGender.Location = new System.Drawing.Point(120, 200);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(120, 20);
            this.cboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGender.TabIndex = 4;
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::Attendance.Properties.Resources.Save_icon;
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.Location = new System.Drawing.Point(180, 240);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(85, 30);
            this.cmdSave.TabIndex = 5;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(275, 240);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(85, 30);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmHolidayNew
            // 
            this.ClientSize = new System.Drawing.Size(380, 285);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHolidayName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.npDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboFiscalYear);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboGender);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmHolidayNew";
            this.Text = "Holiday";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label label2;
        private ElvaRio.WinForms.Views.CrudeTextBox txtHolidayName;
        private System.Windows.Forms.Label label3;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtDate;
        private System.Windows.Forms.Label label4;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npDate;
        private System.Windows.Forms.Label label5;
        private ElvaRio.WinForms.Views.CrudeComboBox cboFiscalYear;
        private System.Windows.Forms.Label label6;
        private ElvaRio.WinForms.Views.CrudeComboBox cboGender;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
