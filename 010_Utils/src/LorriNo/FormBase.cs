/*
 * A form base that can keep its own maximized and normal state when it has no title bar, meaning
 * FormBorderStyle is None, or Text is empty and ControlBox is off. In that mode it saves the
 * normal bounds and resizes itself to the primary screen's working area. The hidden WindowState
 * property switches the Win32 sizing-frame styles, hands the state to CustomWindowState and then
 * raises WindowStateChanged. Controls passed to BindTitleAreaEventHandler drag the window by
 * sending caption-area non-client messages, and double-clicking them toggles maximize. On load,
 * system-menu and minimize-box styles are added to the window.
 */
namespace LorriNo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// 窗口的基类
    /// </summary>
    public class FormBase : UserControls.FormX
    {
        #region =============== WIN32操作函数 ==========================
        /// <summary>
        /// Window-long indices, style bits and system-command values for the GetWindowLong and
        /// SetWindowLong imports below. Note that WS_EX_APPWINDOW and WS_SIZEBOX share the same
        /// numeric value here.
        /// </summary>
        private const int GWL_STYLE = (-16);
        private const int GWL_EXSTYLE = (-20);
        private const int WM_SYSCOMMAND = 274;
        private const int SC_RESTORE = 61728;
        /// <summary>
        /// border
        /// </summary>
        private const int WS_BORDER = 8388608;
        /// <summary>
        /// The window has a three-dimensional border style intended to be used for items that do not accept user input.
        /// </summary>
        private const int WS_EX_STATICEDGE = 131072;
        /// <summary>
        /// 让Form可在任务栏中显示
        /// </summary>
        private const int WS_EX_APPWINDOW = 262144;
        /// <summary>
        /// The window has a sizing border.
        /// </summary>
        private const int WS_SIZEBOX = 262144;

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        extern static int GetWindowLong(IntPtr hwnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        extern static int SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private extern static bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private extern static bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// A HandleRef overload pair used by OnLoad. HandleRef keeps the form reachable until the
        /// native call returns. SetBorder and NoBorder use the IntPtr pair above.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
        #endregion
        #region =================   BorderShow  控制属性（实现真正的窗口BorderStyle）    ======================
        /// <summary>
        /// The raw flag. The property getter honors it only while FormBorderStyle is None.
        /// </summary>
        private bool _ShowCustomSizeBorder;
        /// <summary>
        /// 显示自定义大小的边框
        /// </summary>
        [Browsable(true)]
        public bool ShowCustomSizeBorder
        {
            get
            {
                // For every border style except None this returns false, so CreateParams and
                // WindowState skip the custom frame for those styles.
                switch (this.FormBorderStyle)
                {
                    case FormBorderStyle.None:
                        return _ShowCustomSizeBorder;
                }
                return false;
            }
            set
            {
                _ShowCustomSizeBorder = value;
            }
        }
        #endregion

        #region  =================== WindowState  控制属性(自动判断FormBorderStyle进行控制) ===========
        private FormWindowState _WindowState;
        /// <summary>
        /// 自定义窗口的状态
        /// </summary>
        private FormWindowState CustomWindowState
        {
            get
            {
                // With a real title bar the base WindowState is used directly. Otherwise the
                // tracked _WindowState applies.
                if (FormBorderStyle != FormBorderStyle.None && ("" != Text || ControlBox))
                {
                    //需要标题栏
                    return base.WindowState;
                }
                else
                {
                    // If the tracked state says Minimized but the window is no longer minimized
                    // (for example, restored from the taskbar), the state is derived from the
                    // bounds: bounds equal to the working area mean Maximized, anything else means
                    // Normal.
                    if (_WindowState == FormWindowState.Minimized && base.WindowState != FormWindowState.Minimized)
                    {
                        //避免因为FormBorderStyle变化造成的窗口最小化
                        if (Size == Screen.PrimaryScreen.WorkingArea.Size && Location == Screen.PrimaryScreen.WorkingArea.Location)
                        {
                            return FormWindowState.Maximized;
                        }
                        else
                        {
                            return FormWindowState.Normal;
                        }
                    }
                    else
                    {
                        return _WindowState;
                    }
                }
            }
            set
            {

                if (FormBorderStyle != FormBorderStyle.None && ("" != Text || ControlBox))
                {
                    //需要标题栏
                    base.WindowState = value;
                }
                else
                {
                    //无边框且无标题，需要自己管理窗体状态
                    if (value == FormWindowState.Maximized)
                    {
                        // The current bounds are saved before the window is enlarged, so that
                        // setting Normal later can put them back.
                        SuspendLayout();
                        NormalSize = Size;
                        NormalLocation = Location;
                        Size = Screen.PrimaryScreen.WorkingArea.Size;
                        Location = Screen.PrimaryScreen.WorkingArea.Location;
                        ResumeLayout();
                        // Recorded so that WndProc knows to re-apply the maximized size when the
                        // window is restored from minimized.
                        _WindowStateBeforMinimize = value;
                    }
                    else if (value == FormWindowState.Normal)
                    {
                        SuspendLayout();
                        // Puts back the size and location saved by the last maximize.
                        Size = NormalSize;
                        Location = NormalLocation;
                        ResumeLayout();
                        _WindowStateBeforMinimize = value;
                    }
                    else if (value == FormWindowState.Minimized)
                    {
                        //避免FormBorderStyle变化造成的窗口最小化
                        base.WindowState = value;
                    }
                    // The tracked state is updated for every value, including Minimized, which is
                    // what the getter's bounds check relies on.
                    _WindowState = value;
                }
            }
        }
        /// <summary>
        /// 控制windows窗口的状体
        /// </summary>
        [Browsable(true)]
        public new FormWindowState WindowState
        {
            get
            {
                return CustomWindowState;
            }
            set
            {
                // Setting the current state again changes no styles and raises no event.
                if (value == CustomWindowState) return;
                // Style changes are made only on Windows NT platforms and not for Minimized.
                // Maximizing with the custom border removes the sizing bits; any other
                // non-minimized state puts them back.
                if (value != FormWindowState.Minimized && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // Border styles change before the bounds do, so a maximized window with the
                    // custom sizing border has no sizing frame or static edge. Going back to Normal
                    // restores them only when the custom sizing border is on; minimizing leaves the styles alone.
                    if (value == FormWindowState.Maximized && ShowCustomSizeBorder)
                    {
                        NoBorder();
                    }
                    else if (ShowCustomSizeBorder)
                    {
                        SetBorder();
                    }
                }
                CustomWindowState = value;
                // Raised after the state has been applied, so handlers read the new WindowState.
                if (WindowStateChanged != null)
                {
                    WindowStateChanged(this, new EventArgs());
                }
            }
        }
        #endregion

        #region  =======无边框Form大小变化与显示==========
        /// <summary>
        /// 先取出正常时的尺寸
        /// </summary>
        private Size NormalSize;
        /// <summary>
        /// 正常时的位置
        /// </summary>
        private Point NormalLocation;
        /// <summary>
        /// 最小化前的状态
        /// </summary>
        private FormWindowState _WindowStateBeforMinimize;

        #endregion
        #region ==== 为解决MinimumSize=Size(0,0)的时候边框显示异常而隐藏基类属性，此情况只在最大化时相关============
        /// <summary>
        /// 为解决MinimumSize=Size(0,0)的时候边框显示异常而隐藏基类属性，此情况只在最大化时相关
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Size), "100,100")]
        public override Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        /// <summary>
        /// 窗体的背景色
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "WhiteSmoke")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        #endregion
        #region ========windows方法实现WindowBorderStyle=============
        //实现窗口带边框方法
        protected override CreateParams CreateParams
        {
            get
            {
                // CreateParams is read when the handle is created. ShowCustomSizeBorder and
                // FormBorderStyle must therefore already be set by then for the static edge and
                // sizing frame to be applied at creation.
                CreateParams param = base.CreateParams;
                if (ShowCustomSizeBorder)
                {
                    param.ExStyle = param.ExStyle | WS_EX_APPWINDOW | WS_EX_STATICEDGE;                           // turn on WS_EX_APPWINDOW and WS_EX_STATICEDGE bits
                    param.Style = param.Style | WS_SIZEBOX ;           // turn on WS_SIZEBOX bit
                }

                return param;
            }
        }
        /// <summary>
        /// 重新设置样式
        /// </summary>
        private void SetBorder()
        {
            // Reads the extended style, ORs in any missing bits and writes it back only if
            // something changed. It then does the same for the sizing bit in the normal style.
            int exStyle;
            bool UpdateExStyle = false;
            exStyle = GetWindowLong(Handle, GWL_EXSTYLE);
            if ((exStyle & WS_EX_STATICEDGE) == 0)
            {
                exStyle = exStyle | WS_EX_STATICEDGE;
                UpdateExStyle = true;
            }
            if ((exStyle & WS_SIZEBOX) == 0)
            {
                exStyle = exStyle | WS_SIZEBOX;
                UpdateExStyle = true;
            }
            if (UpdateExStyle)
            {
                SetWindowLong(this.Handle, GWL_EXSTYLE, exStyle);
            }

            bool UpdateStyle = false;
            int style = GetWindowLong(Handle, GWL_STYLE);
            if ((style & WS_SIZEBOX) == 0)
            {
                style = style | WS_SIZEBOX;
                UpdateStyle = true;
            }
            if (UpdateStyle)
            {
                SetWindowLong(this.Handle, GWL_STYLE, style);
            }
        }
        /// <summary>
        /// 修改无边框的时候用
        /// </summary>
        private void NoBorder()
        {
            // The mirror of SetBorder: it clears the same bits and writes each style back only
            // when a bit was actually set.
            int exStyle;
            bool UpdateExStyle = false;
            exStyle = GetWindowLong(Handle, GWL_EXSTYLE);
            if ((exStyle & WS_EX_STATICEDGE) > 0)
            {
                exStyle = exStyle & ~WS_EX_STATICEDGE;
                UpdateExStyle = true;
            }
            if ((exStyle & WS_SIZEBOX) > 0)
            {
                exStyle = exStyle & ~WS_SIZEBOX;
                UpdateExStyle = true;
            }
            if (UpdateExStyle)
            {
                SetWindowLong(this.Handle, GWL_EXSTYLE, exStyle);
            }

            bool UpdateStyle = false;
            int style = GetWindowLong(Handle, GWL_STYLE);
            if ((style & WS_SIZEBOX) > 0)
            {
                style = style & ~WS_SIZEBOX;
                UpdateStyle = true;
            }
            if (UpdateStyle)
            {
                SetWindowLong(this.Handle, GWL_STYLE, style);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The base processes the message first. The extra handling applies only in
            // no-title-bar mode.
            base.WndProc(ref m);

            int msg=m.Msg;
            switch (msg)
            {
                case WM_SYSCOMMAND:
                    {
                        if (FormBorderStyle != FormBorderStyle.None && ("" != Text || ControlBox))
                        {
                            //需要标题栏
                        }
                        else
                        {
                            // On a restore command, a window that is maximized, or was maximized
                            // before it was minimized, is resized to the working-area size. The
                            // location is not set here.
                            if (m.WParam.ToInt32() == SC_RESTORE)
                            {
                                if (this.WindowState == FormWindowState.Maximized || _WindowStateBeforMinimize == FormWindowState.Maximized)
                                {
                                    Size = Screen.PrimaryScreen.WorkingArea.Size;
                                }
                            }
                        }
                    }
                    break;
            }
        }
        
        #endregion

        #region ====mousemove事件,手动实现窗体最大化与鼠标自动吸附=================
        private const int HTCAPTION = 2;
        /// <summary>
        /// MouseDown 事件鼠标消息
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 161;
        /// <summary>
        /// MouseMove 事件鼠标消息
        /// </summary>
        private const int WM_NCMOUSEMOVE = 160;
        /// <summary>
        /// 双击事件鼠标消息
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 163;

        protected void CaptionControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Maximized) return;
            if (e.Button == MouseButtons.Left)
            {
            }
        }
        protected void CaptionControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging is skipped while maximized, so a maximized window cannot be moved off the
            // working area this way.
            if (WindowState == FormWindowState.Maximized) return;
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Releasing the control's mouse capture lets the window accept the synthetic
                // caption click. HTCAPTION then makes the system treat the click as a press on the
                // title bar.
                ReleaseCapture();
                // lParam packs x into the low 16 bits and y into the high bits. For example,
                // (30,12) becomes 30 | 786432 = 786462.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, e.X | e.Y << 16);
                SendMessage(Handle, WM_NCMOUSEMOVE, HTCAPTION, e.X | e.Y << 16);
            }
        }

        protected void CaptionControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Toggles between Maximized and Normal through the hidden WindowState property. It
            // does nothing when MaximizeBox is off.
            if (e != null && e.Button == MouseButtons.Left && MaximizeBox == true)
            {
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
                
        }

        /// <summary>
        /// 绑定与实现此窗体的鼠标移动事件
        /// </summary>
        /// <param name="ctrl">需要支持无边框移动控制的控件</param>
        /// <param name="WithDoubleClickEvent">触发窗体最大化是手动处理事件还是系统的标题栏控制的值，当FormBorderStyle!=None||Text<>""("" != Text || ControlBox)应为false</param>
        protected void BindTitleAreaEventHandler(Control ctrl, bool WithDoubleClickEvent = true)
        {
            // Each call adds another set of handlers, so binding the same control twice makes it
            // react twice to each event.
            ctrl.MouseDown += new MouseEventHandler(CaptionControl_MouseDown);
            ctrl.MouseMove += new MouseEventHandler(CaptionControl_MouseMove);
            if (WithDoubleClickEvent)
            {
                ctrl.MouseDoubleClick += new MouseEventHandler(CaptionControl_MouseDoubleClick);
            }
        }
        #endregion

        #region ============== WindowState变化事件 =================
        public event EventHandler WindowStateChanged;
        #endregion


        #region ============== form加载时为窗口加上系统菜单与最小化样式====
        /// <summary>
        /// 重写基类的OnLoad方法
        /// </summary>
        /// <param name="e">附加参数</param>
        protected override void OnLoad(EventArgs e)
        {
            // Only the system-menu and minimize-box bits are ORed into the existing style. All
            // other bits are kept as read.
            base.OnLoad(e);
            // Window styles are Win32 calls; off Windows (Mono) there is no user32 to take them.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            const int WS_SYSMENU = 0x00080000;
            const int WS_MINIMIZEBOX = 0x00020000;
            int style = GetWindowLong(new HandleRef(this, this.Handle), GWL_STYLE);
            SetWindowLong(new HandleRef(this, this.Handle), GWL_STYLE, style | WS_SYSMENU | WS_MINIMIZEBOX);
        }
        #endregion

        /// <summary>
        /// These values match the DefaultValue attributes on MinimumSize and BackColor. The custom
        /// sizing border starts off.
        /// </summary>
        public FormBase()
        {
            //各种初始化
            MinimumSize = new Size(100, 100);
            BackColor = Color.WhiteSmoke;
            ShowCustomSizeBorder = false;
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持需要的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.SuspendLayout();
            // FormBase
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
