namespace Attendance.Forms.Employee.Search
{
    partial class frmEmployeeListSelectFilter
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMemberName = new System.Windows.Forms.Label();
            this.txtMemberName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblEnrollNo = new System.Windows.Forms.Label();
            this.txtEnrollNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.txtMobileNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.grid1 = new FlexCell.Grid();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMemberName);
            this.groupBox1.Controls.Add(this.txtMemberName);
            this.groupBox1.Controls.Add(this.lblEnrollNo);
            this.groupBox1.Controls.Add(this.txtEnrollNo);
            this.groupBox1.Controls.Add(this.lblMobileNo);
            this.groupBox1.Controls.Add(this.txtMobileNo);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Location = new System.Drawing.Point(8, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(804, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search";
            // 
            // lblMemberName
            // 
            this.lblMemberName.AutoSize = true;
            this.lblMemberName.Location = new System.Drawing.Point(10, 25);
            this.lblMemberName.Name = "lblMemberName";
            this.lblMemberName.Text = "Member";
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(70, 22);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(180, 21);
            this.txtMemberName.TabIndex = 1;
            this.txtMemberName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemberName_KeyDown);
            // 
            // lblEnrollNo
            // 
            this.lblEnrollNo.AutoSize = true;
            this.lblEnrollNo.Location = new System.Drawing.Point(265, 25);
            this.lblEnrollNo.Name = "lblEnrollNo";
            this.lblEnrollNo.Text = "Enroll No.";
            // 
            // txtEnrollNo
            // 
            this.txtEnrollNo.Location = new System.Drawing.Point(335, 22);
            this.txtEnrollNo.Name = "txtEnrollNo";
            this.txtEnrollNo.Size = new System.Drawing.Size(90, 21);
            this.txtEnrollNo.TabIndex = 2;
            this.txtEnrollNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemberName_KeyDown);
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.AutoSize = true;
            this.lblMobileNo.Location = new System.Drawing.Point(440, 25);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Text = "Mobile No.";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(515, 22);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(150, 21);
            this.txtMobileNo.TabIndex = 3;
            this.txtMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemberName_KeyDown);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(690, 19);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 27);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "&Show";
            this.btnShow.Image = global::Attendance.Properties.Resources.show;
            this.btnShow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(12, 98);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(200, 20);
            this.chkAll.TabIndex = 5;
            this.chkAll.Text = "Select/Deselect ALL";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // grid1
            // 
            this.grid1.Location = new System.Drawing.Point(8, 122);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(804, 330);
            this.grid1.TabIndex = 6;
            this.grid1.Rows = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(600, 460);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&OK";
            this.btnOk.Image = global::Attendance.Properties.Resources.ok_icon;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(710, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Close";
            this.btnCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(801, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(782, 6);
            // 
            // frmEmployeeListSelectFilter
            // 
            this.ClientSize = new System.Drawing.Size(820, 500);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmEmployeeListSelectFilter";
            this.Text = "Member Search";
            this.Shown += new System.EventHandler(this.frmEmployeeListSelectFilter_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMemberName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMemberName;
        private System.Windows.Forms.Label lblEnrollNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEnrollNo;
        private System.Windows.Forms.Label lblMobileNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMobileNo;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.CheckBox chkAll;
        private FlexCell.Grid grid1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
