namespace Attendance.DoorManager
{
    partial class frmUserAcprivilege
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colMemberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnrollNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMemberID,
            this.colEnrollNo,
            this.colName,
            this.colGroup});
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(10, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(680, 395);
            this.dataGridView1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Text = "&Save";
            this.btnSave.Location = new System.Drawing.Point(465, 450);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 34);
            this.btnSave.TabIndex = 1;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Location = new System.Drawing.Point(580, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colMemberID
            // 
            this.colMemberID.HeaderText = "Member ID";
            this.colMemberID.Name = "colMemberID";
            this.colMemberID.Width = 60;
            this.colMemberID.Visible = false;
            // 
            // colEnrollNo
            // 
            this.colEnrollNo.HeaderText = "Enroll No.";
            this.colEnrollNo.Name = "colEnrollNo";
            this.colEnrollNo.Width = 80;
            this.colEnrollNo.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.HeaderText = "Member Name";
            this.colName.Name = "colName";
            this.colName.Width = 220;
            this.colName.ReadOnly = true;
            // 
            // colGroup
            // 
            this.colGroup.HeaderText = "Group";
            this.colGroup.Name = "colGroup";
            this.colGroup.Width = 200;
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(681, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(662, 6);
            // 
            // frmUserAcprivilege
            // 
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmUserAcprivilege";
            this.Text = "Member Group Assign";
            this.Load += new System.EventHandler(this.frmUserAcprivilege_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemberID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnrollNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup;
    }
}
