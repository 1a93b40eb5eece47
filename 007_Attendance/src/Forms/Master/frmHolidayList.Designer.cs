namespace Attendance.Forms.Master
{
    partial class frmHolidayList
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EditToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CloseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.grid1 = new FlexCell.Grid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripButton,
            this.EditToolStripButton,
            this.DeleteToolStripButton,
            this.CloseToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(8, 36);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(220, 55);
            this.toolStrip1.TabIndex = 0;
            // 
            // NewToolStripButton
            // 
            this.NewToolStripButton.Image = global::Attendance.Properties.Resources.NewRecord;
            this.NewToolStripButton.Name = "NewToolStripButton";
            this.NewToolStripButton.Text = "&New";
            this.NewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewToolStripButton.Click += new System.EventHandler(this.NewToolStripButton_Click);
            // 
            // EditToolStripButton
            // 
            this.EditToolStripButton.Image = global::Attendance.Properties.Resources.EditRecord;
            this.EditToolStripButton.Name = "EditToolStripButton";
            this.EditToolStripButton.Text = "&Edit";
            this.EditToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditToolStripButton.Click += new System.EventHandler(this.EditToolStripButton_Click);
            // 
            // DeleteToolStripButton
            // 
            this.DeleteToolStripButton.Image = global::Attendance.Properties.Resources.DeleteRecord;
            this.DeleteToolStripButton.Name = "DeleteToolStripButton";
            this.DeleteToolStripButton.Text = "&Delete";
            this.DeleteToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
            // 
            // CloseToolStripButton
            // 
            this.CloseToolStripButton.Image = global::Attendance.Properties.Resources.ExitApplication;
            this.CloseToolStripButton.Name = "CloseToolStripButton";
            this.CloseToolStripButton.Text = "&Close";
            this.CloseToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CloseToolStripButton.Click += new System.EventHandler(this.CloseToolStripButton_Click);
            // 
            // grid1
            // 
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.DefaultFont = new System.Drawing.Font("Mangal", 9.75F);
            this.grid1.Location = new System.Drawing.Point(8, 96);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(584, 296);
            this.grid1.TabIndex = 1;
            // 
            // frmHolidayList
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmHolidayList";
            this.Text = "Holiday List";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewToolStripButton;
        private System.Windows.Forms.ToolStripButton EditToolStripButton;
        private System.Windows.Forms.ToolStripButton DeleteToolStripButton;
        private System.Windows.Forms.ToolStripButton CloseToolStripButton;
        private FlexCell.Grid grid1;
    }
}
