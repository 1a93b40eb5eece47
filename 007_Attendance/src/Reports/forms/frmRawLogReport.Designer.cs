namespace Attendance.Reports.forms
{
    partial class frmRawLogReport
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
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.lblMember = new System.Windows.Forms.Label();
            this.cboEmpName = new ElvaRio.WinForms.Views.CrudeMultiColumnCombo();
            this.btnShow = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkFinger = new System.Windows.Forms.CheckBox();
            this.chkCard = new System.Windows.Forms.CheckBox();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.chkEmulation = new System.Windows.Forms.CheckBox();
            this.btnAdjust = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grid1 = new FlexCell.Grid();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(10, 48);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // dtFrom
            // 
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.Location = new System.Drawing.Point(55, 45);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(120, 24);
            this.dtFrom.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(185, 48);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtTo
            // 
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(215, 45);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(120, 24);
            this.dtTo.TabIndex = 1;
            // 
            // lblMember
            // 
            this.lblMember.AutoSize = true;
            this.lblMember.Location = new System.Drawing.Point(350, 48);
            this.lblMember.Name = "lblMember";
            this.lblMember.Text = "Member";
            // 
            // cboEmpName
            // 
            this.cboEmpName.Location = new System.Drawing.Point(415, 45);
            this.cboEmpName.Name = "cboEmpName";
            this.cboEmpName.Size = new System.Drawing.Size(260, 24);
            this.cboEmpName.TabIndex = 2;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(690, 42);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(90, 30);
            this.btnShow.TabIndex = 3;
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.Location = new System.Drawing.Point(55, 80);
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "All";
            // 
            // chkFinger
            // 
            this.chkFinger.AutoSize = true;
            this.chkFinger.Location = new System.Drawing.Point(115, 80);
            this.chkFinger.Name = "chkFinger";
            this.chkFinger.Text = "Finger";
            // 
            // chkCard
            // 
            this.chkCard.AutoSize = true;
            this.chkCard.Location = new System.Drawing.Point(195, 80);
            this.chkCard.Name = "chkCard";
            this.chkCard.Text = "Card";
            // 
            // chkPassword
            // 
            this.chkPassword.AutoSize = true;
            this.chkPassword.Location = new System.Drawing.Point(265, 80);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Text = "Password";
            // 
            // chkEmulation
            // 
            this.chkEmulation.AutoSize = true;
            this.chkEmulation.Location = new System.Drawing.Point(365, 80);
            this.chkEmulation.Name = "chkEmulation";
            this.chkEmulation.Text = "Emulation";
            // 
            // btnAdjust
            // 
            this.btnAdjust.Location = new System.Drawing.Point(500, 76);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(175, 30);
            this.btnAdjust.Text = "Attendance &Adjustment";
            this.btnAdjust.Visible = false;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(690, 76);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 30);
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(785, 76);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 30);
            this.btnExport.Text = "&Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(880, 76);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grid1
            // 
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.Location = new System.Drawing.Point(10, 115);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(980, 475);
            this.grid1.TabIndex = 4;
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(981, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(962, 6);
            // 
            // frmRawLogReport
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.cboEmpName);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.chkFinger);
            this.Controls.Add(this.chkCard);
            this.Controls.Add(this.chkPassword);
            this.Controls.Add(this.chkEmulation);
            this.Controls.Add(this.btnAdjust);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grid1);
            this.Name = "frmRawLogReport";
            this.Text = "Machine Attendance Log";
            this.Load += new System.EventHandler(this.frmRawLogReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFrom;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private System.Windows.Forms.Label lblMember;
        private ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboEmpName;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.CheckBox chkFinger;
        private System.Windows.Forms.CheckBox chkCard;
        private System.Windows.Forms.CheckBox chkPassword;
        private System.Windows.Forms.CheckBox chkEmulation;
        private System.Windows.Forms.Button btnAdjust;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private FlexCell.Grid grid1;
    }
}
