/*
 * Builds a borderless form whose title bar is a green TitlePanel docked at the top and handed to
 * BindTitleAreaEventHandler. The form's Text and the panel's Caption are mirrored both ways:
 * changing Text updates Caption through OnTextChanged, and a CaptionChanged event writes Caption
 * back into Text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorriNo.Properties;




namespace LorriNo
{
    public class FormWithTitlePanel : FormBase
    {
        protected TitlePanel pnlTitle;
        public FormWithTitlePanel()
            : base()
        {
            this.BackColor = Color.WhiteSmoke;
            // The native frame is removed, so the only title bar is pnlTitle.
            base.FormBorderStyle = FormBorderStyle.None;
            ShowCustomSizeBorder = true; 
            pnlTitle = new LorriNo.TitlePanel();
            pnlTitle.BackColor = Color.FromArgb(122, 193, 67);
            pnlTitle.Caption = "Test";
            pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTitle.Font = new System.Drawing.Font("Arial", 14F);
            pnlTitle.ForeColor = System.Drawing.Color.White;
            pnlTitle.Location = new System.Drawing.Point(0, 0);
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            pnlTitle.Size = new System.Drawing.Size(300, 50);
            pnlTitle.TabIndex = 0;
            pnlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            pnlTitle.CaptionChanged += new EventHandler(panel1_CaptionChanged);
            this.Controls.Add(pnlTitle);
            // Sent to the back so it is docked before any other docked control and keeps the top
            // edge.
            pnlTitle.SendToBack();
            this.BindTitleAreaEventHandler(pnlTitle, true);
        }
        /// <summary>
        /// The default of None matches what the constructor sets, so the designer does not
        /// serialize it.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(FormBorderStyle), "None")]
        public FormBorderStyle FormBorderStyle
        {
            get
            {
                return base.FormBorderStyle;
            }
            set
            {


                base.FormBorderStyle = value;
            }
        }

        /// <summary>
        /// The default matches the WhiteSmoke set in the constructor, so the designer skips
        /// serializing it.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "WhiteSmoke")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Runs after the base handler, pushing the new form text into the title panel.
            this.pnlTitle.Caption = this.Text;
        }

        private void panel1_CaptionChanged(object sender, EventArgs e)
        {
            // The reverse direction, which copies a caption edited on the panel into the form's
            // Text.
            this.Text = pnlTitle.Caption;
        }


    }
}
