/*
 * Restyles a form's controls when it loads. The Load handler, wired in InitializeComponent, sets
 * the form icon and passes each top-level control to ChangeSkin. ChangeSkin offers that control to
 * every type-specific handler, then recurses into its children, so the whole control tree is
 * restyled. Each handler is virtual, so a derived form can replace the styling for one control
 * kind without touching the traversal.
 */
using System;
using DevComponents.DotNetBar;

namespace LorriNo
{
    public class FormEditBase : UserControls.FormX
    {
        /// <summary>
        /// Set up in InitializeComponent with normal and hover images from the project resources.
        /// </summary>
        ControlBoxItem btnClose;
        ControlBoxItem btnMin;
        ControlBoxItem btnMax;
        private System.ComponentModel.IContainer components = null;

        public FormEditBase()
        {
            InitializeComponent();
        }

        private void FormEditBase_Load(object sender, EventArgs e)
        {
            // The icon is only replaced when the form is set to display one.
            if (ShowIcon)
                this.Icon = LorriNo.Properties.Resource.ico;
            // Only direct children are visited here; ChangeSkin reaches deeper descendants.
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                ChangeSkin(ctrl);
            }
        }

        protected virtual void ChangeSkin(System.Windows.Forms.Control ctrl)
        {
            // Every handler is called for every control; the `as` cast yields null for a
            // non-matching type, and each handler's null check turns that call into a no-op.
            ChangeLinkLabelSkin(ctrl as System.Windows.Forms.LinkLabel);
            ChangePanelSkin(ctrl as System.Windows.Forms.Panel);
            ChangeGroupBoxSkin(ctrl as System.Windows.Forms.GroupBox);
            ChangeTabControlSkin(ctrl as DevComponents.DotNetBar.TabControl);
            ChangeTabControlPanelSkin(ctrl as DevComponents.DotNetBar.TabControlPanel);
            ChangePanelExSkin(ctrl as DevComponents.DotNetBar.PanelEx);
            ChangeDotNetGridSkin(ctrl as DevComponents.DotNetBar.Controls.DataGridViewX);
            ChangeGridControlSkin(ctrl as DevExpress.XtraGrid.GridControl);
            // Depth-first: a parent is styled before its children. For a Panel holding a GroupBox
            // holding a LinkLabel, the order is panel, group box, then link label.
            foreach (System.Windows.Forms.Control c in ctrl.Controls)
            {
                ChangeSkin(c);
            }
        }

        protected virtual void ChangeLinkLabelSkin(System.Windows.Forms.LinkLabel linkLabel)
        {
            if (linkLabel == null)
                return;
            linkLabel.ForeColor = System.Drawing.Color.FromArgb(122, 193, 66);
        }

        protected virtual void ChangeGroupBoxSkin(System.Windows.Forms.GroupBox groupBox)
        {
            if (groupBox == null)
                return;
            groupBox.BackColor = System.Drawing.Color.Transparent;
        }

        protected virtual void ChangePanelSkin(System.Windows.Forms.Panel panel)
        {
            if (panel == null)
                return;
            panel.BackColor = System.Drawing.Color.Transparent;
        }

        protected virtual void ChangeGridControlSkin(DevExpress.XtraGrid.GridControl gridControl)
        {
            if (gridControl == null)
                return;
            // The skin name and the Skin style are set together so the grid draws with the named
            // skin.
            gridControl.LookAndFeel.SkinName = "DevExpress Style";
            gridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            foreach (DevExpress.XtraGrid.Views.Grid.GridView view in gridControl.Views)
            {
                // Each view's paint style is set too, so the views follow the skin.
                view.PaintStyleName = "Skin";
            }
        }

        protected virtual void ChangePanelExSkin(DevComponents.DotNetBar.PanelEx panel)
        {
            if (panel == null)
                return;
            // Giving both gradient colours the same value produces a flat background.
            panel.Style.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            panel.Style.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            panel.Style.BorderColor.Color = System.Drawing.Color.Green;

        }

        protected virtual void ChangeTabControlSkin(DevComponents.DotNetBar.TabControl tabCtrl)
        {
            if (tabCtrl == null)
                return;
            tabCtrl.BackColor = System.Drawing.Color.WhiteSmoke;
            // Unselected tabs get a white/WhiteSmoke gradient with grey borders. The selected tab
            // runs from LightGreen to WhiteSmoke with green borders.
            tabCtrl.ColorScheme.TabBackground = System.Drawing.Color.WhiteSmoke;
            tabCtrl.ColorScheme.TabBackground2 = System.Drawing.Color.White;
            tabCtrl.ColorScheme.TabItemBackground2 = System.Drawing.Color.WhiteSmoke;
            tabCtrl.ColorScheme.TabItemBackground = System.Drawing.Color.White;
            tabCtrl.ColorScheme.TabItemBorder = System.Drawing.Color.Gray;
            tabCtrl.ColorScheme.TabItemBorderDark = System.Drawing.Color.DarkGray;
            tabCtrl.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.LightGreen;
            tabCtrl.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.WhiteSmoke;
            tabCtrl.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.Green;
            tabCtrl.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.Green;
            tabCtrl.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.Green;
        }

