namespace Attendance.Forms.Employee
{
    partial class frmEmployeeRenewNew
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
            this.txtId = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblMember = new System.Windows.Forms.Label();
            this.cboMember = new ElvaRio.WinForms.Views.CrudeMultiColumnCombo();
            this.lblRenewDate = new System.Windows.Forms.Label();
            this.dtRenewDate = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.npRenewDate = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.npFrom = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.lblDays = new System.Windows.Forms.Label();
            this.txtDays = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.npTo = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new ElvaRio.WinForms.Views.CrudeTextBox();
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
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(0, 0);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(10, 21);
            this.txtId.Visible = false;
            this.txtId.TabStop = false;
            // 
            // lblMember
            // 
            this.lblMember.AutoSize = true;
            this.lblMember.Location = new System.Drawing.Point(12, 48);
            this.lblMember.Name = "lblMember";
            this.lblMember.Text = "Member";
            // 
            // cboMember
            // 
            this.cboMember.Location = new System.Drawing.Point(130, 45);
            this.cboMember.Name = "cboMember";
            this.cboMember.Size = new System.Drawing.Size(330, 21);
            this.cboMember.TabIndex = 1;
            this.cboMember.Leave += new System.EventHandler(this.cboMember_Leave);
            // 
            // lblRenewDate
            // 
            this.lblRenewDate.AutoSize = true;
            this.lblRenewDate.Location = new System.Drawing.Point(12, 78);
            this.lblRenewDate.Name = "lblRenewDate";
            this.lblRenewDate.Text = "Renew Date";
            // 
            // dtRenewDate
            // 
            this.dtRenewDate.Location = new System.Drawing.Point(130, 75);
            this.dtRenewDate.Name = "dtRenewDate";
            this.dtRenewDate.Size = new System.Drawing.Size(150, 21);
            this.dtRenewDate.TabIndex = 2;
            this.dtRenewDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // npRenewDate
            // 
            this.npRenewDate.Location = new System.Drawing.Point(130, 75);
            this.npRenewDate.Name = "npRenewDate";
            this.npRenewDate.Size = new System.Drawing.Size(150, 21);
            this.npRenewDate.TabIndex = 3;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 108);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "Date From";
            // 
            // dtFrom
            // 
            this.dtFrom.Location = new System.Drawing.Point(130, 105);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(150, 21);
            this.dtFrom.TabIndex = 4;
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.ValueChanged += new System.EventHandler(this.txtDays_TextChanged);
            // 
            // npFrom
            // 
            this.npFrom.Location = new System.Drawing.Point(130, 105);
            this.npFrom.Name = "npFrom";
            this.npFrom.Size = new System.Drawing.Size(150, 21);
            this.npFrom.TabIndex = 5;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(300, 108);
            this.lblDays.Name = "lblDays";
            this.lblDays.Text = "Days";
            // 
            // txtDays
            // 
            this.txtDays.Location = new System.Drawing.Point(350, 105);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(110, 21);
            this.txtDays.TabIndex = 6;
            this.txtDays.Text = "30";
            this.txtDays.TextChanged += new System.EventHandler(this.txtDays_TextChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 138);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "Date To";
            // 
            // dtTo
            // 
            this.dtTo.Location = new System.Drawing.Point(130, 135);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(150, 21);
            this.dtTo.TabIndex = 7;
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // npTo
            // 
            this.npTo.Location = new System.Drawing.Point(130, 135);
            this.npTo.Name = "npTo";
            this.npTo.Size = new System.Drawing.Size(150, 21);
            this.npTo.TabIndex = 8;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(300, 138);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(350, 135);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(110, 21);
            this.txtAmount.TabIndex = 9;
            this.txtAmount.ReadOnly = true;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(12, 168);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(130, 165);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(330, 21);
            this.txtRemarks.TabIndex = 10;
            this.txtRemarks.MaxLength = 255;
            // 
            // Grid
            // 
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colCategory,
            this.colSelect,
            this.colAmount});
            this.Grid.Location = new System.Drawing.Point(12, 200);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(448, 130);
            this.Grid.TabIndex = 11;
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
            this.colCategory.Width = 220;
            // 
            // colSelect
            // 
            this.colSelect.Name = "colSelect";
            this.colSelect.HeaderText = "Select";
            this.colSelect.Width = 70;
            // 
            // colAmount
            // 
            this.colAmount.Name = "colAmount";
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Width = 120;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(240, 340);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(105, 30);
            this.cmdSave.TabIndex = 12;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Image = global::Attendance.Properties.Resources.save;
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(355, 340);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(105, 30);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(456, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(437, 6);
            // 
            // frmEmployeeRenewNew
            // 
            this.ClientSize = new System.Drawing.Size(475, 380);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.cboMember);
            this.Controls.Add(this.lblRenewDate);
            this.Controls.Add(this.dtRenewDate);
            this.Controls.Add(this.npRenewDate);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.npFrom);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtDays);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.npTo);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmEmployeeRenewNew";
            this.Text = "Member Renew";
            this.Load += new System.EventHandler(this.frmEmployeeRenewNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ElvaRio.WinForms.Views.CrudeTextBox txtId;
        private System.Windows.Forms.Label lblMember;
        private ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboMember;
        private System.Windows.Forms.Label lblRenewDate;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtRenewDate;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npRenewDate;
        private System.Windows.Forms.Label lblFrom;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npFrom;
        private System.Windows.Forms.Label lblDays;
        private ElvaRio.WinForms.Views.CrudeTextBox txtDays;
        private System.Windows.Forms.Label lblTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npTo;
        private System.Windows.Forms.Label lblAmount;
        private ElvaRio.WinForms.Views.CrudeTextBox txtAmount;
        private System.Windows.Forms.Label lblRemarks;
        private ElvaRio.WinForms.Views.CrudeTextBox txtRemarks;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
