namespace Attendance.Forms.Employee
{
    partial class frmEmployeeLeaveCarryOverList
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
            this.gbpToolBar = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.closeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.dtFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblMemberName = new System.Windows.Forms.Label();
            this.txtMemberName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblEnrollNo = new System.Windows.Forms.Label();
            this.txtEnrollNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.grid1 = new FlexCell.Grid();
            this.lblTitle = new System.Windows.Forms.Label();
            this.gbpToolBar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbpToolBar
            // 
            this.gbpToolBar.Controls.Add(this.toolStrip1);
            this.gbpToolBar.Location = new System.Drawing.Point(8, 36);
            this.gbpToolBar.Name = "gbpToolBar";
            this.gbpToolBar.Size = new System.Drawing.Size(984, 62);
            this.gbpToolBar.TabIndex = 0;
            this.gbpToolBar.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripButton,
            this.printToolStripButton,
            this.exportToolStripButton,
            this.closeToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(3, 14);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(978, 45);
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            // 
            // NewToolStripButton
            // 
            this.NewToolStripButton.Name = "NewToolStripButton";
            this.NewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewToolStripButton.Text = "&Renew";
            this.NewToolStripButton.Image = global::Attendance.Properties.Resources.NewRecord;
            this.NewToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printToolStripButton.Text = "&Print";
            this.printToolStripButton.Image = global::Attendance.Properties.Resources.PrintDocument;
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // exportToolStripButton
            // 
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.exportToolStripButton.Text = "E&xport";
            this.exportToolStripButton.Image = global::Attendance.Properties.Resources.ExcelIcon;
            this.exportToolStripButton.Click += new System.EventHandler(this.exportToolStripButton_Click);
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.Name = "closeToolStripButton";
            this.closeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.closeToolStripButton.Text = "&Close";
            this.closeToolStripButton.Image = global::Attendance.Properties.Resources.ExitApplication;
            this.closeToolStripButton.Click += new System.EventHandler(this.closeToolStripButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDate);
            this.groupBox1.Controls.Add(this.dtFrom);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.dtTo);
            this.groupBox1.Controls.Add(this.lblMemberName);
            this.groupBox1.Controls.Add(this.txtMemberName);
            this.groupBox1.Controls.Add(this.lblEnrollNo);
            this.groupBox1.Controls.Add(this.txtEnrollNo);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Location = new System.Drawing.Point(8, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(984, 55);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search";
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(10, 23);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(60, 20);
            this.chkDate.TabIndex = 2;
            this.chkDate.Text = "Date";
            // 
            // dtFrom
            // 
            this.dtFrom.Location = new System.Drawing.Point(72, 22);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(105, 21);
            this.dtFrom.TabIndex = 3;
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(182, 25);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtTo
            // 
            this.dtTo.Location = new System.Drawing.Point(205, 22);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(105, 21);
            this.dtTo.TabIndex = 4;
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblMemberName
            // 
            this.lblMemberName.AutoSize = true;
            this.lblMemberName.Location = new System.Drawing.Point(330, 25);
            this.lblMemberName.Name = "lblMemberName";
            this.lblMemberName.Text = "Member";
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(390, 22);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(160, 21);
            this.txtMemberName.TabIndex = 5;
            // 
            // lblEnrollNo
            // 
            this.lblEnrollNo.AutoSize = true;
            this.lblEnrollNo.Location = new System.Drawing.Point(565, 25);
            this.lblEnrollNo.Name = "lblEnrollNo";
            this.lblEnrollNo.Text = "Enroll No.";
            // 
            // txtEnrollNo
            // 
            this.txtEnrollNo.Location = new System.Drawing.Point(635, 22);
            this.txtEnrollNo.Name = "txtEnrollNo";
            this.txtEnrollNo.Size = new System.Drawing.Size(90, 21);
            this.txtEnrollNo.TabIndex = 6;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(874, 19);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(100, 27);
            this.btnShow.TabIndex = 20;
            this.btnShow.Text = "&Show";
            this.btnShow.Image = global::Attendance.Properties.Resources.show;
            this.btnShow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // grid1
            // 
            this.grid1.Location = new System.Drawing.Point(8, 160);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(984, 392);
            this.grid1.TabIndex = 2;
            this.grid1.Rows = 2;
            this.grid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Member Renew Balance / Used Balance Report";
            this.lblTitle.Visible = false;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(981, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(962, 6);
            // 
            // frmEmployeeLeaveCarryOverList
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.gbpToolBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmEmployeeLeaveCarryOverList";
            this.Text = "Member Renew Balance";
            this.gbpToolBar.ResumeLayout(false);
            this.gbpToolBar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.GroupBox gbpToolBar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;
        private System.Windows.Forms.ToolStripButton closeToolStripButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDate;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private System.Windows.Forms.Label lblMemberName;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMemberName;
        private System.Windows.Forms.Label lblEnrollNo;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEnrollNo;
        private System.Windows.Forms.Button btnShow;
        private FlexCell.Grid grid1;
        public System.Windows.Forms.Label lblTitle;
    }
}
