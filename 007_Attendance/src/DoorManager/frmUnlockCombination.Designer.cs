namespace Attendance.DoorManager
{
    partial class frmUnlockCombination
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
            this.colID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGroup2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGroup3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGroup4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGroup5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colDescription,
            this.colGroup1,
            this.colGroup2,
            this.colGroup3,
            this.colGroup4,
            this.colGroup5});
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.Location = new System.Drawing.Point(10, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(880, 395);
            this.dataGridView1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Text = "&Save";
            this.btnSave.Location = new System.Drawing.Point(665, 450);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 34);
            this.btnSave.TabIndex = 1;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Location = new System.Drawing.Point(780, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // colID
            // 
            this.colID.HeaderText = "Combination ID";
            this.colID.Name = "colID";
            this.colID.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 200;
            // 
            // colGroup1
            // 
            this.colGroup1.HeaderText = "Group-1";
            this.colGroup1.Name = "colGroup1";
            this.colGroup1.Width = 105;
            // 
            // colGroup2
            // 
            this.colGroup2.HeaderText = "Group-2";
            this.colGroup2.Name = "colGroup2";
            this.colGroup2.Width = 105;
            // 
            // colGroup3
            // 
            this.colGroup3.HeaderText = "Group-3";
            this.colGroup3.Name = "colGroup3";
            this.colGroup3.Width = 105;
            // 
            // colGroup4
            // 
            this.colGroup4.HeaderText = "Group-4";
            this.colGroup4.Name = "colGroup4";
            this.colGroup4.Width = 105;
            // 
            // colGroup5
            // 
            this.colGroup5.HeaderText = "Group-5";
            this.colGroup5.Name = "colGroup5";
            this.colGroup5.Width = 105;
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(881, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.Location = new System.Drawing.Point(862, 6);
            // 
            // frmUnlockCombination
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmUnlockCombination";
            this.Text = "Unlock Combination";
            this.Load += new System.EventHandler(this.frmUnlockCombination_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewComboBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup1;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup2;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup3;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup4;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroup5;
    }
}
