namespace Attendance.Forms.Master
{
    partial class frmEducationNew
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtid = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEducationName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 53);
            this.label1.Name = "label1";
            this.label1.Text = "ID";
            // 
            // txtid
            // 
            this.txtid.Location = new System.Drawing.Point(120, 50);
            this.txtid.Name = "txtid";
            this.txtid.Size = new System.Drawing.Size(60, 20);
            this.txtid.ReadOnly = true;
            this.txtid.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 83);
            this.label2.Name = "label2";
            this.label2.Text = "Department";
            // 
            // txtEducationName
            // 
            this.txtEducationName.Location = new System.Drawing.Point(120, 80);
            this.txtEducationName.Name = "txtEducationName";
            this.txtEducationName.Size = new System.Drawing.Size(240, 20);
            this.txtEducationName.MaxLength = 100;
            this.txtEducationName.TabIndex = 0;
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::Attendance.Properties.Resources.Save_icon;
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSave.Location = new System.Drawing.Point(180, 120);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(85, 30);
            this.cmdSave.TabIndex = 1;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(275, 120);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(85, 30);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmEducationNew
            // 
            this.ClientSize = new System.Drawing.Size(380, 165);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEducationName);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdCancel);
            this.Name = "frmEducationNew";
            this.Text = "Department";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label label2;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEducationName;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
    }
}
