/*
 * Adds minimize, maximize/restore and close buttons to the title panel that FormWithTitlePanel
 * creates, and wires their clicks to the form's WindowState and Close. Whenever the window state
 * changes, the max/restore button swaps its images, so it shows the restore pair while maximized
 * and the maximize pair otherwise. The MaximizeBox, MinimizeBox and ControlBox properties hide the
 * base ones. Each setter recomputes the visibility of the buttons it affects, and a button is
 * shown only when its own flag and ControlBox are both true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorriNo.Properties;

namespace LorriNo
{
    public class FormWithControlBox : FormWithTitlePanel
    {
        protected ControlBoxItem cbiClose;
        protected ControlBoxItem cbiMinimize;
        protected ControlBoxItem cbiMax_Restor;
        private System.ComponentModel.IContainer components = null;
        public FormWithControlBox()
        {
            InitializeComponent();
            BackColor = Color.WhiteSmoke;
            // Subscribed after InitializeComponent, because the handler writes to cbiMax_Restor,
            // which InitializeComponent creates.
            this.WindowStateChanged += new EventHandler(FormWithControlBox_WindowStateChanged);
            // The control at the back of the z-order is docked first, so the title panel claims
            // the top edge before other docked controls.
            pnlTitle.SendToBack();
        }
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
        private void FormWithControlBox_WindowStateChanged(object sender, EventArgs e)
        {
            // Every state other than Maximized, including Minimized, gets the maximize images.
            FormWindowState fState = this.WindowState;
            switch (fState)
            {
                case FormWindowState.Maximized:
                    this.cbiMax_Restor.NormalImage = LorriNo.Properties.Resource.restor;
                    this.cbiMax_Restor.MouseHoverImage = LorriNo.Properties.Resource.restor_;
                    break;
                default:
                    this.cbiMax_Restor.NormalImage = LorriNo.Properties.Resource.maximize;
                    this.cbiMax_Restor.MouseHoverImage = LorriNo.Properties.Resource.maximize_;
                    break;
            }
        }
        private void cbiMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void cbiMax_Restor_Click(object sender, EventArgs e)
        {
            // Only Normal goes to Maximized; from Maximized or Minimized a click returns to
            // Normal.
            this.WindowState = this.WindowState == FormWindowState.Normal ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        private void cbiClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public new bool MaximizeBox
        {
            get
            {
                return base.MaximizeBox;
            }
            set
            {
                base.MaximizeBox = value;
                // For example, MaximizeBox true with ControlBox false still hides the button.
                this.cbiMax_Restor.Visible = base.MaximizeBox && base.ControlBox;
            }
        }
        public new bool MinimizeBox
        {
            get
            {
                return base.MinimizeBox;
            }
            set
            {
                base.MinimizeBox = value;
                this.cbiMinimize.Visible = base.MinimizeBox && base.ControlBox;
            }
        }
        public new bool ControlBox
        {
            get
            {
                return base.ControlBox;
            }
            set
            {
                base.ControlBox = value;
                this.cbiMinimize.Visible = base.MinimizeBox && base.ControlBox;
                this.cbiMax_Restor.Visible = base.MaximizeBox && base.ControlBox;
                // Close depends on ControlBox alone.
                this.cbiClose.Visible = base.ControlBox;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three buttons are docked Right, and the last one added docks first. Close therefore
        /// sits at the far edge, and with a 300-wide panel, no right padding and 31-wide buttons,
        /// they land at 269, 238 and 207.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbiMinimize = new LorriNo.ControlBoxItem();
            this.cbiMax_Restor = new LorriNo.ControlBoxItem();
            this.cbiClose = new LorriNo.ControlBoxItem();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.cbiMinimize);
            this.pnlTitle.Controls.Add(this.cbiMax_Restor);
            this.pnlTitle.Controls.Add(this.cbiClose);
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.pnlTitle.Size = new System.Drawing.Size(300, 60);
            // 
            // cbiMinimize
            // 
            this.cbiMinimize.BackgroundImage = LorriNo.Properties.Resource.minimize;
            this.cbiMinimize.BackgroundImageLayout = ImageLayout.None;
            this.cbiMinimize.CanBeSelected = false;
            this.cbiMinimize.Caption = "最小";
            this.cbiMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cbiMinimize.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbiMinimize.IsAutoWidth = true;
            this.cbiMinimize.Location = new System.Drawing.Point(207, 5);
            this.cbiMinimize.MouseHoverBackColor = System.Drawing.Color.Empty;
            this.cbiMinimize.MouseHoverFontColor = System.Drawing.Color.Empty;
            this.cbiMinimize.MouseHoverImage = LorriNo.Properties.Resource.minimize_;
            this.cbiMinimize.Name = "cbiMinimize";
            this.cbiMinimize.NormalBackColor = System.Drawing.Color.Empty;
            this.cbiMinimize.NormalFontColor = System.Drawing.Color.Empty;
            this.cbiMinimize.NormalImage = LorriNo.Properties.Resource.minimize;
            this.cbiMinimize.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbiMinimize.SelectedAndMouseHoverBackColor = System.Drawing.Color.Empty;
            this.cbiMinimize.SelectedAndMouseHoverFontColor = System.Drawing.Color.Empty;
            this.cbiMinimize.SelectedBackColor = System.Drawing.Color.Empty;
            this.cbiMinimize.SelectedFontColor = System.Drawing.Color.Empty;
            this.cbiMinimize.SelectedImage = null;
            this.cbiMinimize.Size = new System.Drawing.Size(31, 55);
            this.cbiMinimize.TabIndex = 2;
            this.cbiMinimize.Click += new System.EventHandler(this.cbiMinimize_Click);
            // 
            // cbiMax_Restor
            // 
            this.cbiMax_Restor.BackgroundImage = LorriNo.Properties.Resource.maximize;
            this.cbiMax_Restor.BackgroundImageLayout = ImageLayout.None;
            this.cbiMax_Restor.CanBeSelected = false;
            this.cbiMax_Restor.Caption = "最大";
            this.cbiMax_Restor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cbiMax_Restor.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbiMax_Restor.IsAutoWidth = true;
            this.cbiMax_Restor.Location = new System.Drawing.Point(238, 5);
            this.cbiMax_Restor.MouseHoverBackColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.MouseHoverFontColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.MouseHoverImage = LorriNo.Properties.Resource.maximize_;
            this.cbiMax_Restor.Name = "cbiMax_Restor";
            this.cbiMax_Restor.NormalBackColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.NormalFontColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.NormalImage = LorriNo.Properties.Resource.maximize;
            this.cbiMax_Restor.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbiMax_Restor.SelectedAndMouseHoverBackColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.SelectedAndMouseHoverFontColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.SelectedBackColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.SelectedFontColor = System.Drawing.Color.Empty;
            this.cbiMax_Restor.SelectedImage = null;
            this.cbiMax_Restor.Size = new System.Drawing.Size(31, 55);
            this.cbiMax_Restor.TabIndex = 3;
            this.cbiMax_Restor.Click += new System.EventHandler(this.cbiMax_Restor_Click);
            // 
            // cbiClose
            // 
            this.cbiClose.BackgroundImage = LorriNo.Properties.Resource.close;
            this.cbiClose.BackgroundImageLayout = ImageLayout.None;
            this.cbiClose.CanBeSelected = false;
            this.cbiClose.Caption = "关闭";
            this.cbiClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cbiClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbiClose.IsAutoWidth = true;
            this.cbiClose.Location = new System.Drawing.Point(269, 5);
            this.cbiClose.MouseHoverBackColor = System.Drawing.Color.Empty;
            this.cbiClose.MouseHoverFontColor = System.Drawing.Color.Empty;
            this.cbiClose.MouseHoverImage = LorriNo.Properties.Resource.close_;
            this.cbiClose.Name = "cbiClose";
            this.cbiClose.NormalBackColor = System.Drawing.Color.Empty;
            this.cbiClose.NormalFontColor = System.Drawing.Color.Empty;
            this.cbiClose.NormalImage = LorriNo.Properties.Resource.close;
            this.cbiClose.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbiClose.SelectedAndMouseHoverBackColor = System.Drawing.Color.Empty;
            this.cbiClose.SelectedAndMouseHoverFontColor = System.Drawing.Color.Empty;
            this.cbiClose.SelectedBackColor = System.Drawing.Color.Empty;
            this.cbiClose.SelectedFontColor = System.Drawing.Color.Empty;
            this.cbiClose.SelectedImage = null;
            this.cbiClose.Size = new System.Drawing.Size(31, 55);
            this.cbiClose.TabIndex = 0;
            this.cbiClose.Click += new System.EventHandler(this.cbiClose_Click);
            // 
            // FormWithControlBox
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "FormWithControlBox";
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
