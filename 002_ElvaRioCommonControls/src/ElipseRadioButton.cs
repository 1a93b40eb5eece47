/*
 * A flat radio button whose look is painted over the base paint from user-supplied images and a
 * caption. Each paint clips the control to a rounded rectangle built from
 * WidthEllipse×HeightEllipse corner ellipses, or to a plain rectangle. It then picks one of three
 * states (disabled, hovered or normal), each with a checked and an unchecked image and its own
 * font and colour, and draws ButtonText centred. The hover flag is kept by the mouse enter and
 * leave overrides. Most property setters call Invalidate so that changes repaint at once. Text is
 * rerouted into ButtonText with base.Text blanked, so the base class draws no caption. An optional
 * dashed focus outline is drawn inset from the edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElvaRio.CommonControls
{
    [ToolboxBitmap(typeof(ElipseRadioButton))]
    public class ElipseRadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// No shown code assigns this after its declaration, so the AutoSize setter always writes
        /// false.
        /// </summary>
        private bool _autoSize = false;
        /// <summary>
        /// Size of each corner ellipse. When either value is 0 or less, the control is clipped to a
        /// plain rectangle instead.
        /// </summary>
        private int _widthEllipse = 0;

        private int _heightEllipse = 0;

        private Image _checkedImage = null;
        private Image _unCheckedImage = null;

        #region Hover declarations
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave. OnPaint tests Enabled first, so a
        /// disabled control never shows the hover look.
        /// </summary>
        private bool _hovered = false;

        private Font _hoverFont;

        private Color _hoverForeColor = Color.MidnightBlue;

        private Image _checkedHoverImage = null;
        private Image _unCheckedHoverImage = null;
        #endregion

        #region Disabled declarations

        private Color _disabledForeColor = Color.DimGray;

        private Image _checkedDisabledImage = null;
        private Image _unCheckedDisabledImage = null;

        private Font _disabledFont;
        #endregion

        /// <summary>
        /// The caption that OnPaint actually draws. Both ButtonText and the Text setter write it.
        /// </summary>
        private string _buttonText;


        private Color _dashLineColor = Color.Black;

        private int _dashLineWidth = 1;


        /// <summary>
        /// Off by default, so no focus outline is drawn unless it is enabled.
        /// </summary>
        private bool _showFocusRectangle = false;

        private System.ComponentModel.IContainer components = null;

        public ElipseRadioButton()
        {
            this.InitializeComponent();
            this.Margin = new System.Windows.Forms.Padding(0);
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // AutoSize is off, so the control keeps its set size, to which the clip region and
            // images are stretched.
            base.AutoSize = false;
            this.UseVisualStyleBackColor = false;
            this.CheckAlign = ContentAlignment.MiddleCenter;

            // The hover and disabled fonts copy the name and size of Font as it is at
            // construction. Changing Font later does not update them.
            _hoverFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
            _disabledFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // The setter ignores value and writes _autoSize (false), so AutoSize stays off
                // however it is set.
                base.AutoSize = _autoSize;
            }
        }



        public string ButtonText
        {
            get
            {
                return _buttonText;
            }
            set
            {
                _buttonText = value;
                Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // base.Text is blanked so the base paint draws no caption, and the getter
                // therefore returns empty. The value goes to _buttonText; unlike ButtonText, this
                // setter does not call Invalidate.
                base.Text = "";
                _buttonText = value;
            }
        }

        #region appearance
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                // Any value is discarded and the background stays null, because images are drawn
                // by OnPaint instead.
                base.BackgroundImage = null;
            }
        }



        #endregion

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            _hovered = true;
            Invalidate();

            base.OnMouseEnter(eventargs);
        }

        #region hover properties
        public Font HoverFont
        {
            get { return _hoverFont; }
            set
            {
                _hoverFont = value;
                Invalidate();
            }
        }

        public Image CheckedHoverImage
        {
            get { return _checkedHoverImage; }
            set
            {
                _checkedHoverImage = value;
                Invalidate();
            }
        }

        public Image UnCheckedHoverImage
        {
            get { return _unCheckedHoverImage; }
            set
            {
                _unCheckedHoverImage = value;
                Invalidate();
            }
        }

        public Color HoverForeColor
        {
            get
            {
                return _hoverForeColor;
            }
            set
            {
                _hoverForeColor = value;
                Invalidate();
            }
        }
        #endregion

        #region disabled Appearance

        public Image CheckedDisabledImage
        {
            get { return _checkedDisabledImage; }
            set
            {
                _checkedDisabledImage = value;
                Invalidate();
            }
        }

        public Image UnCheckedDisabledImage
        {
            get { return _unCheckedDisabledImage; }
            set
            {
                _unCheckedDisabledImage = value;
                Invalidate();
            }
        }

        public Font DisabledFont
        {
            get { return _disabledFont; }
            set
            {
                _disabledFont = value;
                Invalidate();
            }
        }

        public Color DisabledForeColor
        {
            get
            {
                return _disabledForeColor;
            }
            set
            {
                _disabledForeColor = value;
                Invalidate();
            }
        }
        #endregion

        public Image CheckedImage
        {
            get { return _checkedImage; }
            set
            {
                _checkedImage = value;
                Invalidate();
            }
        }

        public Image UncheckedImage
        {
            get { return _unCheckedImage; }
            set
            {
                _unCheckedImage = value;
                Invalidate();
            }
        }

        public Color DashLineColor
        {
            get { return _dashLineColor; }
            set
            {
                _dashLineColor = value;
                Invalidate();
            }
        }
        public int DashLineWidth
        {
            get { return _dashLineWidth; }
            set
            {
                // No Invalidate here, so a new width shows on the next paint.
                _dashLineWidth = value;

            }

        }

        public int WidthEllipse
        {
            get
            {
                return _widthEllipse;
            }
            set
            {
                _widthEllipse = value;
                Invalidate();
            }
        }

        public int HeightEllipse
        {
            get
            {
                return _heightEllipse;
            }
            set
            {
                _heightEllipse = value;
                Invalidate();
            }
        }

        public bool ShowFocusRectangle
        {
            get
            {
                return _showFocusRectangle;
            }
            set
            {
                // No Invalidate here either; the change appears on the next paint.
                _showFocusRectangle = value;
            }
        }

        protected override void OnLostFocus(EventArgs eventargs)
        {
            // Repaints on focus loss so the dashed outline, drawn only while Focused, disappears.
            Invalidate();
            base.OnLostFocus(eventargs);
        }


        protected override void OnMouseLeave(EventArgs eventargs)
        {
            _hovered = false;
            Invalidate();
            base.OnMouseLeave(eventargs);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Console.WriteLine("On Paint Started");
            GraphicsPath gp = new GraphicsPath();
            // Measured with Font even when the hover or disabled font is used, so centring is
            // based on the normal font's size. For example, Width 100 and a text width of 40 give
            // x = 30.
            SizeF stringSize = pevent.Graphics.MeasureString(_buttonText, this.Font);


            bool widthOk = _widthEllipse > 0;
            bool heightOk = _heightEllipse > 0;
            // Arcs run clockwise from the top-left: 180° to 270°, then -90° to 0°, 0° to 90° and
            // 90° to 180°. Each sits in a box of the ellipse size at one corner, and CloseFigure
            // joins them with straight edges. A 100×40 control with 20×20 ellipses gets corners of
            // radius 10.
            if (widthOk & heightOk)
            {

                gp.StartFigure();
                gp.AddArc(new Rectangle(0, 0, _widthEllipse, _heightEllipse), 180, 90);
                gp.AddArc(new Rectangle(this.Width - _widthEllipse, 0, _widthEllipse, _heightEllipse), -90, 90);
                gp.AddArc(new Rectangle(this.Width - _widthEllipse, this.Height - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                gp.AddArc(new Rectangle(0, this.Height - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);
                gp.CloseFigure();
            }
            else
            {
                gp.AddRectangle(new Rectangle(0, 0, this.Width, this.Height));
            }


            // The region clips the control's window itself, so nothing paints outside the rounded
            // shape. It is rebuilt on every paint, so size or ellipse changes take effect on the
            // next paint.
            this.Region = new Region(gp);
            base.OnPaint(pevent);
            // State order is disabled, then hovered, then normal. In the first two states a
            // missing state image falls back to the plain checked or unchecked image. Images are
            // stretched to the full control size.
            if (!this.Enabled)
            {
                if (this.Checked)
                {
                    if (_checkedDisabledImage != null)
                        pevent.Graphics.DrawImage(_checkedDisabledImage, 0, 0, this.Width, this.Height);
                    else if (_checkedImage != null)
                        pevent.Graphics.DrawImage(_checkedImage, 0, 0, this.Width, this.Height);

                    Console.WriteLine("Enabled false checked");
                }
                else
                {
                    if (_unCheckedDisabledImage != null)
                        pevent.Graphics.DrawImage(_unCheckedDisabledImage, 0, 0, this.Width, this.Height);
                    else if (_unCheckedImage != null)
                        pevent.Graphics.DrawImage(_unCheckedImage, 0, 0, this.Width, this.Height);
                    Console.WriteLine("Enabled false unchecked");
                }
                // The caption is centred in the client area in the disabled font and colour.
                pevent.Graphics.DrawString(_buttonText, _disabledFont, new SolidBrush(_disabledForeColor), (this.ClientSize.Width - stringSize.Width) / 2, (this.ClientSize.Height - stringSize.Height) / 2);
            }
            else if (_hovered)
            {

                if (this.Checked)
                {
                    if (_checkedHoverImage != null)
                        pevent.Graphics.DrawImage(_checkedHoverImage, 0, 0, this.Width, this.Height);
                    else if (_checkedImage != null)
                        pevent.Graphics.DrawImage(_checkedImage, 0, 0, this.Width, this.Height);
                    Console.WriteLine("Hovered checked");
                }
                else
                {
                    if (_unCheckedHoverImage != null)
                        pevent.Graphics.DrawImage(_unCheckedHoverImage, 0, 0, this.Width, this.Height);
                    else if (_unCheckedImage != null)
                        pevent.Graphics.DrawImage(_unCheckedImage, 0, 0, this.Width, this.Height);
                    Console.WriteLine("Hovered unchecked");
                }

                // If HoverFont is set to null, a hovered control shows its image with no caption.
                if (_hoverFont != null)
                    pevent.Graphics.DrawString(_buttonText, _hoverFont, new SolidBrush(_hoverForeColor), (this.ClientSize.Width - stringSize.Width) / 2, (this.ClientSize.Height - stringSize.Height) / 2);

            }
            else
            {

                if (this.Checked)
                {
                    if (_checkedImage != null)
                        pevent.Graphics.DrawImage(_checkedImage, 0, 0, this.Width, this.Height);
                    Console.WriteLine("Enabled Not hovered checked");
                }
                else
                {
                    if (_unCheckedImage != null)
                        pevent.Graphics.DrawImage(_unCheckedImage, 0, 0, this.Width, this.Height);
                    Console.WriteLine("Enabled not hovered unchecked");
                }
                // The normal state uses the control's own Font and ForeColor.
                if (this.Font != null)
                    pevent.Graphics.DrawString(_buttonText, this.Font, new SolidBrush(this.ForeColor), (this.ClientSize.Width - stringSize.Width) / 2, (this.ClientSize.Height - stringSize.Height) / 2);

            }
            // The outline is drawn last, so it lies on top of the image and the caption.
            if (_showFocusRectangle && this.Focused)
                DrawFocusDashLine(pevent);
        }

        private void DrawFocusDashLine(PaintEventArgs pevent)
        {
            // Controls that cannot be reached by Tab get no outline.
            if (!TabStop)
                return;
            GraphicsPath gp = new GraphicsPath();

            bool widthOk = _widthEllipse > 0;
            bool heightOk = _heightEllipse > 0;
            if (widthOk & heightOk)
            {

                gp.StartFigure();
                // These are the same arcs as the clip path, inset by 2 at the left and top and
                // ending 4 short of Width and Height. On a 100-wide control the arcs span x 2..96,
                // while the plain rectangle below spans 2..98.
                gp.AddArc(new Rectangle(2, 2, _widthEllipse, _heightEllipse), 180, 90);
                gp.AddArc(new Rectangle(this.Width - 4 - _widthEllipse, 2, _widthEllipse, _heightEllipse), -90, 90);
                gp.AddArc(new Rectangle(this.Width - 4 - _widthEllipse, this.Height - 4 - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                gp.AddArc(new Rectangle(2, this.Height - 4 - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);
                gp.CloseFigure();
            }
            else
            {
                gp.AddRectangle(new Rectangle(2, 2, this.Width - 4, this.Height - 4));
            }
            Pen pen = new Pen(_dashLineColor, _dashLineWidth);
            // GDI+ dash lengths are multiples of the pen width. Width 1 gives a 2 px dash and a 1
            // px gap; width 2 gives 4 and 2.
            pen.DashPattern = new float[] { 2, 1, 2, 1 };
            pevent.Graphics.DrawPath(pen, gp);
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
