/*
 * Base form that is double-buffered, opens centered and does no automatic scaling. LoadLanguage
 * hands the form and its Name to Utils.LanguageHelper.LocaleForm; ChangeTheme and
 * ApplyLocalization are empty virtual hooks for subclasses. BindTitleAreaEventHandler wires any
 * control so that dragging it with the left button moves the window through Win32 messages, and
 * double-clicking it toggles between maximized and normal.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using System.Runtime.InteropServices;

namespace UserControls
{
    public class FormX : Form
    {
        #region  Windows Form Designer generated code 
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// HTCAPTION tells Windows the press was on the title bar, so the non-client messages below
        /// start its own window-move handling.
        /// </summary>
        const int HTCAPTION = 0x0002;
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int WM_NCMOUSEMOVE = 0xA0;
        const int WM_NCLBUTTONDBLCLK = 0xA3;

        public FormX()
        {
            InitializeComponent();
        }

        public virtual void ChangeTheme()
        {
        }
        public virtual void LoadLanguage()
        {
            Utils.LanguageHelper.LocaleForm(this, this.Name, false);
        }
        public virtual void ApplyLocalization()
        {
        }

        //註: 下列程序為設計師所需的項目

        //可以使用設計師來修改這個程序。
        //請不要使用程式碼編輯器修改。
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //FormX
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.DoubleBuffered = true;
            this.Name = "FormX";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
        #endregion
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        protected void CaptionControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized || e.Button != System.Windows.Forms.MouseButtons.Left) return;
        }
        protected void CaptionControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging is skipped while maximized, for buttons other than left, and outside
            // Win32NT.
            if (this.WindowState == FormWindowState.Maximized || e.Button != System.Windows.Forms.MouseButtons.Left || Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            //这两句可以实现窗体拖动
            ReleaseCapture();
            // ReleaseCapture first frees the mouse from the control so Windows can take over the
            // drag. lParam packs X in the low word and Y in the high word; for example X=10, Y=5
            // gives 10 | (5 << 16) = 327690.
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, (int)e.X | ((int)e.Y << 16));
            SendMessage(this.Handle, WM_NCMOUSEMOVE, HTCAPTION, (int)e.X | ((int)e.Y << 16));
        }
        protected void CaptionControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking does nothing when the form has no maximize box.
            if (e == null || e.Button != System.Windows.Forms.MouseButtons.Left || this.MaximizeBox == false) return;

            // Maximized becomes Normal, and any other state, Minimized included, becomes
            // Maximized.
            this.WindowState = (FormWindowState)((this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized));
        }

        /// <summary>
        /// MouseDown and MouseMove are always attached; double-click toggling is attached only when
        /// asked for. Calling this twice on one control attaches the handlers twice.
        /// </summary>
        protected void BindTitleAreaEventHandler(Control ctrl, bool WithDoubleClickEvent = true)
        {
            ctrl.MouseDown += CaptionControl_MouseDown;
            ctrl.MouseMove += CaptionControl_MouseMove;
            if (WithDoubleClickEvent)
            {
                ctrl.MouseDoubleClick += CaptionControl_MouseDoubleClick;
            }
        }
    }
}
