/*
 * Shows a modal message dialog with either an Ok button or a Yes/No(/Cancel) button row, sized to
 * fit its message. A Show overload stores the caption, text and button choice in fields, then
 * ThreadProcShowDialogBox applies them, resizes the form and blocks in ShowDialog. Each button
 * handler records its DialogResult in _btnPressed and closes the form, and Show returns that
 * field. On load the form is resized again and, only when Message.ini exists, the button texts and
 * font are replaced from the language resources.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElvaRio.Language;
using ElvaRio.WinForms.Properties;
using ElvaRio.CommonControls;

namespace ElvaRio.WinForms.Views
{
    [System.ComponentModel.DesignerCategory("form")]
    public partial class frmMessageBox : FormBase
    {
        #region Private variables

        /// <summary>
        /// Written only by ReturnResult. If the form is closed without a button, it keeps its prior
        /// value, which is None on a fresh form.
        /// </summary>
        private DialogResult _btnPressed = DialogResult.None;
        private MessageBoxButtons _msgButtons = MessageBoxButtons.OK;
        private string _message = string.Empty;
        private string _caption = string.Empty;
        /// <summary>
        /// When true, the label switches to a 14pt regular font before sizing.
        /// </summary>
        private bool _isUnicode_Message = false;

        #endregion Private variables

        #region Constructor

        public frmMessageBox()
        {
            InitializeComponent();
            // Mono wraps an AutoSize label at its minimum width; only the minimum height is used.
            lblMessage.MinimumSize = new Size(0, lblMessage.MinimumSize.Height);
            // The Ok panel shares the Yes/No row's vertical position, so either button set sits at
            // the same height.
            pnlOk.Top = pnlYesNo.Top;
        }

        #endregion Constructor

        #region Custom Method

        /// <summary>
        /// The width is the label plus equal margins on both sides, and the form's MinimumSize
        /// clamps it. With the designer values (label left 31, width 78), 31*2+78 = 140 becomes
        /// 380. The height is 16 + (151 - 13) = 154, and the button row top is 49+16+13+20 = 98.
        /// The panels are centred on the new width, for example the Ok panel at (380-200)/2 = 90.
        /// </summary>
        private void ChangeFormSize()
        {
            Width = lblMessage.Left * 2 + lblMessage.Width;
            Height = lblMessage.Height + (MinimumSize.Height - lblMessage.MinimumSize.Height);
            pnlYesNo.Top = lblMessage.Top + lblMessage.Height + lblMessage.MinimumSize.Height + 20;
            pnlOk.Top = pnlYesNo.Top;
            pnlOk.Left = (Width - pnlOk.Width) / 2;
            pnlYesNo.Left = (Width - pnlYesNo.Width) / 2;
        }

        public DialogResult Show(Form ownerForm, string caption, string message, MessageBoxButtons msgButtons)
        {
            Owner = ownerForm;
            return Show(caption, message, msgButtons);
        }

        public DialogResult Show(string caption, string message, MessageBoxButtons msgButtons)
        {
            return (Show(caption, message, msgButtons, false));
        }

        public DialogResult Show(string caption, string message, MessageBoxButtons msgButtons, bool isUnicode_Message)
        {
            _caption = caption;
            _msgButtons = msgButtons;
            _message = message;
            _isUnicode_Message = isUnicode_Message;
            Owner = null;

            // Any exception from the thread check or the invoke falls back to showing the dialog
            // directly on the calling thread.
            try
            {
                if (lblMessage.InvokeRequired)
                    lblMessage.BeginInvoke(new myDelegate(ThreadProcShowDialogBox));
                else
                    ThreadProcShowDialogBox();
            }
            catch
            {
                ThreadProcShowDialogBox();
            }
            // On the direct path ShowDialog has already returned here, so this is the button the
            // user chose.
            return _btnPressed;
        }

        private delegate void myDelegate();

        private void ThreadProcShowDialogBox()
        {
            pnlYesNo.Visible = false;
            pnlOk.Visible = false;

            Text = _caption;
            lblMessage.Text = _message;

            if (_isUnicode_Message)
            {
                lblMessage.Font = new Font(Font.Name, 14.0F, FontStyle.Regular);
            }

            // The label text and font are set first, because the sizing reads the label's
            // auto-sized dimensions.
            ChangeFormSize();

            switch (_msgButtons)
            {
                case MessageBoxButtons.YesNo:
                    // A width of 200 centres just Yes and No. Cancel, at x 188, is hidden.
                    pnlYesNo.Width = 200;
                    pnlYesNo.Visible = true;
                    cmdCancel.Visible = false;
                    btnYes.TabIndex = 0;
                    btnYes.TabStop = true;
                    btnYes.Select();
                    btnYes.Focus();
                    break;

                case MessageBoxButtons.YesNoCancel:
                    // A width of 270 leaves room for Cancel, whose right edge is at 188 + 70 =
                    // 258.
                    pnlYesNo.Width = 270;
                    pnlYesNo.Visible = true;
                    cmdCancel.Visible = true;
                    pnlYesNo.TabIndex = 0;
                    pnlYesNo.TabStop = false;
                    btnYes.TabIndex = 0;
                    btnYes.Select();
                    btnYes.Focus();
                    break;

                case MessageBoxButtons.OK:
                    pnlOk.Visible = true;
                    pnlOk.TabStop = false;
                    btnOk.TabIndex = 0;
                    btnOk.TabStop = true;
                    btnOk.Select();
                    btnOk.Focus();
                    break;

                // Any other button set, such as OKCancel, falls back to a single Ok button.
                default:
                    pnlOk.Visible = true;
                    btnOk.Visible = true;
                    pnlOk.TabIndex = 0;
                    btnOk.TabStop = true;
                    btnOk.Focus();
                    break;
            }
            ShowDialog();
        }

        private void SetMessageCaption()
        {
            // Localised captions are applied only when this file is in the current directory.
            // Otherwise the designer's English texts remain.
            string iniFilePath = Directory.GetCurrentDirectory() + @"\Message.ini";

            if (!File.Exists(iniFilePath))
                return;

            Font = Globals.LangResource.Font;
            btnOk.Text = Globals.LangResource.Common["button_ok"];
            btnNo.Text = Globals.LangResource.Common["button_no"];
            btnYes.Text = Globals.LangResource.Common["button_yes"];
            cmdCancel.Text = Globals.LangResource.Common["button_cancel"];
            // The caption is set again after the font change, so the title shows the caller's
            // text.
            Text = _caption;
        }

        #endregion Custom Method

        #region Event Handler

        private void btnOk_Click(object sender, EventArgs e)
        {
            ReturnResult(DialogResult.OK);
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            ReturnResult(DialogResult.No);
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            ReturnResult(DialogResult.Yes);
        }

        /// <summary>
        /// Closing ends the blocking ShowDialog call, and Show then returns the stored result.
        /// </summary>
        private void ReturnResult(DialogResult pResult)
        {
            _btnPressed = pResult;
            this.Close();
        }

        private void frmMessageBox_Load(object sender, EventArgs e)
        {
            ChangeFormSize();
            SetMessageCaption();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            ReturnResult(DialogResult.Cancel);
        }

        private void frmMessageBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion Event Handler
    }
}
