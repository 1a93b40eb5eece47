using System.Windows.Forms;

// The library's thin X-controls that its own files name but that were not in the folder: each is
// its WinForms kin under the X name, which LanguageHelper tells apart by exact type.
namespace UserControls
{
    public class UserControlX : UserControl { }
    public class PanelX : Panel { }
    public class MaskedTextBoxX : MaskedTextBox { }
    public class LabelX : Label { }
    public class RadioButtonX : RadioButton { }
    public class LinkLabelX : LinkLabel { }
    public class TextBoxX : TextBox { }
    public class GroupBoxX : GroupBox { }
    public class TabPageX : TabPage { }
    public class TreeViewX : TreeView { }
    public class TableLayoutPanelX : TableLayoutPanel { }
    public class ToolStripItemX : ToolStripItem { }
    public class ToolStripMenuItemX : ToolStripMenuItem { }
    public class ToolStripButtonX : ToolStripButton { }
    public class ToolStripDropDownButtonX : ToolStripDropDownButton { }
    public class ToolStripStatusLabelX : ToolStripStatusLabel { }
}

namespace UserControls.Theme_ZKGreen
{
    public class ButtonZKGreen : Button { }
}

namespace UserControls.Theme_Green
{
    public class ButtonX1 : Button { }
    public class ButtonX2 : Button { }
}
