namespace Attendance.Forms
{
    partial class frmDeviceSync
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceSync));
            this.pnlfrm = new System.Windows.Forms.Panel();
            this.gridDevice = new FlexCell.Grid();
            this.txtResult = new System.Windows.Forms.RichTextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlfrm.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlfrm
            // 
            this.pnlfrm.Controls.Add(this.gridDevice);
            this.pnlfrm.Location = new System.Drawing.Point(0, 30);
            this.pnlfrm.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.pnlfrm.Name = "pnlfrm";
            this.pnlfrm.Size = new System.Drawing.Size(1055, 162);
            this.pnlfrm.TabIndex = 21;
            // 
            // gridDevice
            // 
            this.gridDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDevice.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(241)))), ((int)(((byte)(244)))));
            this.gridDevice.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("gridDevice.CheckedImage")));
            this.gridDevice.DefaultFont = new System.Drawing.Font("Mangal", 9.75F);
            this.gridDevice.DefaultRowHeight = ((short)(22));
            this.gridDevice.Font = new System.Drawing.Font("Mangal", 9.75F);
            this.gridDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gridDevice.Location = new System.Drawing.Point(8, 6);
            this.gridDevice.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridDevice.Name = "gridDevice";
            this.gridDevice.Rows = 4;
            this.gridDevice.Size = new System.Drawing.Size(1047, 146);
            this.gridDevice.TabIndex = 14;
            this.gridDevice.TabStop = false;
            this.gridDevice.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("gridDevice.UncheckedImage")));
            // 
            // txtResult
            // 
            this.txtResult.BackColor = System.Drawing.Color.AntiqueWhite;
            this.txtResult.Location = new System.Drawing.Point(5, 340);
            this.txtResult.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(1048, 170);
            this.txtResult.TabIndex = 22;
            this.txtResult.Text = "";
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.Green;
            this.btnConnect.Image = global::Attendance.Properties.Resources.connectImage;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(349, 287);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(155, 39);
            this.btnConnect.TabIndex = 23;
            this.btnConnect.Tag = "con";
            this.btnConnect.Text = "SYNC";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::Attendance.Properties.Resources._1277811316_logout;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(513, 286);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 41);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // button1
            // 
            this.button1.Image = global::Attendance.Properties.Resources.arrow_right;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(16, 287);
            this.button1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(133, 41);
            this.button1.TabIndex = 24;
            this.button1.Text = "Hide";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 224);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1039, 52);
            this.progressBar1.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(17, 201);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "Progress";
            // 
            // frmDeviceSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1072, 521);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.pnlfrm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeviceSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device SYNC";
            this.Load += new System.EventHandler(this.frmDeviceList_Load);
            this.pnlfrm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel pnlfrm;
        private FlexCell.Grid gridDevice;
        private System.Windows.Forms.RichTextBox txtResult;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
    }
}
