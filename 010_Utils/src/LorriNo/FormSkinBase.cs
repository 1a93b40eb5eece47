/*
 * Gives a form a custom-painted frame on systems whose OS major version is below 6. There it draws
 * a caption gradient, caption text, borders and a row of image buttons taken from ControlButtons.
 * On major version 6 or higher, WndProc and the shadowed ControlBox, MaximizeBox, MinimizeBox and
 * WindowState properties defer to the standard Form behaviour. On older systems the base button
 * flags stay false, so the native caption buttons are hidden and private fields decide which
 * custom buttons appear. WndProc lets the base handle each message first, then repaints the frame,
 * tracks hover and hit-tests clicks. Clicks go to the virtual OnMaxButtonClick, OnMinButtonClick
 * and OnCloseButtonClick and then to the item's PerformClick; DrawControlBox, OnNCMouseDown and
 * OnNCMouseMove share one right-aligned button layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using UserControls;

namespace LorriNo
{
    public partial class FormSkinBase : FormX
    {
        #region private members

        /// <summary>
        /// Backing values for the shadowed ControlBox, MaximizeBox and MinimizeBox when the OS
        /// major version is below 6. On those systems the base flags stay false.
        /// </summary>
        private bool _ControlBox;
        private bool _MaximizeBox;
        private bool _MinimizeBox;
        /// <summary>
        /// Items laid out in the caption in list order. MaxButton, MinButton and CloseButton are
        /// recognised among them by reference.
        /// </summary>
        private List<ControlBoxItem> lstControlButton;

        /// <summary>
        /// Backing stores for the caption style properties. Each setter also requests a non-client
        /// repaint once the handle exists.
        /// </summary>
        Color _capForeColor;
        Color _capBGColor;
        Color _BorderColor;
        Font _capFont;
        StringAlignment _capAlignment;


        /// <summary>
        /// Win32 message numbers handled in WndProc. The two WM_NCUAH values only end handling
        /// early, after the base has processed them.
        /// </summary>
        const int WM_NCPAINT = 0x85;
        const int WM_NCACTIVATE = 0x86;
        const int WM_NCCALCSIZE = 0x83;
        const int WM_SETCURSOR = 0x20;
        const int WM_NCLBUTTONDBLCLK = 0xA3;
        const int WM_NCUAHDRAWFRAME = 0xAF;
        const int WM_NCUAHDRAWCAPTION = 0xAE;

        /// <summary>
        /// Returns a device context for the whole window, frame and caption included, so drawing
        /// coordinates start at the window's top-left corner. Each one obtained in WndProc is
        /// released with ReleaseDC.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        static extern int GetLastError();


        /// <summary>
        /// Sends synchronously; used here to request non-client repaints and to forward client
        /// mouse moves as non-client ones.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="FormSkinBase"/> class.
        /// </summary>
        public FormSkinBase()
        {
            // InitializeComponent runs first, so the designer's false values for ControlBox,
            // MaximizeBox and MinimizeBox do not overwrite the flags set below.
            InitializeComponent();
            // The base flags are cleared before the shadowed setters run. On major version 6 or
            // higher those setters write true back to the base, so the native buttons return;
            // below 6 the base stays false and only the private fields become true.
            base.ControlBox = false;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.ControlBox = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;

            // Defaults go through the property setters. The handle does not exist yet, so none of
            // them sends WM_NCPAINT.
            this.BackColor = Color.WhiteSmoke;
            this.BorderColor = Color.Green;
            this.CaptionBackgroundColor = Color.FromArgb(122, 193, 66);
            this.CaptionForeColor = Color.White;
            this.CaptionAlignment = StringAlignment.Center;
            this.CaptionFont = new Font(SystemFonts.DefaultFont.FontFamily, 11, FontStyle.Bold);
            // The ControlButtons getter also creates this list on demand, in case it is read while
            // still null.
            lstControlButton = new List<ControlBoxItem>();
        }

        /// <summary>
        /// Overridden so that changing the caption text also repaints the custom-drawn caption.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Assigning the same text returns early and sends no repaint.
                if (base.Text == value)
                {
                    return;
                }
                else
                {
                    base.Text = value;
                    // Before the handle exists there is no window to paint; the first WM_NCPAINT
                    // draws the caption anyway.
                    if (this.IsHandleCreated)
                    {
                        FormSkinBase.SendMessage(this.Handle, WM_NCPAINT, 1, 0);
                    }
                }
            }
        }



        /// <summary>
        /// Gets or sets a value indicating whether a control box is displayed in the caption bar of the form.
        /// </summary>
        /// <returns>true if the form displays a control box in the upper-left corner of the form; otherwise, false. The default is true.</returns>
        public new bool ControlBox
        {
            // Reads the base flag on major version 6 or higher and the private field otherwise. So
            // this one property decides the native buttons on newer systems and the custom buttons
            // on older ones.
            get
            {
                return Environment.OSVersion.Version.Major >= 6 ? base.ControlBox : _ControlBox;
            }
            set
            {
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    base.ControlBox = value;
                }
                else
                {
                    _ControlBox = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display a maximize button on the form.
        /// </summary>
        /// <returns>true to display a maximize button; otherwise, false. The default is true.</returns>
        public new bool MaximizeBox
        {
            // Same split by OS major version as ControlBox. Below 6 the value decides whether
            // MaxButton is drawn and hit-tested.
            get
            {
                return Environment.OSVersion.Version.Major >= 6 ? base.MaximizeBox : _MaximizeBox;
            }
            set
            {
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    base.MaximizeBox = value;
                }
                else
                {
                    _MaximizeBox = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display a minimize button on the form.
        /// </summary>
        /// <returns>true to display a minimize button; otherwise, false. The default is true.</returns>
        public new bool MinimizeBox
        {
            // Same split by OS major version as ControlBox. Below 6 the value decides whether
            // MinButton is drawn and hit-tested.
            get
            {
                return Environment.OSVersion.Version.Major >= 6 ? base.MinimizeBox : _MinimizeBox;
            }
            set
            {
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    base.MinimizeBox = value;
                }
                else
                {
                    _MinimizeBox = value;
                }
            }
        }

       /// <summary>
       /// Shadows WindowState so that, below major version 6, maximizing a frameless or captionless
       /// form can bypass the native maximize.
       /// </summary>
       [Browsable(true)]
        public new FormWindowState WindowState
        {
            get
            {
                return base.WindowState;
            }
            set
            {
                // An equal value returns early, so no resize or layout happens.
                if (base.WindowState == value)
                {
                    return;
                }
                else if (Environment.OSVersion.Version.Major >= 6)
                {
                    base.WindowState = value;
                }
                else if (value == FormWindowState.Maximized)
                {
                    // A borderless form, or one with empty text and no control box, is sized to
                    // the primary screen's working area instead. base.WindowState is left
                    // unchanged, so the getter keeps reporting the earlier state. Example: a
                    // 1920×1080 screen with a 40-pixel taskbar at the bottom gives Size 1920×1040
                    // at Location (0,0).
                    if (FormBorderStyle == FormBorderStyle.None || (Text == String.Empty && ControlBox == false))
                    {
                        this.Size  = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
                        this.Location  = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Location;
                        
                    }
                    else
                    {
                        base.WindowState = value;
                    }
                }
                else
                {
                    base.WindowState = value;
                }
            }
        }
        /// <summary>
        /// The control box which will be show in the title bar of the form's window.
        /// </summary>
       [Category("CustomControlBox")]
       [Description("The control box which will be show in the title bar.")]
        [TypeConverter(typeof(CollectionConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ControlBoxItem> ControlButtons
        {
            // Never returns null, because the list is created on first read if needed. The
            // designer fills this list through DesignerSerializationVisibility.Content.
            get
            {
                if (lstControlButton == null)
                {
                    lstControlButton = new List<ControlBoxItem>();
                }
                return lstControlButton;
            }
        }

        /// <summary>
        /// The minimum box of the window.
        /// </summary>
        [Category("CustomControlBox")]
        [Description("The minimum box of the window.")]
        public ControlBoxItem MinButton { get; set; }

        /// <summary>
        /// The maximum box of the window.
        /// </summary>
        [Category("CustomControlBox")]
        [Description("The maximum box of the window.")]
        public ControlBoxItem MaxButton { get; set; }

        /// <summary>
        /// The close box of the window.
        /// </summary>
        [Category("CustomControlBox")]
        [Description("The close box of the window.")]
        public ControlBoxItem CloseButton { get; set; }

        /// <summary>
        /// The image of the maximum box when the form in normal state.
        /// </summary>
        [Category("CustomControlBox")]
        public Image MaxButtonNormalImage { get; set; }
        
        /// <summary>
        /// The image of the maximum box when mouse hover the box.
        /// </summary>
        [Category("CustomControlBox")]
        public Image MaxButtonMouseHoverImage { get; set; }

        /// <summary>
        ///  The image of the maximum box when the form in maximum state.
        /// </summary>
        [Category("CustomControlBox")]
        public Image RestoreButtonNormalImage { get; set; }

        /// <summary>
        /// The image of the maximum box when mouse hover in maximum state.
        /// </summary>
        [Category("CustomControlBox")]
        public Image RestoreButtonMouseHoverImage { get; set; }

        /// <summary>
        /// The text color in the caption bar of the form.
        /// </summary>
        /// <returns>The caption bar text color displayed in the caption bar of the form.</returns>
        [Category("CustomStyle")]
        [Description("The color of caption text.")]
        [DisplayName("CaptionForeColor")]
        [DefaultValue(typeof(Color), "Green")]
        public Color CaptionForeColor
        {
            get
            {
                return _capForeColor;
            }
            set
            {
                _capForeColor = value;
                // WM_NCPAINT with wParam 1 asks for the whole frame to be repainted, so the new
                // color shows at once. The other style setters below follow the same pattern.
                if (this.IsHandleCreated)
                {
                    FormSkinBase.SendMessage(this.Handle, WM_NCPAINT, 1, 0);
                }
            }
        }

        /// <summary>
        /// The font of the caption's text.
        /// </summary>
        /// <returns>The caption font showed in the caption bar of the form.</returns>
        [Category("CustomStyle")]
        public Font CaptionFont
        {
            get
            {
                return _capFont;
            }
            set
            {
                _capFont = value;
                if (this.IsHandleCreated)
                {
                    FormSkinBase.SendMessage(this.Handle, WM_NCPAINT, 1, 0);
                }
            }
        }

        /// <summary>
        /// The color of caption's background.
        /// </summary>
        /// <returns>The caption background color displayed in the caption bar of the form.</returns>
        [Category("CustomStyle")]
        [Description("The color of caption's background.")]
        [DisplayName("CaptionBackgroundColor")]
        [DefaultValue(typeof(Color), "Black")]
        public Color CaptionBackgroundColor
        {
            get
            {
                return _capBGColor;
            }
            set
            {
                _capBGColor = value;
                if (this.IsHandleCreated)
                {
                    FormSkinBase.SendMessage(this.Handle, WM_NCPAINT, 1, 0);
                }
            }
        }
        /// <summary>
        /// The Alignment of the caption
        /// </summary>
        [Category("CustomStyle")]
        [Description("The Alignment of the caption")]
        [DisplayName("CaptionAlignment")]
        [DefaultValue(typeof(StringAlignment), "Center")]
        public StringAlignment CaptionAlignment
        {
            get
            {
                return _capAlignment;
            }
            set
            {
                _capAlignment = value;
                if (this.IsHandleCreated)
                {
                    FormSkinBase.SendMessage(this.Handle, WM_NCPAINT, 1, 0);
                }
            }
        }

        /// <summary>
        /// The color of the form's boder.
        /// </summary>
        [Category("CustomStyle")]
        [Description("The color of the form's boder.")]
        [DisplayName("BorderColor")]
        [DefaultValue(typeof(Color), "Green")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                if (this.IsHandleCreated)
                {
                    FormSkinBase.SendMessage(this.Handle, WM_NCPAINT, 1, 0);
                }
            }
        }

        /// <summary>
        /// Below OS major version 6, filters some system commands and then paints and hit-tests the
        /// non-client area itself.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // On major version 6 or higher, every message goes straight to the base and nothing is
            // custom drawn.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                base.WndProc(ref m);
                return;
            }
            else
            {
                if (m.Msg == 0x0112) // WM_SYSCOMMAND
                {
                    // The low four bits of a WM_SYSCOMMAND wParam are masked off, as the system
                    // uses them internally. While the form is maximized, SC_MOVE and SC_RESTORE
                    // are dropped, so it can be neither dragged nor restored from the system menu;
                    // restore then happens only through WindowState, as the custom maximize button
                    // and a caption double-click do.
                    switch ((int)m.WParam & 0xFFF0)
                    {
                        case 0xF010: // SC_MOVE

                            if (this.WindowState == FormWindowState.Maximized)
                            {
                                return;
                            }
                            break;

                        case 0xF020: // SC_MINIMIZE

                            break;

                        case 0xF030: // SC_MAXIMIZE

                            break;

                        case 0xF120: // SC_RESTORE

                            if (this.WindowState == FormWindowState.Maximized)
                            {
                                return;
                            }
                            break;

                    }
                }
                // The base handles the message first, so the custom drawing below paints over the
                // default frame rather than being painted over by it.
                base.WndProc(ref m);

                // A borderless form gets only the system-command filtering above, with no custom
                // drawing or hit-testing.
                if (FormBorderStyle == FormBorderStyle.None)
                {
                    return;
                }
                IntPtr hdc;
                Graphics g;
                Point pt;

                switch (m.Msg)
                {
                    // The base has already processed these; handling ends here without custom
                    // drawing.
                    case WM_NCUAHDRAWFRAME:
                    case WM_NCUAHDRAWCAPTION:
                        return;
                    // Repaints and activation changes both redraw the whole frame in a fixed
                    // order: gradient background, text over it, side and bottom borders, then the
                    // buttons on top.
                    case WM_NCPAINT:
                    case WM_NCACTIVATE:

                        hdc = GetWindowDC(m.HWnd);
                        g = Graphics.FromHdc(hdc);


                        DrawCaptionBackground(g);
                        DrawCationText(g);
                        DrawFormBoder(g);

                        DrawControlBox(g);

                        // The Graphics is disposed before its device context is released.
                        g.Dispose();
                        ReleaseDC(m.HWnd, hdc);

                        return;
                    // Cursor.Position is in screen coordinates. Subtracting Left and Top makes it
                    // relative to the window's top-left corner, the same origin used for the
                    // GetWindowDC drawing.
                    case 0xA0: // WM_NCMOUSEMOVE

                        hdc = GetWindowDC(m.HWnd);
                        g = Graphics.FromHdc(hdc);

                        pt = Cursor.Position;
                        pt.Offset(-Left, -Top);
                        OnNCMouseMove(pt, g);

                        g.Dispose();
                        ReleaseDC(m.HWnd, hdc);

                        return;
                    // Clicks are hit-tested against the custom buttons. Default handling of the
                    // click already ran in the base call above.
                    case 0xA1: // WM_NCLBUTTONDOWN

                        pt = Cursor.Position;
                        pt.Offset(-Left, -Top);
                        OnNCMouseDown(pt);

                        return;
                    // Double-clicking the caption toggles maximize through the shadowed
                    // WindowState, but only when ControlBox and MaximizeBox are both true.
                    case WM_NCLBUTTONDBLCLK:
                        if (ControlBox && MaximizeBox)
                        {
                            WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                        }
                        return;
                    // Client mouse moves are forwarded as WM_NCMOUSEMOVE, so a hovered button
                    // reverts to its normal image once the pointer enters the client area. The
                    // handler reads Cursor.Position, so the client-coordinate lParam passed along
                    // does not affect hit-testing.
                    case 0x200: // WM_MOUSEMOVE
                        SendMessage(this.Handle, 0xA0, m.WParam.ToInt32(), m.LParam.ToInt32());
                        return;

                }
            }
        }

        /// <summary>
        /// Fills the caption band with a vertical gradient from CaptionBackgroundColor at the top
        /// to BorderColor at the bottom. Example: CaptionHeight 18 and a frame height of 4 give a
        /// band 22 pixels tall across the full window width.
        /// </summary>
        private void DrawCaptionBackground(Graphics g)
        {
            int captionHeight = SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height;
            Rectangle rectCaption = new Rectangle(0, 0, Size.Width, captionHeight);

            g.FillRectangle(new LinearGradientBrush(rectCaption, CaptionBackgroundColor, BorderColor,
                LinearGradientMode.Vertical), rectCaption);
        }

        private void DrawCationText(Graphics g)
        {
            // Null, empty or whitespace-only text draws nothing, leaving the background bare.
            if (Text == null || Text.Trim() == "")
            {
                return;
            }
            // The text box is inset by the frame width on the left and right and by the frame
            // height at the top, and is one caption high. Text is centred vertically and placed
            // horizontally by CaptionAlignment.
            Rectangle rect = new Rectangle(SystemInformation.FrameBorderSize.Width, SystemInformation.FrameBorderSize.Height, Size.Width - SystemInformation.FrameBorderSize.Width * 2, SystemInformation.CaptionHeight);
            SolidBrush brush = new SolidBrush(CaptionForeColor);

            StringFormat fmt = new StringFormat();
            fmt.Alignment = CaptionAlignment;
            fmt.LineAlignment = StringAlignment.Center;

            g.DrawString(Text, CaptionFont, brush, rect, fmt);
        }

        /// <summary>
        /// Paints the left, right and bottom frame strips in BorderColor. The side strips start
        /// below the caption band, which DrawCaptionBackground already covers.
        /// </summary>
        private void DrawFormBoder(Graphics g)
        {
            SolidBrush brush = new SolidBrush(BorderColor);
            int captionHeight = SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height;

            Rectangle rect = new Rectangle(0, captionHeight, SystemInformation.FrameBorderSize.Width, Size.Height - captionHeight);
            g.FillRectangle(brush, rect);


            rect = new Rectangle(Size.Width - SystemInformation.FrameBorderSize.Width, captionHeight, SystemInformation.FrameBorderSize.Width, Size.Height - captionHeight);
            g.FillRectangle(brush, rect);

            rect = new Rectangle(0, Size.Height - SystemInformation.FrameBorderSize.Width, Size.Width, SystemInformation.FrameBorderSize.Height);
            g.FillRectangle(brush, rect);


        }

        /// <summary>
        /// Draws each visible item's normal image in a right-aligned row in the caption. Hidden
        /// MaxButton, MinButton or CloseButton items take no slot.
        /// </summary>
        private void DrawControlBox(Graphics g)
        {
            int index, totalCount;
            int captionHeight = SystemInformation.CaptionHeight;
            Size btnSize = SystemInformation.CaptionButtonSize;

            Size frameSize = SystemInformation.FrameBorderSize;

            if (ControlButtons == null || !(ControlButtons.Count > 0))
            {
                return;
            }
            index = 0;
            // totalCount ends as the number of visible items; this holds when each non-null
            // MaxButton, MinButton and CloseButton appears once in the list. Example: four items
            // with MaximizeBox false leave 3.
            totalCount = ControlButtons.Count;

            if (MaxButton != null && !(MaximizeBox && ControlBox))
            {
                totalCount--;
            }

            if (MinButton != null && !(MinimizeBox && ControlBox))
            {
                totalCount--;
            }

            if (CloseButton != null && !ControlBox)
            {
                totalCount--;
            }

            // Slot x is Width − (totalCount − index) × button width − frame width. Example: Width
            // 300, button width 18, frame width 4 and three visible items place index 0 at 242,
            // index 1 at 260 and index 2 at 278, so the last slot ends at 296, the inner edge of
            // the right frame.
            for (int i = 0; i < ControlButtons.Count; ++i)
            {
                if (MaxButton != null && ControlButtons[i] == MaxButton)
                {
                    if (!MaximizeBox || !ControlBox)
                    {
                        continue;
                    }
                    // The maximize item shows restore or maximize images depending on window
                    // state. When minimized it draws nothing but still takes its slot. Hover
                    // images are not used here, and Tags are left unchanged.
                    if (WindowState == FormWindowState.Maximized)
                    {
                        if (RestoreButtonNormalImage != null)
                        {
                            g.DrawImage(RestoreButtonNormalImage, this.Width - (totalCount - index) * btnSize.Width - frameSize.Width, frameSize.Height, btnSize.Width, btnSize.Height);
                        }
                    }
                    else if (WindowState == FormWindowState.Normal)
                    {
                        if (MaxButtonNormalImage != null)
                        {
                            g.DrawImage(MaxButtonNormalImage, this.Width - (totalCount - index) * btnSize.Width - frameSize.Width, frameSize.Height, btnSize.Width, btnSize.Height);
                        }
                    }
                }
                else if (MinButton != null && ControlButtons[i] == MinButton)
                {
                    if (!MinimizeBox || !ControlBox)
                    {
                        continue;
                    }
                    if (ControlButtons[i].NormalImage != null)
                    {
                        g.DrawImage(ControlButtons[i].NormalImage, this.Width - (totalCount - index) * btnSize.Width - frameSize.Width, frameSize.Height, btnSize.Width, btnSize.Height);
                    }
                }
                else if (CloseButton != null && ControlButtons[i] == CloseButton)
                {
                    if (!ControlBox)
                    {
                        continue;
                    }
                    if (ControlButtons[i].NormalImage != null)
                    {
                        g.DrawImage(ControlButtons[i].NormalImage, this.Width - (totalCount - index) * btnSize.Width - frameSize.Width, frameSize.Height, btnSize.Width, btnSize.Height);
                    }
                }
                else
                {
                    if (ControlButtons[i].NormalImage != null)
                    {
                        g.DrawImage(ControlButtons[i].NormalImage, this.Width - (totalCount - index) * btnSize.Width - frameSize.Width, frameSize.Height, btnSize.Width, btnSize.Height);
                    }
                }
                // index advances only for items that reach this point; hidden items were skipped
                // by continue. That keeps slot positions in step with totalCount.
                index++;
            }
        }

        /// <summary>
        /// Handles a mouse press in the non-client area and clicks the control box button under the mouse.
        /// </summary>
        /// <param name="pt">A <see cref="Point"/> that represents the point under the mouse.</param>
        protected void OnNCMouseDown(Point pt)
        {
            // Uses the same visible count and layout as DrawControlBox, so a click hits the button
            // drawn at that spot.
            if (ControlButtons == null || !(ControlButtons.Count > 0))
            {
                return;
            }
            Size btnSize;
            Size frameSize;
            int index = 0;
            int totalCount = ControlButtons.Count;

            if (MaxButton != null && !(MaximizeBox && ControlBox))
            {
                totalCount--;
            }

            if (MinButton != null && !(MinimizeBox && ControlBox))
            {
                totalCount--;
            }

            if (CloseButton != null && !ControlBox)
            {
                totalCount--;
            }


            btnSize = SystemInformation.CaptionButtonSize;
            frameSize = SystemInformation.FrameBorderSize;

            int captionHeight = SystemInformation.CaptionHeight;

            // The strip covering all visible slots sits against the right frame, one pixel above
            // the frame height. Example: with the numbers used in DrawControlBox, it spans x 242
            // to 295.
            Rectangle rect = new Rectangle(0, 0, btnSize.Width * totalCount, btnSize.Height);
            rect.Offset(new Point(this.Width - frameSize.Width - rect.Size.Width, frameSize.Height - 1));

            // Points outside the whole strip return at once without checking each item.
            if (!rect.Contains(pt))
            {
                return;
            }


            for (int i = 0; i < ControlButtons.Count; ++i)
            {
                // Hidden items are skipped before index advances, matching the slots used by
                // DrawControlBox.
                if ((MaxButton != null && ControlButtons[i] == MaxButton && (!MaximizeBox || !ControlBox)) ||
                    (MinButton != null && ControlButtons[i] == MinButton && (!MinimizeBox || !ControlBox)) ||
                    (CloseButton != null && ControlButtons[i] == CloseButton && !ControlBox))
                {
                    continue;
                }
                // Each hit area is one pixel narrower and shorter than its slot, leaving a
                // one-pixel band at the right and bottom where no button is hit. Example: slot 1
                // at x 260 with width 17 matches x 260 to 276.
                Rectangle rectButton = new Rectangle(0, 0, btnSize.Width - 1, btnSize.Height - 1);

                rectButton.Offset(rect.Location);
                rectButton.Offset(index * btnSize.Width, 0);
                if (rectButton.Contains(pt))
                {
                    // For the maximize, minimize and close items, the form's virtual handler runs
                    // first and the item's own PerformClick runs after it. Other items get only
                    // PerformClick; for the close item, Close runs before PerformClick.
                    if (MaxButton != null && ControlButtons[i] == MaxButton)
                    {
                        if (!MaximizeBox || !ControlBox)
                        {
                            continue;
                        }
                        OnMaxButtonClick(ControlButtons[i]);
                    }
                    else if (MinButton != null && ControlButtons[i] == MinButton)
                    {
                        if (!MinimizeBox || !ControlBox)
                        {
                            continue;
                        }
                        OnMinButtonClick(ControlButtons[i]);
                    }
                    else if (CloseButton != null && ControlButtons[i] == CloseButton)
                    {
                        if (!ControlBox)
                        {
                            continue;
                        }
                        OnCloseButtonClick(ControlButtons[i]);
                    }
                    ControlButtons[i].PerformClick();
                }
                // Counted the same way as in DrawControlBox so that each slot maps to the same
                // item.
                index++;
            }
        }

        /// <summary>
        /// Handles a mouse move in the non-client area and redraws the control box buttons whose hover state changed.
        /// </summary>
        /// <param name="pt">A <see cref="Point"/> that represents the point under the mouse.</param>
        /// <param name="g">The instance of <see cref="Graphics"/> class which is used to draw.</param>
        protected void OnNCMouseMove(Point pt, Graphics g)
        {
            // Redraws only the buttons whose hover state changed, using the same visible count and
            // slots as DrawControlBox.
            if (ControlButtons == null || !(ControlButtons.Count > 0))
            {
                return;
            }
            int index = 0;
            int totalCount = ControlButtons.Count;
            if (MaxButton != null && !(MaximizeBox && ControlBox))
            {
                totalCount--;
            }

            if (MinButton != null && !(MinimizeBox && ControlBox))
            {
                totalCount--;
            }

            if (CloseButton != null && !ControlBox)
            {
                totalCount--;
            }
            Size btnSize;
            Size frameSize;
            int captionHeight;
            object sender;
            Image btnImage;
            bool isDraw;
            Rectangle rectButton;

            btnSize = SystemInformation.CaptionButtonSize;
            frameSize = SystemInformation.FrameBorderSize;
            captionHeight = SystemInformation.CaptionHeight;

            Rectangle rect = new Rectangle(0, 0, btnSize.Width * totalCount, btnSize.Height);
            // Unlike OnNCMouseDown, this strip starts at the frame height itself rather than one
            // pixel above it.
            rect.Offset(new Point(this.Width - frameSize.Width - rect.Size.Width, frameSize.Height));

            Rectangle rectDraw;

            for (int i = 0; i < ControlButtons.Count; ++i)
            {
                btnImage = null;
                isDraw = false;
                // Each item's Tag records the hover state last drawn. Null means the normal image
                // is showing; non-null means the hover image is. The Tag therefore must not be
                // used for anything else.
                sender = ControlButtons[i].Tag;

                rectButton = new Rectangle(0, 0, btnSize.Width, btnSize.Height - 1);
                rectButton.Offset(rect.Location);
                rectButton.Offset(index * btnSize.Width, 0);

                // A redraw is needed only on a change: leaving a button whose Tag is set, or
                // entering one whose Tag is null. Repeated moves inside or outside a button draw
                // nothing.
                if (!rectButton.Contains(pt))
                {
                    if (ControlButtons[i].Tag != null)
                    {
                        sender = null;
                        isDraw = true;
                    }
                }
                else
                {
                    if (ControlButtons[i].Tag == null)
                    {
                        sender = "";
                        isDraw = true;
                    }
                }

                if (MaxButton != null && ControlButtons[i] == MaxButton)
                {
                    // Hidden items continue before index advances, keeping the slots aligned with
                    // DrawControlBox.
                    if (!MaximizeBox || !ControlBox)
                    {
                        continue;
                    }
                    // Picks the restore images when maximized and the maximize images when normal.
                    // When minimized btnImage stays null, so nothing is drawn.
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        btnImage = (sender == null ? RestoreButtonNormalImage : RestoreButtonMouseHoverImage);
                    }
                    else if (this.WindowState == FormWindowState.Normal)
                    {
                        btnImage = (sender == null ? MaxButtonNormalImage : MaxButtonMouseHoverImage);
                    }
                }
                else if (MinButton != null && ControlButtons[i] == MinButton)
                {
                    if (!MinimizeBox || !ControlBox)
                    {
                        continue;
                    }
                    btnImage = (sender == null ? ControlButtons[i].NormalImage : ControlButtons[i].MouseHoverImage);
                }
                else if (CloseButton != null && ControlButtons[i] == CloseButton)
                {
                    if (!ControlBox)
                    {
                        continue;
                    }
                    btnImage = (sender == null ? ControlButtons[i].NormalImage : ControlButtons[i].MouseHoverImage);
                }
                else
                    btnImage = (sender == null ? ControlButtons[i].NormalImage : ControlButtons[i].MouseHoverImage);

                // The slot is first refilled with the caption gradient so the previous image does
                // not show through, then the new image is drawn. The Tag is updated only when
                // something was drawn, so an item with no image for its new state is tried again
                // on the next move.
                if (isDraw && btnImage != null)
                {
                    rectDraw = new Rectangle(rectButton.X, 0, rectButton.Width, captionHeight + frameSize.Height - 1);
                    g.FillRectangle(new LinearGradientBrush(rectDraw, CaptionBackgroundColor, BorderColor,
                        LinearGradientMode.Vertical), rectDraw);
                    g.DrawImage(btnImage, rectButton);
                    ControlButtons[i].Tag = sender;
                    index++;
                }
                else
                {
                    index++;
                }

            }
        }

        /// <summary>
        /// Toggles the form between the maximized and the normal state.
        /// </summary>
        /// <param name="sender">The clicked control box item.</param>
        protected virtual void OnMaxButtonClick(object sender)
        {
            // Goes through the shadowed WindowState, so the full-screen path for older systems
            // applies here too.
            WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name="controlBoxItem">The clicked control box item.</param>
        protected virtual void OnCloseButtonClick(ControlBoxItem controlBoxItem)
        {
            // Runs before the item's PerformClick; an override can replace closing.
            Close();
        }

        /// <summary>
        /// Minimizes the form.
        /// </summary>
        /// <param name="controlBoxItem">The clicked control box item.</param>
        protected virtual void OnMinButtonClick(ControlBoxItem controlBoxItem)
        {
            // Minimizing sets base.WindowState on every system, since the shadowed setter
            // special-cases only Maximized.
            WindowState = FormWindowState.Minimized;
        }


    }
}
