// Stands in for DevComponents DotNetBar (and its AdvTree): only the types and members 010_Utils's
// LanguageHelper and FormEditBase touch. Controls derive from Control (the grid and list view from
// their WinForms kin) so Name and Text come from WinForms.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ColorEx { public Color Color { get; set; } }
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
    }
    public class TabColorScheme
    {
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBackground2 { get; set; }
        public Color TabItemBorder { get; set; }
        public Color TabItemBorderDark { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabItemSelectedBorder { get; set; }
        public Color TabItemSelectedBorderDark { get; set; }
        public Color TabItemSelectedBorderLight { get; set; }
    }
    public class TabControl : Control
    {
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();
        public Font SelectedTabFont { get; set; }
    }
    public class TabControlPanel : Control { public ItemStyle Style { get; } = new ItemStyle(); }
    public class PanelEx : Control { public ItemStyle Style { get; } = new ItemStyle(); }
    public class ButtonX : Control { public Image Image { get; set; } }
    public class LabelX : Control { }
    public class TabItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public TabControl Parent { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView { }
    public class ListViewEx : ListView { }
    public class CheckBoxX : Control { }
    public class GroupPanel : Control { }
}

namespace DevComponents.AdvTree
{
    public class Node
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Control TreeControl { get; set; }
    }
}
