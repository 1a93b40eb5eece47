/*
 * A radio button drawn as a rounded or plain rectangle and clipped to that shape, which paints an
 * image and centred text for its current state and can be unchecked by clicking it again. The
 * mouse and focus overrides set the _hovered, _focussed and _pressed flags and call Invalidate.
 * OnPaint rebuilds the clipping Region from WidthEllipse and HeightEllipse on every paint, then
 * picks one look in the fixed order disabled, checked, pressed, hovered, focused, normal.
 * OnMouseDown, OnClick and OnMouseUp share _mouseToggled so that a single mouse click toggles
 * Checked only once. Most appearance setters only store a value, so their changes show on the next
 * repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ElvaRio.CommonControls {
    [System.Drawing.ToolboxBitmap(typeof(RoundRectRadioButton))]
    public partial class RoundRectRadioButton : RadioButton {
        /// <summary>
        /// Width and height of each corner's ellipse. Corners are rounded only when both values are
        /// above zero; otherwise OnPaint and DrawFocusDashLine use a plain rectangle.
        /// </summary>
        private int _widthEllipse = 0;
        private int _heightEllipse = 0;

        /// <summary>
        /// Drawn stretched over the whole control, not just the rounded shape, when the button is
        /// enabled and checked.
        /// </summary>
        Image _checkedImage = null;
        Image _unCheckedImage = null;

        /// <summary>
        /// Set on mouse enter. Cleared on mouse leave and when a checked button is pressed. It
        /// picks the hover look only when the control is enabled, unchecked and not pressed.
        /// </summary>
        bool _hovered = false;
        Font _hoverFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _hoverImage = null;
        Color _hoverForeColor = Color.Black;

        /// <summary>
        /// Set on GotFocus. Cleared on LostFocus, on mouse leave and when a checked button is
        /// pressed.
        /// </summary>
        bool _focussed = false;
        Font _focussedFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _FocussedImage = null;
        Color _FocusedForeColor = Color.Black;

        /// <summary>
        /// _pressed marks a checked button that was just clicked off and keeps the pressed look
        /// until focus or the pointer leaves. _mouseToggled records at mouse-down that the button
        /// was checked, so the Click from the same press does not toggle it back.
        /// </summary>
        bool _pressed = false;
        bool _mouseToggled = false;
        Font _pressedFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _pressedImage = null;
        Color _pressedForeColor = Color.Black;

        Font _disabledFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Image _disabledImage = null;
        Color _disabledForeColor = Color.DimGray;

        /// <summary>
        /// Colour and pen width used only for the dashed focus outline.
        /// </summary>
        Color _dashLineColor = Color.Black;
        int _dashLineWidth = 1;

        public RoundRectRadioButton() {
            InitializeComponent();

            // AutoSize stays off so Width and Height, which every shape and image is sized from,
            // keep the values they were given.
            this.AutoSize = false;
            this.Margin = new Padding(0);
            this.FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// Changes Font, ForeColor and backcolor when Hovered
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnMouseEnter(EventArgs eventargs) {
            _hovered = true;
            Invalidate();
            base.OnMouseEnter(eventargs);
        }

        public Font HoverFont {
            get { return _hoverFont; }
            set { _hoverFont = value; }
        }

        /// <summary>
        /// Background Image of the control when hovered
        /// </summary>
        public Image HoverImage {
            get { return _hoverImage; }
            set { _hoverImage = value; }
        }

        public Color HoverForeColor {
            get { return _hoverForeColor; }
            set { _hoverForeColor = value; }
        }

        public Image PressedImage {
            get { return _pressedImage; }
            set { _pressedImage = value; }
        }

        public Color PressedForeColor {
            get { return _pressedForeColor; }
            set { _pressedForeColor = value; }
        }

        public Font PressedFont {
            get { return _pressedFont; }
            set { _pressedFont = value; }
        }

        /// <summary>
        /// A press on a checked button unchecks it and switches to the pressed look. A press on an
        /// unchecked button checks it at once without calling the base handler. _mouseToggled is
        /// captured first so OnClick can tell which case happened.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mEvent) {
            _mouseToggled = Checked;
            if (Checked) {//如果是勾选的
                Checked = false; _pressed = true; _focussed = false; _hovered = false;
                Invalidate();
                base.OnMouseDown(mEvent);
            }
            else
                Checked = true;
        }

        /// <summary>
        /// When this click ends a press that already unchecked the button, it only clears the flag
        /// and returns before base.OnClick, so the base class does not handle this click. Any other
        /// click, such as one not started by OnMouseDown, toggles Checked the same way OnMouseDown
        /// does.
        /// </summary>
        protected override void OnClick(EventArgs evntArgs) {
            if (_mouseToggled) { _mouseToggled = false; return; }
            if (Checked) {//如果是勾选的
                Checked = false; _pressed = true; _focussed = false; _hovered = false;
                Invalidate();
                base.OnClick(evntArgs);
            }
            else
                Checked = true;
        }

        /// <summary>
        /// The base handler runs first, so a Click it raises during mouse-up still sees
        /// _mouseToggled. The flag is cleared afterwards so the next press starts fresh.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            _mouseToggled = false;
        }

        public Image FocusedImage {
            get { return _FocussedImage; }
            set { _FocussedImage = value; }
        }

        public Font FocusedFont {
            get { return _focussedFont; }
            set { _focussedFont = value; }
        }

        public Color FocusedForeColor {
            get { return _FocusedForeColor; }
            set { _FocusedForeColor = value; }
        }

        /// <summary>
        /// Chamges the Font, forecolor and appearence of the button when button gets focus        
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnGotFocus(EventArgs eventargs) {
            _focussed = true;
            Invalidate();
            base.OnGotFocus(eventargs);
        }

        /// <summary>
        /// Changes appearance of the button when disabled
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

        public Image UncheckedImage {
            get { return _unCheckedImage; }
            set {
                _unCheckedImage = value;
            }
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
            // Unlike most appearance setters, these invalidate because the corner size changes
            // both the clip region and the focus outline.
            set { _widthEllipse = value; this.Invalidate(); }
        }

        public int HeightEllipse {
            get { return _heightEllipse; }
            set { _heightEllipse = value; this.Invalidate(); }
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

        /// <summary>
        /// Removes Fous and makes normal when lost focus
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnLostFocus(EventArgs eventargs) {
            _focussed = false;
            _pressed = false;
            Invalidate();
            base.OnLostFocus(eventargs);
        }

        /// <summary>
        /// Reset the buttoon appearence when not hovered
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnMouseLeave(EventArgs eventargs) {
            // Leaving with the pointer also clears the focused and pressed looks, so the normal
            // look returns even while the control keeps keyboard focus.
            _hovered = false;
            _focussed = false;
            _pressed = false;            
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

        /// <summary>
        /// Overridden to change the button's ForeColor, Font and 
        /// BackgroundImage according to the button current state.
        /// </summary>
        /// <param name="pevent">Paint event</param>
        protected override void OnPaint(PaintEventArgs pevent) {
            GraphicsPath path = new GraphicsPath();//用于绘圆角矩形的GraphicsPath对象

            // Measured with the control's Font, not the state font that draws the text, and used
            // to centre it: a client width of 100 and a text width of 60 put the text at x = 20.
            SizeF textSize = pevent.Graphics.MeasureString(this.Text, this.Font);

            //绘圆角矩形      
            bool WidthFlag = _widthEllipse > 0;
            bool HeightFlag = _heightEllipse > 0;
            // Adds four quarter arcs clockwise from the top-left. For Width 100, Height 40 and a
            // 20 by 20 ellipse, their boxes start at (0,0), (80,0), (80,20) and (0,20), and
            // CloseFigure joins them with straight edges.
            if (WidthFlag && HeightFlag) {
                path.StartFigure();
                path.AddArc(new Rectangle(0, 0, _widthEllipse, _heightEllipse), 180, 90);
                path.AddArc(new Rectangle(Width - _widthEllipse, 0, _widthEllipse, _heightEllipse), -90, 90);
                path.AddArc(new Rectangle(Width - _widthEllipse, Height - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                path.AddArc(new Rectangle(0, Height - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);
                path.CloseFigure();
            }
            else//绘矩形      
            {
                path.AddRectangle(new Rectangle(0, 0, this.Width, this.Height));
            }

            // Assigning Region clips the window, including where it takes mouse input, to the
            // shape. It is rebuilt on each paint so that size and ellipse changes are picked up.
            Region = new Region(path);

            // The base paints first, and the state image and text are drawn over it.
            base.OnPaint(pevent);

            // Exactly one branch runs, in priority order. The checked and normal branches draw no
            // text of their own, and the hover branch skips its text when HoverFont is null.
            if (!Enabled) {
                if (this._disabledImage != null)
                    pevent.Graphics.DrawImage(_disabledImage, 0, 0, Width, Height);

                pevent.Graphics.DrawString(this.Text, _disabledFont, new SolidBrush(_disabledForeColor), (ClientSize.Width - textSize.Width) / 2, (ClientSize.Height - textSize.Height) / 2);
            }
            else if (Checked) {
                if (_checkedImage != null)
                    pevent.Graphics.DrawImage(_checkedImage, 0, 0, Width, Height);
            }
            else if (_pressed) {
                if (this._pressedImage != null)
                    pevent.Graphics.DrawImage(_pressedImage, 0, 0, Width, Height);

                pevent.Graphics.DrawString(this.Text, _pressedFont, new SolidBrush(_pressedForeColor), (ClientSize.Width - textSize.Width) / 2, (ClientSize.Height - textSize.Height) / 2);
            }
            else if (_hovered) {
                if (this._hoverImage != null)
                    pevent.Graphics.DrawImage(_hoverImage, 0, 0, Width, Height);

                if (_hoverFont != null) {
                    pevent.Graphics.DrawString(this.Text, _hoverFont, new SolidBrush(_hoverForeColor), (ClientSize.Width - textSize.Width) / 2, (ClientSize.Height - textSize.Height) / 2);
                }
            }
            else if (_focussed) {
                if (this._FocussedImage != null)
                    pevent.Graphics.DrawImage(_FocussedImage, 0, 0, Width, Height);

                pevent.Graphics.DrawString(this.Text, _focussedFont, new SolidBrush(_FocusedForeColor), (ClientSize.Width - textSize.Width) / 2, (ClientSize.Height - textSize.Height) / 2);
                // The dashed outline is drawn only in the focused look.
                DrawFocusDashLine(pevent);
            }
            else {
                // In the normal look BackgroundImage is drawn stretched to Width by Height.
                if (this.BackgroundImage != null)
                    pevent.Graphics.DrawImage(this.BackgroundImage, 0, 0, Width, Height);
            }
        }

        /// <summary>
        /// Draws a dashed outline inset by 2 pixels, and only when the control is a tab stop. With
        /// Width 100, Height 40 and no rounding the rectangle is (2,2,96,36); with a 20 by 20
        /// ellipse the right-hand arcs start at x = 100 - 4 - 20 = 76.
        /// </summary>
        private void DrawFocusDashLine(PaintEventArgs pevent) {
            if (!TabStop)
                return;
            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            //绘圆角矩形      
            bool WidthFlag = _widthEllipse > 0;
            bool HeightFlag = _heightEllipse > 0;
            if (WidthFlag && HeightFlag) {
                p.StartFigure();
                p.AddArc(new Rectangle(2, 2, _widthEllipse, _heightEllipse), 180, 90);
                p.AddArc(new Rectangle(Width - 4 - _widthEllipse, 2, _widthEllipse, _heightEllipse), -90, 90);
                p.AddArc(new Rectangle(Width - 4 - _widthEllipse, Height - 4 - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                p.AddArc(new Rectangle(2, Height - 4 - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);
                p.CloseFigure();
            }
            else//绘矩形      
            {
                p.AddRectangle(new Rectangle(2, 2, Width - 4, Height - 4));
            }
            Pen DottedPen = new Pen(_dashLineColor, (float)_dashLineWidth);
            // Dash and gap lengths are multiples of the pen width: with width 1 this gives 2-pixel
            // dashes separated by 1-pixel gaps.
            DottedPen.DashPattern = new float[] { 2, 1, 2, 1 };
            pevent.Graphics.DrawPath(DottedPen, p);
        }
    }
}
