/*
 * Redirects tooltip text into a separate Label instead of showing a tooltip window. Owner drawing
 * is turned on and each popup is shrunk to 1×1 pixel. The Draw handler then copies the text into
 * DisplayLabel, shows it, and starts a background thread that sleeps AutoClearDelay milliseconds
 * before clearing and hiding the label. The label is also cleared when the pointer leaves the
 * associated control. clearStatus is written by the worker thread and read by the UI thread to
 * tell whether a timer is pending. DisplayLabel must be set before any tip draws; otherwise the
 * handler's exception is swallowed and nothing appears.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

namespace ElvaRio.CommonControls
{
    public class CustomToolTip : System.Windows.Forms.ToolTip
    {
        private System.Windows.Forms.Form _containerForm;
        public System.Windows.Forms.Form ContainerForm
        {
            get { return _containerForm; }
            set { _containerForm = value; }
        }

        private System.Drawing.Font _font;
        private System.Windows.Forms.Label _displayLabel;

        public System.Windows.Forms.Label DisplayLabel { 
            get { return _displayLabel; }
            set { _displayLabel = value; } 
        }

        private Thread clearLabelThread;

        /// <summary>
        /// Wait in milliseconds before the label is cleared; the default 5000 is five seconds.
        /// </summary>
        private int _autoClearDelay = 5000;
        public int AutoClearDelay { 
            get { return _autoClearDelay; }
            set { _autoClearDelay = value; } 
        }

        /// <summary>
        /// True while a clear thread is sleeping. The Draw handler reads it to decide whether a
        /// pending timer must be aborted before a new one starts.
        /// </summary>
        private bool clearStatus = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless delegate type, so the clearing lambda can be passed to Control.Invoke.
        /// </summary>
        private delegate void Mydelegate();

        public CustomToolTip()
        {
            _font = new Font("Tahoma", 11f);
            // With OwnerDraw set, the Draw event fires in place of default rendering, which is
            // where the text is rerouted to the label.
            this.OwnerDraw = true;
            this.Popup += new PopupEventHandler(this.CustomToolTip_Popup);
            this.Draw += new DrawToolTipEventHandler(this.CustomToolTip_Draw);
            
        }
        private void CustomToolTip_Popup(object sender, PopupEventArgs e)
        {
            Font font;
            try
            {

                font = new Font(_font.Name, _font.Size);
                // A 1×1 popup leaves the real tooltip window practically invisible, since the text
                // shows in DisplayLabel instead.
                e.ToolTipSize = new Size(1, 1);
            }
            catch (Exception)
            {

            }
        }

        private void CustomToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            StringFormat strFmt;
            try
            {
                strFmt = new StringFormat();
                strFmt.Alignment = StringAlignment.Center;
                strFmt.LineAlignment = StringAlignment.Center;
                strFmt.HotkeyPrefix = HotkeyPrefix.None;
                strFmt.FormatFlags = StringFormatFlags.NoWrap;

                // The image is rescaled to the label's size on each draw, and the new Bitmap
                // replaces the label's image.
                if (_displayLabel.Image != null)
                {
                    _displayLabel.Image = ChangeImageSize(_displayLabel.Image, _displayLabel.Size);

                }
                // Lets the label clear as soon as the pointer leaves the control, before the delay
                // runs out.
                e.AssociatedControl.MouseLeave += new EventHandler(AssociatedControl_MouseLeave);

                _displayLabel.Text = e.ToolTipText;
                _displayLabel.Show();
                _displayLabel.Refresh();

                // This restarts the timer so that each new tip gets a full delay. With 5000, a
                // second tip drawn 4 s after the first stays for 5 s, not 1 s.
                if (!this.clearStatus)
                    this.startClearThread();
                else
                {
                    this.stopClearThread();
                    this.startClearThread();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns a new Bitmap drawn from Img and scaled to sz. Img itself is not altered.
        /// </summary>
        public static Image ChangeImageSize(Image Img, Size sz)
        {

            Bitmap bmp = new Bitmap(Img, sz);

            return bmp;
        }

        private void AssociatedControl_MouseLeave(object sender, EventArgs e)
        {
            clearLabel();
        }

        private void startClearThread()
        {

            clearLabelThread = new Thread(threadClearLabel);
            // As a background thread, a pending clear does not keep the process alive at exit.
            clearLabelThread.IsBackground = true;
            clearLabelThread.Name = "ClearLabel";
            clearLabelThread.Start();
        }
        private void stopClearThread()
        {

            clearLabelThread.Abort();
        }
        private void threadClearLabel()
        {
            this.clearStatus = true;
            // Exceptions raised during the wait or the clear are swallowed.
            try
            {
                Thread.Sleep(_autoClearDelay);
                clearLabel();
            }
            catch (Exception)
            {

            }
            this.clearStatus = false;
        }
        private void clearLabel()
        {
            Mydelegate method = () =>
            {
                _displayLabel.Text = "";
                _displayLabel.Hide();
                DisplayLabel.Refresh();
            };
            // Invoke runs the lambda on the thread that created the label, because this method is
            // reached from both the worker thread and the UI-thread MouseLeave handler. It blocks
            // until the lambda finishes.
            DisplayLabel.Invoke(method);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
