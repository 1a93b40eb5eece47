/*
 * A RadioButton drawn as a flat button, clipped to a rounded or plain rectangle, whose image, font
 * and text colour change with its state. The mouse and focus overrides set three flags (_hovered,
 * _focussed, _pressed) and call Invalidate. OnPaint reads those flags together with Enabled and
 * Checked and picks one look in a fixed order: disabled, checked, pressed, hovered, focused,
 * plain. Only WidthEllipse and HeightEllipse repaint when set; the other appearance properties
 * take effect at the next repaint. When the base Image property is set, only the standard
 * RadioButton painting is used.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace ElvaRio.CommonControls
{
    [ToolboxBitmap(typeof (ElipseRadioButtonOld))]
    public class ElipseRadioButtonOld : RadioButton
    {
        /// <summary>
        /// Size of the bounding box for each corner arc. Rounded corners are drawn only when both
        /// values are above zero; at the default of 0 the shape is a full rectangle.
        /// </summary>
        private int _widthEllipse;
        private int _heightEllipse;
        private Image _checkedImage = null;
        private Image _unCheckedImage = null;
        private bool _hovered = false;
        /// <summary>
        /// Each state has its own Font instance, and all of them default to 14.25 pt regular.
        /// </summary>
        private Font _hoverFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Image _hoverImage = null;
        private Color _hoverForeColor = Color.Black;
        private bool _focussed = false;
        private Font _focussedFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Image _FocussedImage = null;
        private Color _FocusedForeColor = Color.Black;
        private bool _pressed = false;
        private Font _pressedFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Image _pressedImage = null;
        private Color _pressedForeColor = Color.Black;
        private Font _disabledFont = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Image _disabledImage = null;
        private Color _disabledForeColor = Color.DimGray;
        private Color _dashLineColor = Color.Black;
        /// <summary>
        /// Used as the pen width for the focus outline, which also scales the dash lengths.
        /// </summary>
        private int _dashLineWidth = 1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// AutoSize is turned off so Width and Height stay as set, since the clipping region and
        /// the image stretching depend on them. The Button appearance and flat style let the base
        /// paint a plain button face that OnPaint then draws over.
        /// </summary>
        public ElipseRadioButtonOld()
        {
            InitializeComponent();
            AutoSize = false;
            Margin = new Padding(0);
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
        }

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            _hovered = true;
            Invalidate();

            base.OnMouseEnter(eventargs);
        }

        /// <summary>
        /// When this is null, the hovered state draws no text.
        /// </summary>
        public Font HoverFont
        {
            set
            {
                _hoverFont = value;
            }
            get
            {
                return _hoverFont;
            }
        }

        public Image HoverImage
        {
            get
            {
                return _hoverImage;
            }
            set
            {
                _hoverImage = value;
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
            }
        }

        public Image PressedImage
        {
            get
            {
                return _pressedImage;
            }
            set
            {
                _pressedImage = value;
            }
        }

        public Color PressedForeColor
        {
            get
            {
                return _pressedForeColor;
            }
            set
            {
                _pressedForeColor = value;
            }
        }

        public Font PressedFont
        {
            set
            {
                _pressedFont = value;
            }
            get
            {
                return _pressedFont;
            }
        }

        /// <summary>
        /// Pressing takes priority over hover and focus. The flag stays set until OnLostFocus or
        /// OnMouseLeave, so the pressed look lasts while the pointer stays over the control after
        /// release.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mEvent)
        {
            _pressed = true;
            _focussed = false;
            _hovered = false;
            Invalidate();

            base.OnMouseDown(mEvent);
        }



        /// <summary>
        /// Sets the same flags again when the click is raised, so the pressed look holds after the
        /// click is handled.
        /// </summary>
        protected override void OnClick(EventArgs eventargs)
        {
            _pressed = true;
            _focussed = false;
            _hovered = false;
            Invalidate();

            base.OnClick(eventargs);
        }

        public Image FocusedImage
        {
            get
            {
                return _FocussedImage;
            }
            set
            {
                _FocussedImage = value;
            }
        }

        public Font FocusedFont
        {
            set
            {
                _focussedFont = value;
            }
            get
            {
                return _focussedFont;
            }
        }

        public Color FocusedForeColor
        {
            get
            {
                return _FocusedForeColor;
            }
            set
            {
                _FocusedForeColor = value;
            }
        }

               /// <summary>
               /// Only sets the focus flag and leaves _hovered alone. Hover ranks above focus in
               /// OnPaint, so the focused look and dash line show only when the pointer is not over
               /// the control.
               /// </summary>
               protected override void OnGotFocus(EventArgs eventargs)
        {
            _focussed = true;
            Invalidate();

            base.OnGotFocus(eventargs);
        }
        public Image DisabledImage
        {
            get
            {
                return _disabledImage;
            }
            set
            {
                _disabledImage = value;
            }
        }

        public Font DisabledFont
        {
            set
            {
                _disabledFont = value;
            }
            get
            {
                return _disabledFont;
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
            }
        }

        public Image UncheckedImage
        {
            get
            {
                return _unCheckedImage;
            }
            set
            {
                _unCheckedImage = value;
            }
        }

        /// <summary>
        /// Colour of the dashed outline that DrawFocusDashLine draws in the focused state.
        /// </summary>
        public Color DashLineColor
        {
            get
            {
                return _dashLineColor;
            }
            set
            {
                _dashLineColor = value;
            }
        }

        public int DashLineWidth
        {
            get
            {
                return _dashLineWidth;
            }
            set
            {
                _dashLineWidth = value;
            }
        }

        public Image CheckedImage
        {
            get
            {
                return _checkedImage;
            }
            set
            {
                _checkedImage = value;
            }
        }

        /// <summary>
        /// Setting this repaints at once, because OnPaint rebuilds the clipping region from these
        /// corner sizes.
        /// </summary>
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

        /// <summary>
        /// Turns off the standard focus rectangle; DrawFocusDashLine draws its own outline instead.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Clears _pressed as well, so a pressed look does not carry over once focus moves
        /// elsewhere.
        /// </summary>
        protected override void OnLostFocus(EventArgs eventargs)
        {
            _focussed = false;
            _pressed = false;
            Invalidate();

            base.OnLostFocus(eventargs);
        }

        /// <summary>
        /// Clears all three flags. The focused look therefore goes away even while keyboard focus
        /// stays, until OnGotFocus fires again.
        /// </summary>
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            _hovered = false;
            _focussed = false;
            _pressed = false;
            Invalidate();

            base.OnMouseLeave(eventargs);
        }

        /// <summary>
        /// Repaints after the base raises the event, because Checked decides which look OnPaint
        /// picks.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs eventargs)
        {
            base.OnCheckedChanged(eventargs);

            Invalidate();
        }

        /// <summary>
        /// Sets the clipping region, lets the base paint the button face, then draws the image and
        /// text for the current state over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (Image != null)
                base.OnPaint(pevent);
            else
            {
                GraphicsPath objPath = new GraphicsPath();
                // The text size is measured with the control's Font but drawn with the state's
                // font, so centering follows Font. With a 100x40 client area and a 60x20 label,
                // the text is placed at (20, 10).
                SizeF objLabelSize = pevent.Graphics.MeasureString(Text, Font);
                bool blnWidthEllipse = _widthEllipse > 0;
                bool blnHeightEllipse = _heightEllipse > 0;
                // Four quarter arcs go clockwise from the top-left corner, and CloseFigure joins
                // them with straight edges. With Width 100, Height 40 and 20x20 corners, the arc
                // boxes sit at (0,0), (80,0), (80,20) and (0,20).
                if (blnWidthEllipse & blnHeightEllipse)
                {
                    objPath.StartFigure();
                    objPath.AddArc(new Rectangle(0, 0, _widthEllipse, _heightEllipse), 180, 90);
                    objPath.AddArc(new Rectangle(Width - _widthEllipse, 0, _widthEllipse, _heightEllipse), -90, 90);
                    objPath.AddArc(new Rectangle(Width - _widthEllipse, Height - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                    objPath.AddArc(new Rectangle(0, Height - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);
                    objPath.CloseFigure();
                }
                else
                {
                    objPath.AddRectangle(new Rectangle(0, 0, Width, Height));
                }

                // The region is rebuilt on every paint and clips the control's window to the
                // shape, so parts outside it are neither drawn nor hit by the mouse.
                Region = new Region(objPath);
                base.OnPaint(pevent);

                // Disabled ranks above every other state, so a disabled control that is checked
                // still uses the disabled image and colour.
                if (!Enabled)
                {
                    if (_disabledImage != null)
                        pevent.Graphics.DrawImage(_disabledImage, 0, 0, Width, Height);

                    pevent.Graphics.DrawString(Text, _disabledFont, new SolidBrush(_disabledForeColor), (ClientSize.Width - objLabelSize.Width) / 2, (ClientSize.Height - objLabelSize.Height) / 2);
                }
                else if (Checked)
                {
                    // In the checked state only the checked image is drawn; no text is drawn here,
                    // so it is up to the image or the base painting to show any label.
                    if (_checkedImage != null)
                        pevent.Graphics.DrawImage(_checkedImage, 0, 0, Width, Height);
                }

                else if (_pressed)
                {
                    if (_pressedImage != null)
                        pevent.Graphics.DrawImage(_pressedImage, 0, 0, Width, Height);

                    pevent.Graphics.DrawString(Text, _pressedFont, new SolidBrush(_pressedForeColor), (ClientSize.Width - objLabelSize.Width) / 2, (ClientSize.Height - objLabelSize.Height) / 2);
                }
                else
                {
                    // Hover is tested before focus, so a focused control under the pointer shows
                    // the hover look.
                    if (_hovered)
                    {
                        if (_hoverImage != null)
                            pevent.Graphics.DrawImage(_hoverImage, 0, 0, Width, Height);

                        if (_hoverFont != null)
                            pevent.Graphics.DrawString(Text, _hoverFont, new SolidBrush(_hoverForeColor), (ClientSize.Width - objLabelSize.Width) / 2, (ClientSize.Height - objLabelSize.Height) / 2);
                    }
                    else
                    {
                        if (_focussed)
                        {
                            if (_FocussedImage != null)
                                pevent.Graphics.DrawImage(_FocussedImage, 0, 0, Width, Height);

                            pevent.Graphics.DrawString(Text, _focussedFont, new SolidBrush(_FocusedForeColor), (ClientSize.Width - objLabelSize.Width) / 2, (ClientSize.Height - objLabelSize.Height) / 2);
                            // The outline is drawn after the text so it lies on top of the image
                            // and the text.
                            DrawFocusDashLine(pevent);
                        }
                        else
                        {
                            // The plain state stretches BackgroundImage over the whole control and
                            // draws no text of its own.
                            if (BackgroundImage != null)
                                pevent.Graphics.DrawImage(BackgroundImage, 0, 0, Width, Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a dashed outline inset 2 px from the edges, and only when the control is a tab
        /// stop. With Width 100 and Height 40 and no rounding, the rectangle is (2, 2, 96, 36). The
        /// dash pattern is 2 units on and 1 off, and GDI+ scales those lengths by the pen width.
        /// </summary>
        private void DrawFocusDashLine(PaintEventArgs pevent)
        {
            if (!TabStop)
                return;

            GraphicsPath objPath = new GraphicsPath();
            bool blnWidthEllipse = _widthEllipse > 0;
            bool blnHeightEllipse = _heightEllipse > 0;
            if (blnWidthEllipse & blnHeightEllipse)
            {
                objPath.StartFigure();
                objPath.AddArc(new Rectangle(2, 2, _widthEllipse, _heightEllipse), 180, 90);
                objPath.AddArc(new Rectangle(Width - 4 - _widthEllipse, 2, _widthEllipse, _heightEllipse), -90, 90);
                objPath.AddArc(new Rectangle(Width - 4 - _widthEllipse, Height - 4 - _heightEllipse, _widthEllipse, _heightEllipse), 0, 90);
                objPath.AddArc(new Rectangle(2, Height - 4 - _heightEllipse, _widthEllipse, _heightEllipse), 90, 90);
                objPath.CloseFigure();
            }
            else
            {
                objPath.AddRectangle(new Rectangle(2, 2, Width - 4, Height - 4));
            }

            Pen objPen = new Pen(_dashLineColor, _dashLineWidth);
            objPen.DashPattern = new float[] { 2.0F, 1.0F, 2.0F, 1.0F };
            pevent.Graphics.DrawPath(objPen, objPath);
        }

        /// <summary>
        /// Disposes the designer container only when it is set and disposal comes from Dispose
        /// rather than the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends and resumes layout with no changes in between; passing false to ResumeLayout
        /// does not force a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }
    }
}
