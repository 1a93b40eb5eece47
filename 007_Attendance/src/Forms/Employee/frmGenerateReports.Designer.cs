namespace Attendance.Forms.Employee
{
    partial class frmGenerateReports
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblYear = new System.Windows.Forms.Label();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.cboMonth = new System.Windows.Forms.ComboBox();
            this.lblMember = new System.Windows.Forms.Label();
            this.cboEmpName = new ElvaRio.WinForms.Views.CrudeMultiColumnCombo();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.crudeProgressBar1 = new ElvaRio.WinForms.Views.CrudeProgressBar();
            this.SuspendLayout();
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(20, 55);
            this.lblYear.Name = "lblYear";
            this.lblYear.Text = "Year";
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.Location = new System.Drawing.Point(120, 52);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(120, 24);
            this.cboYear.TabIndex = 0;
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(20, 90);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Text = "Month";
            // 
            // cboMonth
            // 
            this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonth.Location = new System.Drawing.Point(120, 87);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(180, 24);
            this.cboMonth.TabIndex = 1;
            // 
            // lblMember
            // 
            this.lblMember.AutoSize = true;
            this.lblMember.Location = new System.Drawing.Point(20, 125);
            this.lblMember.Name = "lblMember";
            this.lblMember.Text = "Member (all)";
            // 
            // cboEmpName
            // 
            this.cboEmpName.Location = new System.Drawing.Point(120, 122);
            this.cboEmpName.Name = "cboEmpName";
            this.cboEmpName.Size = new System.Drawing.Size(300, 24);
            this.cboEmpName.TabIndex = 2;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(180, 170);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(120, 34);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "&Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(310, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 34);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // crudeProgressBar1
            // 
            this.crudeProgressBar1.Location = new System.Drawing.Point(60, 40);
            this.crudeProgressBar1.Name = "crudeProgressBar1";
            this.crudeProgressBar1.Size = new System.Drawing.Size(330, 131);
            this.crudeProgressBar1.Visible = false;
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(431, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(412, 6);
            // 
            // frmGenerateReports
            // 
            this.ClientSize = new System.Drawing.Size(450, 225);
            this.Controls.Add(this.crudeProgressBar1);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.cboYear);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.cboMonth);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.cboEmpName);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnClose);
            this.Name = "frmGenerateReports";
            this.Text = "Generate Attendance Report";
            this.Load += new System.EventHandler(this.frmGenerateReports_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.ComboBox cboMonth;
        private System.Windows.Forms.Label lblMember;
        private ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboEmpName;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnClose;
        private ElvaRio.WinForms.Views.CrudeProgressBar crudeProgressBar1;
    }
}
