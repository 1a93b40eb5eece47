namespace ElvaRio.WinForms.Views
{
    partial class frmMessageBox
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
            this.pnlYesNo = new System.Windows.Forms.Panel();
            this.cmdCancel = new ElvaRio.CommonControls.RoundRectButton();
            this.btnNo = new ElvaRio.CommonControls.RoundRectButton();
            this.btnYes = new ElvaRio.CommonControls.RoundRectButton();
            this.pnlOk = new System.Windows.Forms.Panel();
            this.btnOk = new ElvaRio.CommonControls.RoundRectButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlYesNo.SuspendLayout();
            this.pnlOk.SuspendLayout();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            this._closeButton.FlatAppearance.BorderSize = 0;
            this._closeButton.Location = new System.Drawing.Point(361, 6);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.FlatAppearance.BorderSize = 0;
            this._minimizeButton.Location = new System.Drawing.Point(376, 3);
            // 
            // _maximizeButton
            // 
            this._maximizeButton.FlatAppearance.BorderSize = 0;
            // 
            // pnlYesNo
            // 
            this.pnlYesNo.BackColor = System.Drawing.Color.Transparent;
            this.pnlYesNo.Controls.Add(this.cmdCancel);
            this.pnlYesNo.Controls.Add(this.btnNo);
            this.pnlYesNo.Controls.Add(this.btnYes);
            this.pnlYesNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlYesNo.Location = new System.Drawing.Point(14, 86);
            this.pnlYesNo.Name = "pnlYesNo";
            this.pnlYesNo.Size = new System.Drawing.Size(271, 38);
            this.pnlYesNo.TabIndex = 25;
            this.pnlYesNo.Visible = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.BackgroundImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall;
            this.cmdCancel.ButtonDisabledImage = null;
            this.cmdCancel.ButtonFocusImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_Hover;
            this.cmdCancel.ButtonHoverImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_checked;
            this.cmdCancel.ButtonPressedImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_press;
            this.cmdCancel.DashLineColor = System.Drawing.Color.Black;
            this.cmdCancel.DashLineWidth = 1;
            this.cmdCancel.DisableForeColor = System.Drawing.Color.DimGray;
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.FocusedValue = 20;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.Color.Cyan;
            this.cmdCancel.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.HeightEllipse = 10;
            this.cmdCancel.HoverValue = 30;
            this.cmdCancel.Location = new System.Drawing.Point(188, 6);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.PressedValue = -35;
            this.cmdCancel.ShowFocusRect = false;
            this.cmdCancel.Size = new System.Drawing.Size(70, 25);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.TransparentKey = System.Drawing.Color.Empty;
            this.cmdCancel.UseColorAdjustment = true;
            this.cmdCancel.UseForeColorHover = false;
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.WidthEllipse = 10;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.Transparent;
            this.btnNo.BackgroundImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall;
            this.btnNo.ButtonDisabledImage = null;
            this.btnNo.ButtonFocusImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_Hover;
            this.btnNo.ButtonHoverImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_checked;
            this.btnNo.ButtonPressedImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_press;
            this.btnNo.DashLineColor = System.Drawing.Color.Black;
            this.btnNo.DashLineWidth = 1;
            this.btnNo.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnNo.FlatAppearance.BorderSize = 0;
            this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNo.FocusedValue = 20;
            this.btnNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColor = System.Drawing.Color.Cyan;
            this.btnNo.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.btnNo.HeightEllipse = 10;
            this.btnNo.HoverValue = 30;
            this.btnNo.Location = new System.Drawing.Point(108, 7);
            this.btnNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnNo.Name = "btnNo";
            this.btnNo.PressedValue = -35;
            this.btnNo.ShowFocusRect = false;
            this.btnNo.Size = new System.Drawing.Size(70, 25);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.TransparentKey = System.Drawing.Color.Empty;
            this.btnNo.UseColorAdjustment = true;
            this.btnNo.UseForeColorHover = false;
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.WidthEllipse = 10;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.Color.Transparent;
            this.btnYes.BackgroundImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall;
            this.btnYes.ButtonDisabledImage = null;
            this.btnYes.ButtonFocusImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_Hover;
            this.btnYes.ButtonHoverImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_checked;
            this.btnYes.ButtonPressedImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_press;
            this.btnYes.DashLineColor = System.Drawing.Color.Black;
            this.btnYes.DashLineWidth = 1;
            this.btnYes.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnYes.FlatAppearance.BorderSize = 0;
            this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYes.FocusedValue = 20;
            this.btnYes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.ForeColor = System.Drawing.Color.Cyan;
            this.btnYes.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.btnYes.HeightEllipse = 10;
            this.btnYes.HoverValue = 30;
            this.btnYes.Location = new System.Drawing.Point(22, 7);
            this.btnYes.Margin = new System.Windows.Forms.Padding(0);
            this.btnYes.Name = "btnYes";
            this.btnYes.PressedValue = -35;
            this.btnYes.ShowFocusRect = false;
            this.btnYes.Size = new System.Drawing.Size(70, 25);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.TransparentKey = System.Drawing.Color.Empty;
            this.btnYes.UseColorAdjustment = true;
            this.btnYes.UseForeColorHover = false;
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.WidthEllipse = 10;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // pnlOk
            // 
            this.pnlOk.BackColor = System.Drawing.Color.Transparent;
            this.pnlOk.Controls.Add(this.btnOk);
            this.pnlOk.Location = new System.Drawing.Point(167, 87);
            this.pnlOk.Name = "pnlOk";
            this.pnlOk.Size = new System.Drawing.Size(200, 37);
            this.pnlOk.TabIndex = 24;
            this.pnlOk.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall;
            this.btnOk.ButtonDisabledImage = null;
            this.btnOk.ButtonFocusImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_checked;
            this.btnOk.ButtonHoverImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_Hover;
            this.btnOk.ButtonPressedImage = global::ElvaRio.WinForms.Properties.Resources.btnBlackSmall_press;
            this.btnOk.DashLineColor = System.Drawing.Color.Black;
            this.btnOk.DashLineWidth = 1;
            this.btnOk.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.FocusedValue = 20;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.Cyan;
            this.btnOk.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.btnOk.HeightEllipse = 10;
            this.btnOk.HoverValue = 30;
            this.btnOk.Location = new System.Drawing.Point(65, 6);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.PressedValue = -35;
            this.btnOk.ShowFocusRect = false;
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.TransparentKey = System.Drawing.Color.Empty;
            this.btnOk.UseColorAdjustment = true;
            this.btnOk.UseForeColorHover = false;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.WidthEllipse = 10;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(31, 49);
            this.lblMessage.MaximumSize = new System.Drawing.Size(500, 163);
            this.lblMessage.MinimumSize = new System.Drawing.Size(35, 13);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(78, 16);
            this.lblMessage.TabIndex = 26;
            this.lblMessage.Text = "va< b]vfpg]";
            // 
            // frmMessageBox
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(131)))), ((int)(((byte)(131)))));
            this.ClientSize = new System.Drawing.Size(380, 151);
            this.Controls.Add(this.pnlOk);
            this.Controls.Add(this.pnlYesNo);
            this.Controls.Add(this.lblMessage);
            this.IsFormLoaded = true;
            this.MaximumSize = new System.Drawing.Size(600, 325);
            this.MinimumSize = new System.Drawing.Size(380, 151);
            this.Name = "frmMessageBox";
            this.ShowIcon = false;
            this.Text = "Message Box";
            this.TitleBarSize = new System.Drawing.SizeF(105.1771F, 24F);
            this.TitleColor = System.Drawing.Color.Red;
            this.TitleFontAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.TitleForeColor = System.Drawing.Color.Red;
            this.Load += new System.EventHandler(this.frmMessageBox_Load);
            this.Controls.SetChildIndex(this._minimizeButton, 0);
            this.Controls.SetChildIndex(this._closeButton, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.pnlYesNo, 0);
            this.Controls.SetChildIndex(this.pnlOk, 0);
            this.pnlYesNo.ResumeLayout(false);
            this.pnlOk.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlYesNo;
        public ElvaRio.CommonControls.RoundRectButton cmdCancel;
        public ElvaRio.CommonControls.RoundRectButton btnNo;
        public ElvaRio.CommonControls.RoundRectButton btnYes;
        private System.Windows.Forms.Panel pnlOk;
        public ElvaRio.CommonControls.RoundRectButton btnOk;
        public System.Windows.Forms.Label lblMessage;
    }
}