        protected virtual void ChangeTabControlPanelSkin(DevComponents.DotNetBar.TabControlPanel tabPanel)
        {
            if (tabPanel == null)
                return;
            // Equal gradient colours give tab pages a flat WhiteSmoke fill that matches the tab
            // control.
            tabPanel.Style.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            tabPanel.Style.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
        }

        protected virtual void ChangeDotNetGridSkin(DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX)
        {
            // The base version leaves the grid unchanged, so styling it is left to an override.
            if (dataGridViewX == null)
                return;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization;
            // base disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new LorriNo.ControlBoxItem();
            this.btnMin = new LorriNo.ControlBoxItem();
            this.btnMax = new LorriNo.ControlBoxItem();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::LorriNo.Properties.Resource.close;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            this.btnClose.MouseHoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.MouseHoverFontColor = System.Drawing.Color.Empty;
            this.btnClose.MouseHoverImage = global::LorriNo.Properties.Resource.close_;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalBackColor = System.Drawing.Color.Empty;
            this.btnClose.NormalFontColor = System.Drawing.Color.Empty;
            this.btnClose.NormalImage = global::LorriNo.Properties.Resource.close;
            this.btnClose.SelectedAndMouseHoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.SelectedAndMouseHoverFontColor = System.Drawing.Color.Empty;
            this.btnClose.SelectedBackColor = System.Drawing.Color.Empty;
            this.btnClose.SelectedFontColor = System.Drawing.Color.Empty;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(150, 150);
            this.btnClose.TabIndex = 0;
            // 
            // btnMin
            // 
            this.btnMin.BackgroundImage = global::LorriNo.Properties.Resource.minimize;
            this.btnMin.Location = new System.Drawing.Point(0, 0);
            this.btnMin.MouseHoverBackColor = System.Drawing.Color.Empty;
            this.btnMin.MouseHoverFontColor = System.Drawing.Color.Empty;
            this.btnMin.MouseHoverImage = global::LorriNo.Properties.Resource.minimize_;
            this.btnMin.Name = "btnMin";
            this.btnMin.NormalBackColor = System.Drawing.Color.Empty;
            this.btnMin.NormalFontColor = System.Drawing.Color.Empty;
            this.btnMin.NormalImage = global::LorriNo.Properties.Resource.minimize;
            this.btnMin.SelectedAndMouseHoverBackColor = System.Drawing.Color.Empty;
            this.btnMin.SelectedAndMouseHoverFontColor = System.Drawing.Color.Empty;
            this.btnMin.SelectedBackColor = System.Drawing.Color.Empty;
            this.btnMin.SelectedFontColor = System.Drawing.Color.Empty;
            this.btnMin.SelectedImage = null;
            this.btnMin.Size = new System.Drawing.Size(150, 150);
            this.btnMin.TabIndex = 0;
            // 
            // btnMax
            // 
            this.btnMax.BackgroundImage = global::LorriNo.Properties.Resource.maximize;
            this.btnMax.Location = new System.Drawing.Point(0, 0);
            this.btnMax.MouseHoverBackColor = System.Drawing.Color.Empty;
            this.btnMax.MouseHoverFontColor = System.Drawing.Color.Empty;
            this.btnMax.MouseHoverImage = global::LorriNo.Properties.Resource.maximize_;
            this.btnMax.Name = "btnMax";
            this.btnMax.NormalBackColor = System.Drawing.Color.Empty;
            this.btnMax.NormalFontColor = System.Drawing.Color.Empty;
            this.btnMax.NormalImage = global::LorriNo.Properties.Resource.maximize;
            this.btnMax.SelectedAndMouseHoverBackColor = System.Drawing.Color.Empty;
            this.btnMax.SelectedAndMouseHoverFontColor = System.Drawing.Color.Empty;
            this.btnMax.SelectedBackColor = System.Drawing.Color.Empty;
            this.btnMax.SelectedFontColor = System.Drawing.Color.Empty;
            this.btnMax.SelectedImage = null;
            this.btnMax.Size = new System.Drawing.Size(150, 150);
            this.btnMax.TabIndex = 0;
            // 
            // FormEditBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormEditBase";
            this.Text = "FormEditBase";
            this.Load += new System.EventHandler(this.FormEditBase_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
