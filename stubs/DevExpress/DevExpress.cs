// Stands in for the DevExpress WinForms suite (XtraGrid, XtraTab, XtraEditors, XtraNavBar, XtraBars,
// XtraWizard, Utils, LookAndFeel): only the types and members 010_Utils's LanguageHelper and
// FormEditBase touch. Controls derive from Control so Name and Text come from WinForms; the other
// items keep Name and Caption, which LanguageHelper reads and writes at run time.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    /// <summary>
    /// Font stays null until it is set here, whereas DevExpress returns a default font.
    /// </summary>
    public class AppearanceObject { public Font Font { get; set; } }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, Skin }
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public List<Views.Base.BaseView> Views { get; } = new List<Views.Base.BaseView>();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView
    {
        public string Name { get; set; }
        public string PaintStyleName { get; set; }
        public GridControl GridControl { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Utils.AppearanceObject AppearanceHeader { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject AppearanceCell { get; } = new Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Utils.AppearanceObject AppearanceHeader { get; } = new Utils.AppearanceObject();
    }
    public class BandedGridColumn : Columns.GridColumn { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } = true; }
    public class GridOptionsBehavior
    {
        /// <summary>
        /// Both start as True here, the enum's first member, whereas DevExpress starts them at
        /// Default.
        /// </summary>
        public Utils.DefaultBoolean AllowAddRows { get; set; }
        public Utils.DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
    }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; }
    }
    public class RowIndicatorCustomDrawEventArgs : System.EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridView : Base.BaseView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public int IndicatorWidth { get; set; }
        public string GroupPanelText { get; set; }
        public List<Columns.GridColumn> Columns { get; } = new List<Columns.GridColumn>();
        /// <summary>
        /// Settable here and used only by RefreshData's loop; DevExpress derives it from the bound
        /// data and gives no setter.
        /// </summary>
        public int RowCount { get; set; }
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        /// <summary>No rows are drawn here, so there is no selection to show.</summary>
        public void SelectRow(int rowHandle) { }
        /// <summary>Has each row's indicator drawn again, as the grid does on a refresh.</summary>
        public void RefreshData()
        {
            // Handlers run at once for rows 0 to RowCount-1, each with a fresh Info whose
            // DisplayText is null. DevExpress raises this event while painting.
            for (int i = 0; i < RowCount; i++)
                CustomDrawRowIndicator?.Invoke(this, new RowIndicatorCustomDrawEventArgs(i, new IndicatorObjectInfoArgs { IsRowIndicator = true }));
        }
    }
}

namespace DevExpress.XtraTab
{
    public class PageAppearance { public Utils.AppearanceObject Header { get; } = new Utils.AppearanceObject(); }
    public class XtraTabPage : Control { public PageAppearance Appearance { get; } = new PageAppearance(); }
    /// <summary>
    /// A plain list: adding a page does not make it a child control, as the DevExpress collection
    /// does.
    /// </summary>
    public class XtraTabControl : Control { public List<XtraTabPage> TabPages { get; } = new List<XtraTabPage>(); }
}

namespace DevExpress.XtraEditors
{
    public class DateEdit : Control { }
    public class LabelControl : Control { }
    public class SimpleButton : Control { }
}

namespace DevExpress.XtraNavBar
{
    public class NavElement
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
    }
    public class NavBarItem : NavElement { }
    public class NavBarGroup : NavElement { }
    public class NavBarControl : Control
    {
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
    }
}

namespace DevExpress.XtraBars
{
    public class BarItem
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
    }
    public class BarSubItem : BarItem { }
    public class BarButtonItem : BarItem { }
    public class BarToggleSwitchItem : BarItem { }
}

namespace DevExpress.XtraWizard
{
    public class WizardAppearanceCollection
    {
        public Utils.AppearanceObject Page { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject ExteriorPage { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject PageTitle { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject ExteriorPageTitle { get; } = new Utils.AppearanceObject();
    }
    public class WizardControl : Control
    {
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        public string FinishText { get; set; }
        public string CancelText { get; set; }
        public string NextText { get; set; }
        public string PreviousText { get; set; }
    }
    public class WizardPage : Control { public string DescriptionText { get; set; } }
    /// <summary>
    /// This page and CompletionWizardPage derive from Control, so, unlike in DevExpress, neither is
    /// a WizardPage.
    /// </summary>
    public class WelcomeWizardPage : Control
    {
        public string ProceedText { get; set; }
        public string IntroductionText { get; set; }
    }
    public class CompletionWizardPage : Control
    {
        public string ProceedText { get; set; }
        public string FinishText { get; set; }
    }
}
