using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UserControls
{
    public partial class DateTimePickerX2
    {
        private System.Windows.Forms.DateTimePicker dateTimePickerEN;
        private MaskedTextBoxX dateTimePickerIR_Mask;
        private CheckBoxX dateTimePickerIR_Check;
        private PanelX dateTimePickerIR;
        private void InitializeComponent()
        {
            this.dateTimePickerIR_Mask = new UserControls.MaskedTextBoxX();
            this.dateTimePickerEN = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerIR_Check = new UserControls.CheckBoxX();
            this.dateTimePickerIR = new UserControls.PanelX();
            this.dateTimePickerIR.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePickerIR_Mask
            // 
            this.dateTimePickerIR_Mask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerIR_Mask.Location = new System.Drawing.Point(20, 0);
            this.dateTimePickerIR_Mask.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePickerIR_Mask.Mask = "0000-00-00 00:00";
            this.dateTimePickerIR_Mask.Name = "dateTimePickerIR_Mask";
            this.dateTimePickerIR_Mask.Size = new System.Drawing.Size(82, 21);
            this.dateTimePickerIR_Mask.TabIndex = 0;
            this.dateTimePickerIR_Mask.ValidatingType = typeof(System.DateTime);
            this.dateTimePickerIR_Mask.TextChanged += new System.EventHandler(this.dateTimePickerIR_Mask_TextChanged);
            this.dateTimePickerIR_Mask.Leave += new System.EventHandler(this.dateTimePickerIR_Mask_Leave);
            // 
            // dateTimePickerEN
            // 
            this.dateTimePickerEN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerEN.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerEN.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePickerEN.Name = "dateTimePickerEN";
            this.dateTimePickerEN.Size = new System.Drawing.Size(102, 21);
            this.dateTimePickerEN.TabIndex = 1;
            this.dateTimePickerEN.ValueChanged += new System.EventHandler(this.dateTimePickerEN_ValueChanged);
            // 
            // dateTimePickerIR_Check
            // 
            this.dateTimePickerIR_Check.Checked = true;
            this.dateTimePickerIR_Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dateTimePickerIR_Check.Location = new System.Drawing.Point(1, 3);
            this.dateTimePickerIR_Check.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dateTimePickerIR_Check.Name = "dateTimePickerIR_Check";
            this.dateTimePickerIR_Check.Size = new System.Drawing.Size(16, 16);
            this.dateTimePickerIR_Check.TabIndex = 2;
            this.dateTimePickerIR_Check.UseVisualStyleBackColor = true;
            this.dateTimePickerIR_Check.CheckedChanged += new System.EventHandler(this.dateTimePickerIR_Check_CheckedChanged);
            // 
            // dateTimePickerIR
            // 
            this.dateTimePickerIR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerIR.BackColor = System.Drawing.Color.Transparent;
            this.dateTimePickerIR.Controls.Add(this.dateTimePickerIR_Check);
            this.dateTimePickerIR.Controls.Add(this.dateTimePickerIR_Mask);
            this.dateTimePickerIR.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerIR.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePickerIR.Name = "dateTimePickerIR";
            this.dateTimePickerIR.Size = new System.Drawing.Size(102, 22);
            this.dateTimePickerIR.TabIndex = 3;
            this.dateTimePickerIR.Visible = false;
            // 
            // DateTimePickerX2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dateTimePickerEN);
            this.Controls.Add(this.dateTimePickerIR);
            this.MaximumSize = new System.Drawing.Size(103, 22);
            this.MinimumSize = new System.Drawing.Size(103, 21);
            this.Name = "DateTimePickerX2";
            this.Size = new System.Drawing.Size(103, 22);
            this.Load += new System.EventHandler(this.DateTimePickerX_Load);
            this.dateTimePickerIR.ResumeLayout(false);
            this.dateTimePickerIR.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
