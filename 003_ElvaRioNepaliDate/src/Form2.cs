/*
 * Shows a fixed dialog holding a NepaliCalendar and a confirm button. The button refuses a blank
 * selection; otherwise it marks the dialog OK, sets the calendar's isDoubleClick flag and closes
 * the dialog, leaving SelectedDay readable through the public field.
 */
using ElvaRio.NepaliDate;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.NepaliDate
{
    public class Form2 : Form
    {
        private Button btnReturnWithSelection;

        public NepaliCalendar nepaliCalendar1;

        private IContainer components = null;

        public Form2()
        {
            this.InitializeComponent();
        }

        private void btnReturnWithSelection_Click(object sender, EventArgs e)
        {
            // Trimming means a selection made only of whitespace counts as empty and keeps the
            // dialog open.
            if (this.nepaliCalendar1.SelectedDay.Trim().Length == 0)
            {
                MessageBox.Show("Please select the you want to desire date");
            }
            else
            {
                // Setting the result to OK before Close makes ShowDialog return OK to the caller.
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.nepaliCalendar1.isDoubleClick = true;
                base.Close();
            }
        }

        private void nepaliCalendar1_Load(object sender, EventArgs e)
        {
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.btnReturnWithSelection = new System.Windows.Forms.Button();
            this.nepaliCalendar1 = new ElvaRio.NepaliDate.NepaliCalendar();
            this.SuspendLayout();
            // 
            // btnReturnWithSelection
            // 
            this.btnReturnWithSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturnWithSelection.Location = new System.Drawing.Point(70, 254);
            this.btnReturnWithSelection.Name = "btnReturnWithSelection";
            this.btnReturnWithSelection.Size = new System.Drawing.Size(145, 26);
            this.btnReturnWithSelection.TabIndex = 13;
            this.btnReturnWithSelection.Text = "Return With Selection";
            this.btnReturnWithSelection.UseVisualStyleBackColor = true;
            this.btnReturnWithSelection.Click += new System.EventHandler(this.btnReturnWithSelection_Click);
            // 
            // nepaliCalendar1
            // 
            this.nepaliCalendar1.Location = new System.Drawing.Point(-1, 1);
            this.nepaliCalendar1.Name = "nepaliCalendar1";
            this.nepaliCalendar1.SelectedDay = "2074/06/26";
            this.nepaliCalendar1.Size = new System.Drawing.Size(282, 272);
            this.nepaliCalendar1.TabIndex = 0;
            this.nepaliCalendar1.Load += new System.EventHandler(this.nepaliCalendar1_Load);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 281);
            this.Controls.Add(this.btnReturnWithSelection);
            this.Controls.Add(this.nepaliCalendar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nepali Date Calendar";
            this.ResumeLayout(false);

		}
	}
}
