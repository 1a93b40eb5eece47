/*
 * Draws a button clipped to a rounded or plain rectangle and fills it with an image chosen by its
 * state. Mouse and focus overrides record pressed, hovered and focused flags and call Invalidate.
 * OnPaint then sets the clip Region, paints the state image and centres the text, unless an Image
 * is assigned, in which case the base button paints itself. For each state a supplied image is
 * used when set; otherwise, with UseColorAdjustment on, an adjusted copy of the background image
 * is derived through AdjustImage and freed after drawing. A dashed outline can mark focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.CommonControls
{
    /// <summary>
    /// Round rectangle button, 
    /// with BackgroundImage mode support; act as regular 
    /// control and has most of properties from base class
    /// plus additional few.
    /// </summary>
    [ToolboxBitmap(typeof(RoundRectButton))]
    public class RoundRectButton : Button
    {
        public enum Bool
        {
            False = 0,
            True,
        };

        /// <summary>
        /// Width and height of the ellipse whose quarter arcs form each corner; if either is 0 the
        /// button is a plain rectangle.
        /// </summary>
        private int _widthEllipse = 0;
        private int _heightEllipse = 0;
        /// <summary>
        /// State flags set by the mouse and focus handlers and read by DrawButtonImage and
        /// DrawButtonText.
        /// </summary>
        private bool _pressed = false;
        private bool _hovered = false;
        private bool _focused = false;
        private Image _pressedImage = null;
        private Image _hoverImage = null;
        /// <summary>
        /// Copy of the assigned background image, kept beside base.BackgroundImage and used as the
        /// source for derived state images.
        /// </summary>
        private Image _backgroundImage = null;
        private Image _disableImage = null;
        private Image _focusImage = null;
        private Color _disabledForeColor = Color.DimGray;
        /// <summary>
        /// Colour and width of the dashed focus outline drawn by DrawFocusDashLine.
        /// </summary>
        private Color _dashLineColor = Color.FromArgb(43, 145, 175);
        private int _dashLineWidth = 1;
        private bool _showFocusRect;
        private Color _foreColorHover;
        private bool _useForeColorHover = false;
        /// <summary>
        /// Passed unchanged to AdjustImage with each derived image.
        /// </summary>
        private Color _transparentKey = default(Color);
        private bool _useColorAdjustment = true;
        /// <summary>
        /// Amounts passed to AdjustImage.AdjustBrightness for the hover, pressed and focus images.
        /// </summary>
        private int _hoverValue = 30;
        private int _pressedValue = -35;
        private int _focusedValue = 20;

        /// <summary>
        /// Names the branch DrawButtonImage took on its most recent paint.
        /// </summary>
        private string _eventName = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public RoundRectButton()
        {
            InitializeComponent();

            AutoSize = false;
            Margin = new Padding(0);

            // A flat style with a zero border keeps the base button frame from showing around the
            // custom painting.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;

            // The hover text colour starts equal to the current fore colour.
            _foreColorHover = ForeColor;
        }

        public int HoverValue
        {
            get { return _hoverValue; }
            set { _hoverValue = value; }
        }

        public int FocusedValue
        {
            get { return _focusedValue; }
            set { _focusedValue = value; }
        }

        public int PressedValue
        {
            get { return _pressedValue; }
            set { _pressedValue = value; }
        }

        public bool UseColorAdjustment
        {
            get { return _useColorAdjustment; }
            set { _useColorAdjustment = value; }
        }

        /// <summary>
        /// Given this color rendered
        /// transparent in the produced image
        /// </summary>
        public Color TransparentKey
        {
            get { return _transparentKey; }
            set { _transparentKey = value; }
        }

        /// <summary>
        /// Use foreground color same as hover color
        /// </summary>
        public bool UseForeColorHover
        {
            get { return _useForeColorHover; }
            set { _useForeColorHover = value; }
        }

        /// <summary>
        /// Foreground color getter-setter
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // While UseForeColorHover is on, the hover colour follows every ForeColor change;
                // turning it on later does not copy the current colour.
                if (_useForeColorHover)
                    _foreColorHover = base.ForeColor;
            }
        }

        /// <summary>
        /// Foreground color getter-setter
        /// </summary>
        public Color ForeColorHover
        {
            get { return _foreColorHover; }
            set { _foreColorHover = value; }
        }

        /// <summary>
        /// used to set background image when button is in pressed state
        /// </summary>
        public Image ButtonPressedImage
        {
            get { return _pressedImage; }
            set { _pressedImage = value; }
        }
        /// <summary>
        /// used to set background image when button is in disable state
        /// </summary>
        public Image ButtonDisabledImage
        {
            get { return _disableImage; }
            set { _disableImage = value; }
        }

        /// <summary>
        /// Gray out the text when button is in disable state
        /// </summary>
        public Color DisableForeColor
        {
            get { return _disabledForeColor; }
            set { _disabledForeColor = value; }
        }

        /// <summary>
        /// DashLine around the button, generally to indicate focus
        /// </summary>
        public Color DashLineColor
        {
            get { return _dashLineColor; }
            set { _dashLineColor = value; }
        }
        /// <summary>
        /// Size of DashLine
        /// </summary>
        public int DashLineWidth
        {
            get { return _dashLineWidth; }
            set { _dashLineWidth = value; }
        }

        /// <summary>
        /// When mouse hovers this button
        /// </summary>
        public Image ButtonHoverImage
        {
            get { return _hoverImage; }
            set { _hoverImage = value; }
        }
        /// <summary>
        /// When a particular button is in focus
        /// </summary>
        public Image ButtonFocusImage
        {
            get { return _focusImage; }
            set { _focusImage = value; }
        }
        /// <summary>
        /// Default value 0 , to indicate borderless paddle button
        /// </summary>
        public int WidthEllipse
        {
            get { return _widthEllipse; }
            set
            {
                _widthEllipse = value;//semicircle width of the button
                Invalidate();		 //force a refresh
            }
        }
        /// <summary>
        /// Default value
        /// </summary>
        public int HeightEllipse
        {
            get { return _heightEllipse; }
            set
            {
                _heightEllipse = value;//semicircle height of the button
                Invalidate();		 //force a refresh
            }
        }
        /// <summary>
        /// When mouse is not hovering the button
        /// </summary>
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set
            {
                // Both copies are set together, so DrawButtonImage can test either one and draw
                // _backgroundImage.
                _backgroundImage = value;
                base.BackgroundImage = value;
            }
        }

        protected override bool ShowFocusCues
        {
            // Returning false suppresses the base focus rectangle; ShowFocusRect controls the
            // dashed outline instead.
            get { return false; }
        }

        /// <summary>
        /// Show or hide focus rectangle
        /// </summary>
        public bool ShowFocusRect
        {
            get { return _showFocusRect; }
            set { _showFocusRect = value; }
        }

        #region Event handlers
        /// <summary>
        /// On mouse down, set a flag and repaint the control
        /// accordingly.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Pressing clears hover, so DrawButtonText uses the normal fore colour while the
            // button is held.
            _pressed = true;
            _hovered = false;

            Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs eventargs)
        {
            // Writes the new colour to the console before the base raises the event.
            Console.WriteLine(BackColor.ToString());
            base.OnBackColorChanged(eventargs);
        }

        /// <summary>
        /// On mouse up, invalidate and repaint (and reset flag).
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Hover is also cleared on release, so hover drawing does not return until the mouse
            // leaves and enters again.
            _pressed = false;
            _hovered = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            _hovered = true;
            Invalidate();
            base.OnMouseEnter(eventargs);
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            // Leaving cancels a press, so dragging out of the button and releasing shows the
            // normal image.
            _pressed = false;
            _hovered = false;
            Invalidate();
            base.OnMouseLeave(eventargs);
        }

        protected override void OnEnter(EventArgs eventargs)
        {
            _focused = true;
            Invalidate();
            base.OnEnter(eventargs);
        }

        protected override void OnLeave(EventArgs eventargs)
        {
            _focused = false;
            Invalidate();
            base.OnLeave(eventargs);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // An assigned Image hands all painting to the base button.
            if (this.Image != null)
            {
                base.OnPaint(pevent);
            }
            else
            {
                // The order matters: the shape sets Region, the image step fills that Region, and
                // the text goes on top.
                SetButtonShape(pevent);

                DrawButtonImage(pevent);

                DrawButtonText(pevent);
            }
        }
        #endregion

        private void SetButtonShape(PaintEventArgs pevent)
        {
            // Each corner arc uses a box the full ellipse size, so the radius is half of it: a
            // 100x40 button with a 20x20 ellipse gets boxes at (0,0), (80,0), (80,20) and (0,20),
            // giving 10-pixel corners.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            bool ellipsedWidth = (_widthEllipse > 0);
            bool ellipsedHeight = (_heightEllipse > 0);

            if (ellipsedWidth && ellipsedHeight)
            {
                gp.StartFigure();

                // Arcs go from top-left through top-right, bottom-right and bottom-left, and the
                // path joins consecutive arcs with straight edges.
                gp.AddArc(new Rectangle(0, 0, _widthEllipse, _heightEllipse), 180, 90);
                gp.AddArc(new Rectangle(Width - _widthEllipse, 0, _widthEllipse, _heightEllipse), -90, 90);
                gp.AddArc(new Rectangle(Width - _widthEllipse, Height - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                gp.AddArc(new Rectangle(0, Height - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);

                gp.CloseFigure();
            }
            else
            {
                gp.AddRectangle(new Rectangle(0, 0, Width, Height));
            }

            // The Region is rebuilt on every paint, so a change of size or ellipse applies on the
            // next repaint, and pixels outside it are clipped from the control.
            Region = new Region(gp);
        }

        private Image GetDisableImage(Image imageProide)
        {
            Image retImage = imageProide;
            // With no supplied image, a grayed copy of the background image is built on every
            // paint, and freed once drawn.
            if (retImage == null && _useColorAdjustment)
            {
                // DrawButtonImage only takes the disabled branch without a supplied image when
                // _backgroundImage is set; the temporary copy is freed once AdjustImage returns.
                using (Bitmap copy = new Bitmap(_backgroundImage))
                    retImage = AdjustImage.MakeGrayscale(copy, _transparentKey);
            }
            return retImage;
        }

        private Image GetHoverImage(Image imageProide)
        {
            Image retImage = imageProide;
            if (retImage == null && _useColorAdjustment)
            {
                // This getter checks the background image itself and returns null when neither
                // image exists.
                if (_backgroundImage != null)
                    using (Bitmap copy = new Bitmap(_backgroundImage))
                        retImage = AdjustImage.AdjustBrightness(copy, _hoverValue, _transparentKey);
            }
            return retImage;
        }

        private Image GetPressedImage(Image imageProide)
        {
            Image retImage = imageProide;
            if (retImage == null && _useColorAdjustment)
            {
                // As with the disabled image, DrawButtonImage checks _backgroundImage before
                // reaching here.
                using (Bitmap copy = new Bitmap(_backgroundImage))
                    retImage = AdjustImage.AdjustBrightness(copy, _pressedValue, _transparentKey);
            }
            return retImage;
        }

        private Image GetFocusImage(Image imageProide)
        {
            Image retImage = imageProide;
            if (retImage == null && _useColorAdjustment)
            {
                retImage = AdjustImage.AdjustBrightness(new Bitmap(_backgroundImage), _focusedValue, _transparentKey);
            }
            return retImage;
        }

        /// <summary>Draws image over the button, and frees it when it was built for this paint.</summary>
        private void DrawAndRelease(PaintEventArgs pevent, Image supplied, Image image)
        {
            // The image is stretched to the full control size.
            pevent.Graphics.DrawImage(image, 0, 0, Width, Height);
            // Only images derived for this paint are disposed; supplied images stay with their
            // properties and are reused.
            if (image != supplied)
                image.Dispose();
        }

        private void DrawButtonImage(PaintEventArgs pevent)
        {
            // The parent background is painted first, so any area the image leaves uncovered shows
            // the parent.
            System.Windows.Forms.ButtonRenderer.DrawParentBackground(pevent.Graphics, pevent.ClipRectangle, this);

            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            SolidBrush brush = new SolidBrush(this.BackColor);
            // Fills the clipped shape with BackColor, which InitializeComponent sets to
            // Transparent.
            pevent.Graphics.FillRegion(brush, Region);
            // States are tested in priority order: disabled, pressed, focused, hovered, then
            // normal; each image state needs a supplied image or an adjustable background image.
            if (!Enabled && (_disableImage != null || (_useColorAdjustment && _backgroundImage != null)))
            {
                _eventName = "Disable";
                DrawAndRelease(pevent, _disableImage, GetDisableImage(_disableImage));
            }
            else if (_pressed && (_pressedImage != null || (_useColorAdjustment && _backgroundImage != null)))
            {
                _eventName = "pressed";
                DrawAndRelease(pevent, _pressedImage, GetPressedImage(_pressedImage));
            }
            else if (Focused)
            {
                // While focused, hover wins over the focus image, which wins over the plain
                // background, and the dashed outline is added in every focused case.
                if (_hovered && (_hoverImage != null || (_useColorAdjustment && _backgroundImage != null)))
                {
                    _eventName = "focused - hover";
                    DrawAndRelease(pevent, _hoverImage, GetHoverImage(_hoverImage));
                }
                else if (_focusImage != null)
                {
                    _eventName = "focus - focus ";
                    pevent.Graphics.DrawImage(_focusImage, 0, 0, Width, Height);
                }
                else if (_backgroundImage != null)
                {
                    _eventName = "focused - background";
                    pevent.Graphics.DrawImage(_backgroundImage, 0, 0, Width, Height);
                }

                DrawFocusDashLine(pevent);
            }
            else if (_hovered && (_hoverImage != null || (_useColorAdjustment && _backgroundImage != null)))
            {
                _eventName = "hover";
                DrawAndRelease(pevent, _hoverImage, GetHoverImage(_hoverImage));
            }
            else if (BackgroundImage != null)
            {
                _eventName = "background-normal";
                pevent.Graphics.DrawImage(_backgroundImage, 0, 0, Width, Height);
            }
        }

        private void DrawButtonText(PaintEventArgs pevent)
        {
            if (!Text.Length.Equals(0))
            {
                // Text is centred from its measured size: a 60x14 string in a 100x40 client area
                // is drawn at (20, 13).
                SizeF strSize = pevent.Graphics.MeasureString(Text, Font);

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;

                Padding = Padding;
                TextAlign = TextAlign;

                // The disabled colour is used only when a disabled image is supplied; otherwise
                // disabled text keeps the normal or hover colour.
                if (!this.Enabled && _disableImage != null)
                {
                    pevent.Graphics.DrawString(this.Text, this.Font, new SolidBrush(_disabledForeColor), (this.ClientSize.Width - strSize.Width) / 2, (this.ClientSize.Height - strSize.Height) / 2);
                }
                else if (_hovered)
                {
                    pevent.Graphics.DrawString(this.Text, this.Font, new SolidBrush(_foreColorHover), (this.ClientSize.Width - strSize.Width) / 2, (this.ClientSize.Height - strSize.Height) / 2);
                }
                else
                {

                    pevent.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), (this.ClientSize.Width - strSize.Width) / 2, (this.ClientSize.Height - strSize.Height) / 2);
                }
            }
        }

        private void DrawFocusDashLine(PaintEventArgs pevent)
        {
            // The outline is drawn only when ShowFocusRect is on and the button is in the tab
            // order.
            if (!_showFocusRect) return;
            if (!TabStop) return;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            bool ellipsedWidth = _widthEllipse > 0;
            bool ellipsedHeight = _heightEllipse > 0;

            // The outline is inset by offset: a plain 100x40 button gets the rectangle (2, 2, 95,
            // 35), inside the clipped Region.
            int offset = 2;

            if (ellipsedWidth && ellipsedHeight)
            {
                gp.StartFigure();

                gp.AddArc(new Rectangle(offset, offset, _widthEllipse, _heightEllipse), 180, 90);
                // The right and bottom arcs are pulled in by 1.5 times offset, which is 3 pixels.
                gp.AddArc(new Rectangle(Width - (int)(1.5 * offset) - _widthEllipse, offset, _widthEllipse, _heightEllipse), -90, 90);
                gp.AddArc(new Rectangle(Width - (int)(1.5 * offset) - _widthEllipse, Height - (int)(1.5 * offset) - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                gp.AddArc(new Rectangle(offset, Height - (int)(1.5 * offset) - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);

                gp.CloseFigure();
            }
            else
            {
                gp.AddRectangle(new Rectangle(offset, offset, Width - (int)(2.5 * offset), Height - (int)(2.5 * offset)));
            }

            Pen pen = new Pen(_dashLineColor, _dashLineWidth);
            // A dash of 2 and a gap of 1, repeated, both scaled by the pen width.
            pen.DashPattern = new float[] { 2.0F, 1.0F, 2.0F, 1.0F };

            pevent.Graphics.DrawPath(pen, gp);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // RoundRectButton
            //
            BackColor = System.Drawing.Color.Transparent;
            UseVisualStyleBackColor = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
