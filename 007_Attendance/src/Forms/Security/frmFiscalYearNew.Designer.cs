namespace Attendance.Forms.Security
{
    partial class frmFiscalYearNew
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblFromNp = new System.Windows.Forms.Label();
            this.dtpFromNp = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.lblToNp = new System.Windows.Forms.Label();
            this.dtpToNp = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.dtpFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.dtpTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.cboCurrent = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtid
            // 
            this.txtid.Name = "txtid";
            this.txtid.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(20, 55);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Fiscal Year";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 52);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 22);
            this.txtName.TabIndex = 0;
            // 
            // lblFromNp
            // 
            this.lblFromNp.AutoSize = true;
            this.lblFromNp.Location = new System.Drawing.Point(20, 87);
            this.lblFromNp.Name = "lblFromNp";
            this.lblFromNp.Text = "From (BS)";
            // 
            // dtpFromNp
            // 
            this.dtpFromNp.Location = new System.Drawing.Point(130, 84);
            this.dtpFromNp.Name = "dtpFromNp";
            this.dtpFromNp.Size = new System.Drawing.Size(150, 22);
            this.dtpFromNp.TabIndex = 1;
            // 
            // lblToNp
            // 
            this.lblToNp.AutoSize = true;
            this.lblToNp.Location = new System.Drawing.Point(20, 119);
            this.lblToNp.Name = "lblToNp";
            this.lblToNp.Text = "To (BS)";
            // 
            // dtpToNp
            // 
            this.dtpToNp.Location = new System.Drawing.Point(130, 116);
            this.dtpToNp.Name = "dtpToNp";
            this.dtpToNp.Size = new System.Drawing.Size(150, 22);
            this.dtpToNp.TabIndex = 2;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Visible = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Visible = false;
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(20, 151);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Text = "Current";
            // 
            // cboCurrent
            // 
            this.cboCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrent.Location = new System.Drawing.Point(130, 148);
            this.cboCurrent.Name = "cboCurrent";
            this.cboCurrent.Size = new System.Drawing.Size(150, 22);
            this.cboCurrent.TabIndex = 3;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(80, 190);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(95, 30);
            this.cmdSave.TabIndex = 4;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(185, 190);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(95, 30);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(286, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(267, 6);
            // 
            // frmFiscalYearNew
            // 
            this.ClientSize = new System.Drawing.Size(305, 240);
            this.Controls.Add(this.txtid);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFromNp);
            this.Controls.Add(this.dtpFromNp);
            this.Controls.Add(this.lblToNp);
            this.Controls.Add(this.dtpToNp);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.cboCurrent);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmFiscalYearNew";
            this.Text = "Fiscal Year";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label lblName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtName;
        private System.Windows.Forms.Label lblFromNp;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker dtpFromNp;
        private System.Windows.Forms.Label lblToNp;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker dtpToNp;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtpFrom;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblCurrent;
        private ElvaRio.WinForms.Views.CrudeComboBox cboCurrent;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
