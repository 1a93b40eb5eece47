using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorriNo
{
    /// <summary>
    /// Title bar of FormWithTitlePanel: a panel that draws Caption inside its padding at TextAlign
    /// and raises CaptionChanged when Caption really changes.
    /// </summary>
    public class TitlePanel : UserControls.PanelX
    {
        private string caption = "";
        private ContentAlignment textAlign = ContentAlignment.MiddleLeft;
        public event EventHandler CaptionChanged;

        public TitlePanel()
        {
            ResizeRedraw = true;
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                if (caption == value) return;
                caption = value;
                Invalidate();
                if (CaptionChanged != null)
                    CaptionChanged(this, EventArgs.Empty);
            }
        }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // ContentAlignment holds one bit per cell of a 3x3 grid: rows of 1, 16 and 256.
            int a = (int)textAlign;
            StringFormat format = new StringFormat();
            format.LineAlignment = a >= 256 ? StringAlignment.Far : a >= 16 ? StringAlignment.Center : StringAlignment.Near;
            format.Alignment = (a & 0x444) != 0 ? StringAlignment.Far : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
            using (SolidBrush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(caption, Font, brush, DisplayRectangle, format);
        }
    }
}
