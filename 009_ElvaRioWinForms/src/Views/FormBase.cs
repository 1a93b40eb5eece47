using System;
using System.Drawing;
using System.Windows.Forms;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Properties;

namespace ElvaRio.WinForms.Views
{
    /// <summary>
    /// Base of the program's dialogs: a borderless form that paints its own title bar (the
    /// headerTop skin image, the caption in TitleFont) with close and minimize buttons, and is
    /// dragged by that bar. It carries the record key and the task a list presenter hands it.
    /// </summary>
    public class FormBase : Form
    {
        protected Button _closeButton = new Button();
        protected Button _minimizeButton = new Button();
        protected Button _maximizeButton = new Button();
        private Point _dragFrom = Point.Empty;
        private bool _dragging = false;

        public FormBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            TitleBarSize = new SizeF(0, 32);
            TitleColor = Color.DimGray;
            TitleForeColor = Color.White;
            TitleFont = new Font("Arial", 10F, FontStyle.Bold);
            TitleFontAlignment = HorizontalAlignment.Left;
            SetTitleButton(_closeButton, "X", Resources.buttonClose, 19, delegate { Close(); });
            SetTitleButton(_minimizeButton, "_", Resources.btnBlack_hover, 38, delegate { WindowState = FormWindowState.Minimized; });
            // Not on the form unless a derived form adds it.
            SetTitleButton(_maximizeButton, "[]", Resources.restore, 57, delegate
            {
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            });
            Controls.Remove(_maximizeButton);
        }

        private void SetTitleButton(Button button, string text, Image image, int fromRight, EventHandler click)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = Color.Transparent;
            button.BackgroundImage = image;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.ForeColor = Color.White;
            button.Font = new Font("Arial", 7F, FontStyle.Bold);
            button.Padding = Padding.Empty;
            button.Text = text;
            button.TabStop = false;
            button.Size = new Size(15, 15);
            button.Location = new Point(ClientSize.Width - fromRight, 6);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Click += click;
            Controls.Add(button);
        }

        public int PrimaryKeyValue { get; set; }

        public QueryTypes QueryType { get; set; }

        /// <summary>The control that takes the focus when an entry form starts a new record.</summary>
        public Control FirstControl { get; set; }

        public bool IsFormLoaded { get; set; }

        /// <summary>Only the height is used: that of the title bar.</summary>
        public SizeF TitleBarSize { get; set; }

        /// <summary>Colour of the line under the title bar and of the form's edge.</summary>
        public Color TitleColor { get; set; }

        public Color TitleForeColor { get; set; }

        public Font TitleFont { get; set; }

        public HorizontalAlignment TitleFontAlignment { get; set; }

        private Rectangle TitleBar
        {
            get { return new Rectangle(0, 0, ClientSize.Width, (int)TitleBarSize.Height); }
        }

        /// <summary>
        /// The designer places the buttons after this constructor; from the load on they keep
        /// their distance to the right edge. A modal dialog is not minimized.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _minimizeButton.Visible = MinimizeBox && !Modal;
            _closeButton.BringToFront();
            base.OnLoad(e);
        }

        /// <summary>Keeps the size within MinimumSize and MaximumSize, which Mono leaves to the form.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            width = Math.Max(width, MinimumSize.Width);
            height = Math.Max(height, MinimumSize.Height);
            if (MaximumSize.Width > 0)
                width = Math.Min(width, MaximumSize.Width);
            if (MaximumSize.Height > 0)
                height = Math.Min(height, MaximumSize.Height);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = TitleBar;
            // Dark under the skin image, so the caption reads while the image is a blank placeholder.
            using (Brush back = new SolidBrush(Color.FromArgb(64, 64, 64)))
                e.Graphics.FillRectangle(back, bar);
            if (Resources.headerTop != null)
                e.Graphics.DrawImage(Resources.headerTop, bar);
            using (Pen pen = new Pen(TitleColor))
            {
                e.Graphics.DrawLine(pen, 0, bar.Bottom - 1, bar.Right, bar.Bottom - 1);
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
            Rectangle caption = new Rectangle(8, 0, Math.Max(0, _closeButton.Left - 16), bar.Height);
            TextFormatFlags align = TitleFontAlignment == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : TitleFontAlignment == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, TitleFont, caption, TitleForeColor,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(TitleBar);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragging = e.Button == MouseButtons.Left && TitleBar.Contains(e.Location) && WindowState == FormWindowState.Normal;
            _dragFrom = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
                Location = new Point(Left + e.X - _dragFrom.X, Top + e.Y - _dragFrom.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }
    }
}
