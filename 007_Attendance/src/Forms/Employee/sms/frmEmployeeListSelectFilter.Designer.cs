namespace Attendance.Forms.Employee.sms
{
    partial class frmEmployeeListSelectFilter
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 500);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(8, 520);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(690, 90);
            this.txtMessage.TabIndex = 9;
            this.txtMessage.Multiline = true;
            this.txtMessage.MaxLength = 255;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(710, 520);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 30);
            this.btnSend.TabIndex = 10;
            this.btnSend.Text = "S&end";
            this.btnSend.Image = global::Attendance.Properties.Resources.arrow_right;
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmEmployeeListSelectFilter
            // 
            this.ClientSize = new System.Drawing.Size(820, 620);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Name = "frmEmployeeListSelectFilter";
            this.Text = "Custom SMS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
    }
}
