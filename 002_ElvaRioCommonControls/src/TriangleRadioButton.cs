/*
 * A radio button shown as a push button whose outline is a triangle chosen by TriangleDirection,
 * with a background image for each state and centred text. The focus and mouse overrides set
 * _pressed, _focussed and _hovered and invalidate. OnPaint clips the control with a Region built
 * from the triangle, draws the image of the first matching state, and then draws the text; in the
 * focused state it also adds a dashed triangle from DrawFocusDashLine. When the Image property is
 * set, the custom shape and painting are skipped and the base class paints. Most appearance
 * setters only store values, so their changes show on the next repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ElvaRio.CommonControls {
    [System.Drawing.ToolboxBitmap(typeof(TriangleRadioButton))]
    public partial class TriangleRadioButton : RadioButton {
        private bool _reverse = false;
        /// <summary>
        /// Images are stretched to the full Width by Height rectangle, not to the triangle; the
        /// Region trims them to the shape.
        /// </summary>
        private Image _checkedImage = null;
        private Image _unCheckedImage = null;
        /// <summary>
        /// The default DownCenter gives a triangle whose apex is at the middle of the bottom edge.
        /// </summary>
        private EDirection _triangleDirection = EDirection.DownCenter;

        /// <summary>
        /// Set by OnClick and cleared on mouse up and on lost focus.
        /// </summary>
        bool _pressed = false;

        /// <summary>
        /// Set on mouse enter. Cleared on mouse leave, on mouse up and by a click.
        /// </summary>
        bool _hovered = false;
        private int _widthEllipse = 0;
        private int _heightEllipse = 0;
        Font _hoverFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _hoverImage = null;
        Color _hoverForeColor = Color.Black;

        /// <summary>
        /// Set on GotFocus. Cleared on LostFocus, on mouse up and by a click.
        /// </summary>
        bool _focussed = false;
        Font _focussedFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _FocussedImage = null;
        Color _FocusedForeColor = Color.Black;

        Font _pressedFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _pressedImage = null;
        Color _pressedForeColor = Color.Black;

        Font _disabledFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _disabledImage = null;
        Color _disabledForeColor = Color.DimGray;

        /// <summary>
        /// Colour and pen width used only for the dashed focus triangle.
        /// </summary>
        Color _dashLineColor = Color.Black;
        int _dashLineWidth = 1;

        public TriangleRadioButton() {
            InitializeComponent();

            // AutoSize stays off so Width and Height, which every triangle point and image size
            // comes from, keep their set values. The button appearance drops the round check
            // glyph.
            this.AutoSize = false;
            this.Margin = new Padding(0);
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Flat;
        }

        public Font HoverFont {
            get { return _hoverFont; }
            set { _hoverFont = value; }
        }

        public Image HoverImage {
            get { return _hoverImage; }
            set { _hoverImage = value; }
        }

        /// <summary>
        /// ForeColor of button control when hover 
        /// </summary>
        public Color HoverForeColor {
            get { return _hoverForeColor; }
            set { _hoverForeColor = value; }
        }

        /// <summary>
        /// Background image when button is pressed 
        /// </summary>
        public Image PressedImage {
            get { return _pressedImage; }
            set { _pressedImage = value; }
        }

        /// <summary>
        /// ForeColor  when button pressed 
        /// </summary>
        public Color PressedForeColor {
            get { return _pressedForeColor; }
            set { _pressedForeColor = value; }
        }

        /// <summary>
        /// Font of this button control when pressed
        /// </summary>
        public Font PressedFont {
            get { return _pressedFont; }
            set { _pressedFont = value; }
        }

        /// <summary>
        /// Changes button image and appearence when the button has input focus       
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnClick(EventArgs eventargs) {
            // Switches to the pressed look and drops the hover and focus looks before the base
            // handles the click. OnMouseUp and OnLostFocus clear it again.
            _pressed = true; _focussed = false; _hovered = false;
            Invalidate();
            base.OnClick(eventargs);
        }

        /// <summary>
        /// Background image when the Button has Input focus
        /// </summary>
        public Image FocusedImage {
            get { return _FocussedImage; }
            set { _FocussedImage = value; }
        }

        /// <summary>
        /// Font of the control when the Button has input focus
        /// </summary>
        public Font FocusedFont {
            get { return _focussedFont; }
            set { _focussedFont = value; }
        }

        /// <summary>
        /// ForeColor of the control when the Button has input focus
        /// </summary>
        public Color FocusedForeColor {
            get { return _FocusedForeColor; }
            set { _FocusedForeColor = value; }
        }

        /// <summary>
        /// Changes Button image, font and appearence when Button has input focus
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnGotFocus(EventArgs eventargs) {            
            // The focused look applies only when no disabled, checked-with-image, pressed or
            // hovered-with-image state wins in OnPaint.
            _focussed = true;         
            Invalidate();
            base.OnGotFocus(eventargs);
        }

        /// <summary>
        /// Background Image when button is disabled
        /// </summary>
        public Image DisabledImage {
            get { return _disabledImage; }
            set { _disabledImage = value; }
        }

        public Font DisabledFont {
            get { return _disabledFont; }
            set { _disabledFont = value; }
        }

        public Color DisabledForeColor {
            get { return _disabledForeColor; }
            set { _disabledForeColor = value; }
        }

        /// <summary>
        /// Background Image of the control when not checked
        /// </summary>
        public Image UncheckedImage {
            get { return _unCheckedImage; }
            set { _unCheckedImage = value; }
        }

        public Color DashLineColor {
            get {
                return _dashLineColor;
            }
            set {
                _dashLineColor = value;
            }
        }

        public int DashLineWidth {
            get {
                return _dashLineWidth;
            }
            set {
                _dashLineWidth = value;
            }
        }

        /// <summary>
        /// Background Image of the control when chekced
        /// </summary>
        public Image CheckedImage {
            get { return _checkedImage; }
            set { _checkedImage = value; }
        }

        public int WidthEllipse {
            get { return _widthEllipse; }
            set { _widthEllipse = value; this.Invalidate(); }
        }

        public int HeightEllipse {
            get { return _heightEllipse; }
            set { _heightEllipse = value; this.Invalidate(); }
        }

        public bool Reversed {
            get { return _reverse; }

            set {
                _reverse = value;
                // Refresh repaints at once instead of queuing a repaint the way Invalidate does.
                Refresh();
            }
        }

        /// <summary>
        /// Writes the same field as UncheckedImage and also sets BackgroundImage. OnPaint draws the
        /// field itself in the default state.
        /// </summary>
        public Image UnCheckedImage {
            get { return _unCheckedImage; }
            set {
                _unCheckedImage = value;
                BackgroundImage = value;
            }
        }

        /// <summary>
        /// Returning false stops the base from drawing its own focus rectangle; focus is shown by
        /// DrawFocusDashLine instead.
        /// </summary>
        protected override bool ShowFocusCues {
            get {
                return false;
            }
        }

        public EDirection TriangleDirection {
            get {
                return _triangleDirection;
            }
            set {
                // Invalidates because a new direction changes both the clip region and the painted
                // shape.
                _triangleDirection = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Tekes the button image,appearence to default when the contol lost focus
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnLostFocus(EventArgs eventargs) {
            _focussed = false;
            _pressed = false;
            Invalidate();
            base.OnLostFocus(eventargs);
        }

        protected override void OnMouseUp(MouseEventArgs mEvent) {
            // Releasing the mouse clears all three flags, so the checked or default look returns
            // after a press.
            _pressed = false; _hovered = false; _focussed = false;
            Invalidate();
            base.OnMouseUp(mEvent);
        }

        /// <summary>
        /// Changes image of the button when Hover
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnMouseEnter(EventArgs eventargs) {
            _hovered = true;
            Invalidate();
            base.OnMouseEnter(eventargs);
        }

        /// <summary>
        /// Cahnges butoon appearance when it loss hover and not focussed
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnMouseLeave(EventArgs eventargs) {
            // Only the hover flag is cleared here; the focused and pressed looks stay until their
            // own events clear them.
            _hovered = false;
            Invalidate();
            base.OnMouseLeave(eventargs);
        }

        /// <summary>
        /// Repaints on every Checked change, including changes made from code.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs eventargs) {
            base.OnCheckedChanged(eventargs);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent) {
            // With Image set, the base class paints and no new Region is built, so any Region set
            // by an earlier custom paint stays in place.
            if (this.Image != null) {
                base.OnPaint(pevent);
            }
            else {
                GraphicsPath path = new GraphicsPath();//用于绘三角凸行图像区域的GraphicsPath对象
                SizeF textSize = pevent.Graphics.MeasureString(this.Text, this.Font);

                // A direction value outside the enum skips the switch and leaves the path empty,
                // so the Region built from it has no area.
                if (Enum.IsDefined(typeof(EDirection), _triangleDirection)) {
                    switch (_triangleDirection) {
                        // The Top cases put the apex on the top edge, at the left, middle or
                        // right, over a full-width bottom edge. For example, TopCenter on 60 by 30
                        // gives (30,0), (60,30), (0,30).
                        case EDirection.TopLeft:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, this.Height), new Point(0, this.Height) });
                            break;
                        case EDirection.TopCenter:
                            path.AddPolygon(new Point[] { new Point(this.Width / 2, 0), new Point(this.Width, this.Height), new Point(0, this.Height) });
                            break;
                        case EDirection.TopRight:
                            path.AddPolygon(new Point[] { new Point(this.Width, 0), new Point(this.Width, this.Height), new Point(0, this.Height) });
                            break;
                        // The Down cases put the apex on the bottom edge. For example, DownCenter
                        // on 60 by 30 gives (0,0), (60,0), (30,30).
                        case EDirection.DownLeft:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, 0), new Point(0, this.Height) });
                            break;
                        case EDirection.DownCenter:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, 0), new Point(this.Width / 2, this.Height) });
                            break;
                        case EDirection.DownRight:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, 0), new Point(this.Width, this.Height) });
                            break;
                        // The Right cases keep a full-height left edge with the apex on the right
                        // edge. RightTop gives the same polygon as DownLeft, and RightBottom the
                        // same as TopLeft.
                        case EDirection.RightTop:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, 0), new Point(0, this.Height) });
                            break;
                        case EDirection.RightMiddle:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, this.Height / 2), new Point(0, this.Height) });
                            break;
                        case EDirection.RightBottom:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, this.Height), new Point(0, this.Height) });
                            break;
                        // The Left cases keep a full-height right edge with the apex on the left
                        // edge. LeftTop gives the same polygon as DownRight; LeftMiddle on 60 by
                        // 30 has its apex at (0,15).
                        case EDirection.LeftTop:
                            path.AddPolygon(new Point[] { new Point(0, 0), new Point(this.Width, 0), new Point(this.Width, this.Height) });
                            break;
                        case EDirection.LeftMiddle:
                            path.AddPolygon(new Point[] { new Point(0, this.Height / 2), new Point(this.Width, 0), new Point(this.Width, this.Height) });
                            break;
                        case EDirection.LeftBottom:
                            path.AddPolygon(new Point[] { new Point(0, this.Height), new Point(this.Width, 0), new Point(this.Width, this.Height) });
                            break;
                    }
                }
                // Clips drawing and mouse input to the triangle. It is rebuilt on each custom
                // paint so size and direction changes take effect.
                this.Region = new Region(path);//把三角图像区域赋值给当前按钮

                // At most one image is drawn, in the order disabled, checked, pressed, hovered,
                // focused, unchecked. Checked and hovered win only when their image is set;
                // otherwise the later states are tried.
                if (!Enabled) {
                    if (this._disabledImage != null)
                        pevent.Graphics.DrawImage(_disabledImage, 0, 0, Width, Height);
                }
                else if (Checked && _checkedImage != null) {
                    pevent.Graphics.DrawImage(_checkedImage, 0, 0, Width, Height);
                }
                else if (this._pressed) {
                    if (this._pressedImage != null)
                        pevent.Graphics.DrawImage(_pressedImage, 0, 0, Width, Height);
                }
                else if (this._hovered && this._hoverImage != null) {
                    pevent.Graphics.DrawImage(_hoverImage, 0, 0, Width, Height);
                }
                else if (this._focussed) {
                    if (this._FocussedImage != null)
                        pevent.Graphics.DrawImage(_FocussedImage, 0, 0, Width, Height);
                    // The dashed outline is drawn only when the focused branch is the one reached.
                    DrawFocusDashLine(pevent);
                }
                else {
                    if (this._unCheckedImage != null) {
                        pevent.Graphics.DrawImage(_unCheckedImage, 0, 0, Width, Height);
                    }
                }

                //绘制Text
                if (!this.Text.Length.Equals(0)) {
                    textSize = pevent.Graphics.MeasureString(this.Text, this.Font);
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Near;
                    this.Padding = this.Padding;
                    this.TextAlign = this.TextAlign;
                    // Text is drawn over the image with the control's Font. The disabled colour is
                    // used only when the control is disabled and a disabled image is set;
                    // otherwise ForeColor is used.
                    if (!this.Enabled && _disabledImage != null) {
                        pevent.Graphics.DrawString(this.Text, this.Font, new SolidBrush(_disabledForeColor), (ClientSize.Width - textSize.Width) / 2, (ClientSize.Height - textSize.Height) / 2);
                    }
                    else {
                        // Centred on the client area: a 60 by 30 client with text 40 by 14 is
                        // drawn at (10, 8).
                        pevent.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), (ClientSize.Width - textSize.Width) / 2, (ClientSize.Height - textSize.Height) / 2);
                    }
                }
            }
        }

        /// <summary>
        /// Always traces the same downward triangle inset from the edges, whatever
        /// TriangleDirection is, and only when the control is a tab stop. For Width 60 and Height
        /// 30 it runs (2,2) to (56,2) to (30,28) and back to (2,2).
        /// </summary>
        private void DrawFocusDashLine(PaintEventArgs pevent) {
            if (!TabStop)
                return;
            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            // A control with zero width or height adds no lines, so an empty path is drawn.
            bool WidthFlag = this.Width > 0;
            bool HeightFlag = this.Height > 0;
            if (WidthFlag && HeightFlag) {
                p.AddLine(2, 2, this.Width - 4, 2);
                p.AddLine(this.Width - 4, 2, this.Width / 2, this.Height - 2);
                p.AddLine(this.Width / 2, this.Height - 2, 2, 2);
            }
            Pen DottedPen = new Pen(_dashLineColor, (float)_dashLineWidth);
            // Dash and gap lengths are multiples of the pen width: with width 1 this gives 2-pixel
            // dashes separated by 1-pixel gaps.
            DottedPen.DashPattern = new float[] { 2, 1, 2, 1 };
            pevent.Graphics.DrawPath(DottedPen, p);
        }
    }
    /// <summary>
    /// Names where the apex lies. The first word is the edge it sits on, with Down meaning the
    /// bottom edge; the second word is where along that edge it sits.
    /// </summary>
    public enum EDirection {
        TopLeft, TopCenter, TopRight, DownLeft, DownCenter, DownRight, LeftTop, LeftMiddle, LeftBottom, RightTop, RightMiddle, RightBottom
    }
}
