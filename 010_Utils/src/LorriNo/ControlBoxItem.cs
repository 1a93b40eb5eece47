/*
 * A clickable item control that shows one of four looks (normal, hover, selected, selected with
 * hover) by swapping its base BackColor, ForeColor and BackgroundImage, and paints its own caption
 * over them. The property setters store the new value and call RefreshState, which works out the
 * current state and assigns the three base properties. Assigning BackgroundImage runs FitWidth, so
 * a change of look can also resize the control when auto width is on. Mouse enter and leave pass a
 * fixed hover flag to RefreshState instead of hit-testing. A click selects the item if
 * CanBeSelected is on, and a change of selection raises SelectionChanged.
 */
namespace LorriNo
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;

    [DefaultProperty("Caption"), DefaultEvent("Click")]
    public class ControlBoxItem : UserControls.UserControlX
    {
        #region  ------------- 变量：无事件触发，私有，只能通过 属性进行间接访问------------------

        /// <summary>
        /// Backing flag for IsSelected. RefreshState reads it only together with CanBeSelected, so
        /// a selected item whose CanBeSelected is later turned off draws as unselected while this
        /// flag stays true.
        /// </summary>
        protected bool isSelected;//是否选中当前项，这个选中不是拿过来覆盖的，所以需要新建个变量进行保存
        /// <summary>
        /// 正常时的图片
        /// </summary>
        protected Image _NormalImage = null;
        /// <summary>
        /// 鼠标在上面时的显示图片
        /// </summary>
        protected Image _MouseHoverImage = null;
        /// <summary>
        /// 当前项是选中状态的显示的图片
        /// </summary>
        protected Image _SelectedImage = null;
        /// <summary>
        /// 正常时的背景色
        /// </summary>
        protected Color _NormalBackColor;
        /// <summary>
        /// 正常时的显示字体色
        /// </summary>
        protected Color _NormalFontColor;
        /// <summary>
        /// 当鼠标在上面的背景色
        /// </summary>
        protected Color _MouseHoverBackColor;
        /// <summary>
        /// 当鼠标在上面的字体色
        /// </summary>
        protected Color _MouseHoverFontColor;
        /// <summary>
        /// 选中时的显示的字颜色
        /// </summary>
        protected Color _SelectedFontColor;
        /// <summary>
        /// 选中时的显示的背影色
        /// </summary>
        protected Color _SelectedBackColor;
        /// <summary>
        /// 选中且在鼠标上面时的字颜色
        /// </summary>
        protected Color _SelectedAndMouseHoverFontColor;
        /// <summary>
        /// 选中且在鼠标上面时的背影色
        /// </summary>
        protected Color _SelectedAndMouseHoverBackColor;
        /// <summary>
        /// 是否可以进入选择状态
        /// </summary>
        protected bool _CanSelected;

        /// <summary>
        /// 文字的对齐方式
        /// </summary>
        protected ContentAlignment _TextAlign;

        /// <summary>
        /// 显示文字
        /// </summary>
        protected string _Text;
        /// <summary>
        /// 宽度是否自动调整(如果Caption的大小大于Width的话)
        /// </summary>
        protected bool _IsFitWidthByText;
        /// <summary>
        /// 设置自动调整宽度的模式
        /// </summary>
        protected AutoWidthModeEnum _AutoWidthMode;
        ///<summary>
        /// 指示项是否只显示文本/图像/文本和图像。
        /// </summary>
        protected ToolStripItemDisplayStyle _DisplayStyle;

        #endregion

        #region ------------------- 各种指示信息------------------
        /// <summary>
        /// 自动调整宽度的模式
        /// </summary>
        public enum AutoWidthModeEnum
        {
            /// <summary>
            /// 框宽度依据文字进行调整
            /// </summary>
            Text,
            /// <summary>
            /// 框宽度依据背景图片进行调整
            /// </summary>
            BackgroundImage,
            /// <summary>
            /// 框宽度依据背景图片和文字进行综合调整
            /// </summary>
            MaxOfAll
        };
        /// <summary>
        /// Raised at the end of the Caption setter, after the width has been refitted and the look
        /// refreshed, so handlers see the final size.
        /// </summary>
        public event EventHandler CaptionChanged;
        /// <summary>
        /// Raised on both selection and deselection. Clicking an item that is already selected
        /// raises nothing, because the IsSelected setter ignores an unchanged value.
        /// </summary>
        public event EventHandler SelectionChanged;
        #endregion

        #region============== 属性 ===============
        #region ---------- 显示样式 ---------
        /// <summary>
        /// 正常时默认显示的图片
        /// </summary>
        [Browsable(true)]
        public Image NormalImage
        {
            get { return _NormalImage; }
            set
            {
                // Image == compares references. Assigning the same instance again returns here,
                // which avoids a RefreshState and its synchronous Refresh.
                if (_NormalImage == value) return;
                _NormalImage = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 当鼠标在按钮上面时的显示图片
        /// </summary>
        [Browsable(true)]
        public Image MouseHoverImage
        {
            get { return _MouseHoverImage; }
            set
            {
                if (_MouseHoverImage == value) return;
                _MouseHoverImage = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 选中时显示图片
        /// </summary>
        [Browsable(true)]
        public Image SelectedImage
        {
            get { return _SelectedImage; }
            set
            {
                if (_SelectedImage == value) return;
                _SelectedImage = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 正常的时的背影色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color NormalBackColor
        {
            get { return _NormalBackColor; }
            set
            {
                if (_NormalBackColor == value) return;
                _NormalBackColor = value;
                RefreshState();
            }
        }
        /// <summary>
        ///  正常的时显示字的颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color NormalFontColor
        {
            get { return _NormalFontColor; }
            set
            {
                if (_NormalFontColor == value) return;
                _NormalFontColor = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 当鼠标在上面时的背影色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color MouseHoverBackColor
        {
            get { return _MouseHoverBackColor; }
            set
            {
                if (_MouseHoverBackColor == value) return;
                _MouseHoverBackColor = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 当鼠标在上面时的颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color MouseHoverFontColor
        {
            get { return _MouseHoverFontColor; }
            set
            {
                if (_MouseHoverFontColor == value) return;
                _MouseHoverFontColor = value;
                // Passes 1, which makes RefreshState treat the pointer as over the control. After
                // this change the hover (or selected-and-hover) colors are applied until the next
                // mouse leave or an automatic refresh.
                RefreshState(1);
            }
        }
        /// <summary>
        /// 选中时的背影色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color SelectedBackColor
        {
            get { return _SelectedBackColor; }
            set
            {
                if (_SelectedBackColor == value) return;
                _SelectedBackColor = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 选中时显示的字的颜色 
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color SelectedFontColor
        {
            get { return _SelectedFontColor; }
            set
            {
                if (_SelectedFontColor == value) return;
                _SelectedFontColor = value;
                RefreshState();
            }
        }
        /// <summary>
        /// 选中同时又是鼠标在上面时的显示颜色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color SelectedAndMouseHoverFontColor
        {
            get { return _SelectedAndMouseHoverFontColor; }
            set
            {
                if (_SelectedAndMouseHoverFontColor == value) return;
                _SelectedAndMouseHoverFontColor = value;
                // Also forces the hover branch, so a selected item shows the new combined color at
                // once, whatever the pointer position.
                RefreshState(1);
            }
        }

        /// <summary>
        ///  选中同时又是鼠标在上面时的背影色
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Empty")]
        public Color SelectedAndMouseHoverBackColor
        {
            get { return _SelectedAndMouseHoverBackColor; }
            set
            {
                if (_SelectedAndMouseHoverBackColor == value) return;
                _SelectedAndMouseHoverBackColor = value;
                // Like the font color above, this refreshes as though hovered, so the new back
                // color is visible while the item is selected.
                RefreshState(1);
            }
        }
        #endregion
        #region ------------------ 状态属性 --------------
        /// <summary>
        /// 是否选择此值
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // Returning early on an unchanged value keeps SelectionChanged tied to real
                // transitions.
                if (isSelected == value) return;
                isSelected = value;
                // The look is refreshed before the event is raised, so SelectionChanged handlers
                // already see the new appearance.
                RefreshState();
                //选择项发生变化时弹出事件
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 是否可以被选择
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        public bool CanBeSelected
        {
            get
            {
                return _CanSelected;
            }
            set
            {
                if (_CanSelected == value) return;
                _CanSelected = value;
                // When this turns false, RefreshState stops using the selected colors and OnClick
                // no longer selects the item. The isSelected flag itself is left as it is.
                RefreshState();
            }
        }
        #endregion
        #endregion
        #region ======构造函数=========
        /// <summary>
        /// The fields are set before DisplayStyle, because that property's setter runs RefreshState
        /// and FitWidth, and both read them. Since _IsFitWidthByText is already false, FitWidth
        /// returns without touching Handle.
        /// </summary>
        public ControlBoxItem()
        {
            InitializeComponent();
            BackgroundImageLayout = ImageLayout.Center;

            _IsFitWidthByText = false;
            _CanSelected = true;
            _Text = "";
            _TextAlign = ContentAlignment.MiddleCenter;
            _AutoWidthMode = AutoWidthModeEnum.MaxOfAll;
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        }
        #endregion
        #region ------------ 各种事件 -------------
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Forces the hover look instead of hit-testing MousePosition, so entering always
            // switches to the hover state.
            RefreshState(1);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Forces the non-hover look on leave, whatever MousePosition reports at that moment.
            RefreshState(2);
        }
        #endregion

        #region ======================隐藏基类属性 ========================
        /// <summary>
        /// 背影图层风格
        /// </summary>
        [DefaultValue(ImageLayout.Center)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                // Overridden only to attach DefaultValue(Center), which matches the value the
                // constructor assigns.
                base.BackgroundImageLayout = value;
            }

        }
        /// <summary>
        /// 禁用基类的属性BackColor
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            // Hidden from the designer because RefreshState overwrites it with one of the state
            // colors on every refresh.
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        /// 禁用基类的属性BackImage
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            // Every image swap made by RefreshState comes through here, so the width is refitted
            // whenever the shown image changes and auto width is on.
            set { base.BackgroundImage = value; FitWidth(); }
        }
        /// <summary>
        /// 文字
        /// </summary>
        [DefaultValue(""), Browsable(true), Category("Appearance")]
        public string Caption
        {
            get { return _Text; }
            set
            {
                // An unchanged caption returns early, so no remeasure, repaint or CaptionChanged
                // happens.
                if (_Text == value) return;
                _Text = value;
                // The width is fitted first, so the RefreshState and Invalidate that follow work
                // on the new size.
                FitWidth();//调整一下宽度
                RefreshState();
                Invalidate();
                if (CaptionChanged != null)
                {
                    CaptionChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 显示的文字样式
        /// </summary>
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter"), Browsable(true), Category("Appearance")]
        public ContentAlignment TextAlign
        {
            get { return _TextAlign; }
            set
            {
                if (_TextAlign == value) return;
                _TextAlign = value;
                RefreshState();

            }
        }
        /// <summary>
        /// 自动调整大小
        /// </summary>
        [DefaultValue(false), Browsable(true)]
        public bool IsAutoWidth
        {
            get { return _IsFitWidthByText; }
            set
            {
                if (_IsFitWidthByText == value) return;
                _IsFitWidthByText = value;
                FitWidth();
                RefreshState();
            }
        }
        /// <summary>
        /// 自动调整大小的事，调整的模式
        /// </summary>
        [DefaultValue(AutoWidthModeEnum.MaxOfAll), Browsable(true)]
        public AutoWidthModeEnum AutoWidthMode
        {
            get { return _AutoWidthMode; }
            set
            {
                if (_AutoWidthMode == value) return;
                _AutoWidthMode = value;
                FitWidth();
                RefreshState();
            }
        }

        /// <summary>
        /// Declared with new, so only assignments through a ControlBoxItem reference refit the
        /// width. Assignments through a base-typed reference set the padding without FitWidth.
        /// </summary>
        public new Padding Padding
        {
            get { return base.Padding; }
            set { if (base.Padding != value) { base.Padding = value; FitWidth(); RefreshState(); } }
        }

        /// <summary>
        /// 指示项是否只显示文本/图像/文本和图像。
        /// </summary>
        [DefaultValue(ToolStripItemDisplayStyle.ImageAndText), Browsable(true)]
        public ToolStripItemDisplayStyle DisplayStyle
        {
            get
            {
                return _DisplayStyle;
            }
            set
            {
                // There is no equality check here, so even the same value refreshes and repaints.
                // RefreshState runs first, so FitWidth measures whichever BackgroundImage the new
                // style leaves in place.
                _DisplayStyle = value;
                RefreshState();
                FitWidth();
                Invalidate();
            }
        }

        #endregion
        /// <summary>
        /// 禁止基类成都Focus
        /// </summary>
        public new bool CanFocus { get { return false; } }

        /// <summary>
        /// 当项被点击时进入选中状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // The base call raises Click before the selection changes, so Click handlers still see
            // the previous IsSelected value.
            base.OnClick(e);
            if (CanBeSelected == false) return;
            IsSelected = true;
        }

        /// <summary>
        /// 根据类型刷新显示
        /// </summary>
        /// <param name="Type">0  自动判断显示那种状态 1 指示鼠标在控件上 2指示鼠标不在控件上</param>
        protected virtual void RefreshState(int Type = 0)
        {
            //显示的类型
            bool hasHover = true;
            // Everything below touches the window through PointToScreen, property assignments and
            // Refresh, so the method does nothing once the control is disposed.
            if (IsDisposed) return;
            switch (Type)
            {
                case 1:
                    hasHover = true;
                    break;

                case 2:
                    hasHover = false;
                    break;
                default:
                    //默认自动检测应该显示那种状态
                    Point p = MousePosition;
                    Point p2 = this.PointToScreen(new Point(0, 0));
                    if (p.X < p2.X || p.Y < p2.Y)
                    {
                        //传若鼠标没有在控件范围内则显示正常
                        hasHover = false;
                        break;
                    }
                    p2.Offset(Width, Height);
                    if (p.X > p2.X || p.Y > p2.Y)
                    {
                        //传若鼠标没有在控件范围内则显示正常
                        hasHover = false;
                    }
                    break;
            }

            // In the designer only the normal colors and image are applied, and Refresh is not
            // called.
            if (IsDesignMode)
            {
                //放弃背影动态切换
                BackColor = NormalBackColor;
                ForeColor = NormalFontColor;
                if ((DisplayStyle == ToolStripItemDisplayStyle.Image) || (DisplayStyle == ToolStripItemDisplayStyle.ImageAndText))
                {
                    BackgroundImage = NormalImage;
                }
                else
                {
                    BackgroundImage = null;
                }
            }
            else
            {
                // When selected, the colors depend on hover. The image is chosen as: SelectedImage
                // if set, whatever DisplayStyle is; else MouseHoverImage when hovering and it is
                // set; else, when not hovering, the normal image by style. When hovering without
                // any hover image, the current BackgroundImage stays.
                if (CanBeSelected && IsSelected)//选中状态
                {
                    if (hasHover)
                    {
                        ForeColor = SelectedAndMouseHoverFontColor;
                        BackColor = SelectedAndMouseHoverBackColor;
                    }
                    else
                    {
                        BackColor = SelectedBackColor;
                        ForeColor = SelectedFontColor;
                    }
                    if (SelectedImage != null)
                    {
                        BackgroundImage = SelectedImage;
                    }
                    else if (hasHover)
                    {
                        if (MouseHoverImage != null)
                        {
                            BackgroundImage = MouseHoverImage;
                        }
                    }
                    else
                    {
                        if ((DisplayStyle == ToolStripItemDisplayStyle.Image) || (DisplayStyle == ToolStripItemDisplayStyle.ImageAndText))
                        {
                            BackgroundImage = NormalImage;
                        }
                        else
                        {
                            BackgroundImage = null;
                        }
                    }

                }
                else
                {
                    // In the unselected hover case with no MouseHoverImage, BackgroundImage is not
                    // reassigned and keeps its previous value.
                    if (hasHover)
                    {
                        BackColor = MouseHoverBackColor;
                        ForeColor = MouseHoverFontColor;
                        if (MouseHoverImage != null)
                        {
                            BackgroundImage = MouseHoverImage;
                        }
                    }
                    else
                    {
                        BackColor = NormalBackColor;
                        ForeColor = NormalFontColor;
                        if ((DisplayStyle == ToolStripItemDisplayStyle.Image) || (DisplayStyle == ToolStripItemDisplayStyle.ImageAndText))
                        {
                            BackgroundImage = NormalImage;
                        }
                        else
                        {
                            BackgroundImage = null;
                        }

                    }


                }
                // Refresh repaints synchronously, so each setter or mouse event that reaches here
                // paints at once.
                Refresh();
            }

        }

        /// <summary>
        /// 绘制控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            //绘制文本
            if (!string.IsNullOrEmpty(Caption) && ((DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) || (DisplayStyle == ToolStripItemDisplayStyle.Text)))
            {
                StringFormat takeStringTestRect = new StringFormat();
                //垂直对齐
                switch (TextAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        takeStringTestRect.LineAlignment = StringAlignment.Near;
                        break;

                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleRight:
                        takeStringTestRect.LineAlignment = StringAlignment.Center;
                        break;

                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:
                        takeStringTestRect.LineAlignment = StringAlignment.Far;
                        break;
                }
                //水平对齐
                switch (TextAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        takeStringTestRect.Alignment = StringAlignment.Near;
                        break;

                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        takeStringTestRect.Alignment = StringAlignment.Center;
                        break;

                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        takeStringTestRect.Alignment = StringAlignment.Far;
                        break;
                }
                SolidBrush brush = new SolidBrush(ForeColor);
                // The text is laid out in the full client rectangle. Padding does not inset it
                // here; Padding only affects the width computed by FitWidth.
                g.DrawString(Caption, Font, brush, new Rectangle(0, 0, Width, Height), takeStringTestRect);
            }

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // This reapplies the fitted width when something else resizes the control. Setting
            // Width inside FitWidth raises SizeChanged again, but that second pass finds the width
            // already equal and changes nothing.
            if (IsAutoWidth)
            {
                FitWidth();
            }
        }

        /// <summary>           
        /// 适合宽度
        /// </summary>
        protected void FitWidth()
        {
            // Nothing is fitted unless auto width is on and the style shows something.
            if (!IsAutoWidth || DisplayStyle == ToolStripItemDisplayStyle.None)
            {
                return;
            }
            int textWidth;
            int bwidth;
            // Reading Handle creates the window handle if it does not exist yet, so the first fit
            // forces handle creation.
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                // The measured width is truncated, then the horizontal padding is added. For
                // example, a caption measuring 52.7 px with padding 4 and 4 gives 52 + 8 = 60.
                textWidth = (int)g.MeasureString(Caption, Font).Width + Padding.Left + Padding.Right;
            }
            // Without a background image this is just the horizontal padding, such as 8.
            bwidth = ((BackgroundImage == null) ? 0 : BackgroundImage.Size.Width) + Padding.Left + Padding.Right;
            // The part the style does not show is zeroed. The Text style, and any other value,
            // drops the image width; the Image style drops the text width.
            switch (DisplayStyle)
            {
                case ToolStripItemDisplayStyle.ImageAndText:
                    break;

                case ToolStripItemDisplayStyle.Image:
                    textWidth = 0;
                    break;

                case ToolStripItemDisplayStyle.Text:
                default:
                    bwidth = 0;
                    break;
            }
            // Text mode uses textWidth even when it was zeroed, so with the Image style the width
            // becomes 0. Image mode resizes only when an image exists. MaxOfAll takes the larger
            // value: text 60 against an image of 48 + 8 = 56 gives 60.
            switch (AutoWidthMode)
            {
                case AutoWidthModeEnum.Text:
                    if (Width != textWidth)
                    {
                        Width = textWidth;
                    }
                    break;

                case AutoWidthModeEnum.BackgroundImage:
                    if (BackgroundImage != null && Width != bwidth)
                    {
                        Width = bwidth;
                    }
                    break;

                case AutoWidthModeEnum.MaxOfAll:
                default:
                    int maxwidth = Math.Max(textWidth, bwidth);

                    if (Width != maxwidth)
                    {
                        Width = maxwidth;
                    }
                    break;
            }
        }
        /// <summary>
        /// 指示是否为设计器模式
        /// </summary>
        protected bool IsDesignMode
        {
            get
            {
                // Design mode is true when a designer host service is reachable through the site,
                // or when the license manager reports design time.
                if ((null != GetService(typeof(IDesignerHost))) || (LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 人工进行点击
        /// </summary>
        public void PerformClick()
        {
            // Runs the same path as a real click: Click handlers, then selection when
            // CanBeSelected is on.
            OnClick(new EventArgs());
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The images assigned to the state
            // properties are left to their owner.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ControlBox";
            ResumeLayout(false);
        }
        #endregion
    }

}
