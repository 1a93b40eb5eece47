namespace Attendance.Reports.Collection
{
    partial class frmDailyCollectionReport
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
            this.btnShow = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grid1 = new FlexCell.Grid();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Text = "From";
            this.lblFrom.Location = new System.Drawing.Point(10, 48);
            this.lblFrom.Name = "lblFrom";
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
            this.lblTo.Text = "To";
            this.lblTo.Location = new System.Drawing.Point(185, 48);
            this.lblTo.Name = "lblTo";
            // 
            // dtTo
            // 
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(215, 45);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(120, 24);
            this.dtTo.TabIndex = 1;
            // 
            // btnShow
            // 
            this.btnShow.Text = "&Show";
            this.btnShow.Location = new System.Drawing.Point(350, 42);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(90, 30);
            this.btnShow.TabIndex = 2;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Text = "&Print";
            this.btnPrint.Location = new System.Drawing.Point(445, 42);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 30);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Text = "&Export";
            this.btnExport.Location = new System.Drawing.Point(540, 42);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 30);
            this.btnExport.TabIndex = 4;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(635, 42);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grid1
            // 
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.grid1.Location = new System.Drawing.Point(10, 80);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(880, 510);
            this.grid1.TabIndex = 6;
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(881, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(862, 6);
            // 
            // frmDailyCollectionReport
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grid1);
            this.Name = "frmDailyCollectionReport";
            this.Text = "Daily Collection Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFrom;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private FlexCell.Grid grid1;
    }
}
