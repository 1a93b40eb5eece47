/*
 * Writes the current display strings of Windows Forms controls, tool strip items, grid columns and
 * DevExpress and DevComponents components into an XML language document, one Control element per
 * named string. OutControls switches on the runtime type of each object, reads its Text,
 * HeaderText or Caption, and passes the name and value to SetControlNodeValue, either directly or
 * through the dynamic helpers OutControlNameText and OutControlNameHeaderHext. Item collections
 * such as tool strip items, grid views and grid columns are walked by recursive calls. Containers
 * are handed to OutInfos with the same form name and target node. GetFromControlsNode supplies
 * that target: the Controls element under a form's entry in the shared root, created on first use.
 * GetFromControlsNode returns null when root is null, and SetControlNodeValue ignores a null
 * target node.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using LorriNo;

namespace Utils
{
    public static partial class LanguageHelper
    {
        /// <summary>
        /// Dispatches on the runtime type of cont, and the first matching is-test wins. Derived
        /// types must therefore stay above their bases, for example ToolStripStatusLabel above
        /// ToolStripLabel, ToolStripButton and ToolStripMenuItem above ToolStripItem, and
        /// TableLayoutPanel above Panel. formName is never read here; it is only forwarded to
        /// recursive calls and to OutInfos. A null cont writes nothing.
        /// </summary>
        private static void OutControls(object cont, string formName, XmlNode node)
        {
            if (cont != null)
            {                
                if (cont is Label)
                {
                    Label lbl = (Label)cont;
                    OutControlNameText(lbl, node);
                }
                else if (cont is Button)
                {
                    Button btn = (Button)cont;
                    OutControlNameText(btn, node);
                }
                else if (cont is DataGridViewTextBoxColumn)
                {
                    DataGridViewTextBoxColumn col = (DataGridViewTextBoxColumn)cont;
                    // DataGridView columns expose HeaderText rather than Text, so they go through
                    // the HeaderText helper and are stored under the column's Name.
                    OutControlNameHeaderHext(col, node);
                }
                else if (cont is DataGridViewCheckBoxColumn)
                {
                    DataGridViewCheckBoxColumn col = (DataGridViewCheckBoxColumn)cont;
                    OutControlNameHeaderHext(col, node);
                }
                else if (cont is CheckBox)
                {
                    CheckBox chk = (CheckBox)cont;
                    OutControlNameText(chk, node);
                }
                else if (cont is RadioButton)
                {
                    RadioButton rbtn = (RadioButton)cont;
                    OutControlNameText(rbtn, node);
                }
                else if (cont is ColumnHeader)
                {
                    ColumnHeader col = (ColumnHeader)cont;
                    OutControlNameText(col, node);
                }
                else if (cont is LinkLabel)
                {
                    LinkLabel link = (LinkLabel)cont;
                    OutControlNameText(link, node);
                }
                else if (cont is DataGridViewComboBoxColumn)
                {
                    DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)cont;
                    OutControlNameHeaderHext(col, node);
                }
                else if (cont is ToolStripStatusLabel)
                {
                    ToolStripStatusLabel tsslb = (ToolStripStatusLabel)cont;
                    OutControlNameText(tsslb, node);
                }
                else if (cont is ToolStripLabel)
                {
                    ToolStripLabel tslb = (ToolStripLabel)cont;
                    OutControlNameText(tslb, node);
                }
                else if (cont is ToolStripDropDownButton)
                {
                    ToolStripDropDownButton tss = (ToolStripDropDownButton)cont;
                    OutControlNameText(tss, node);
                    // After the button's own text is stored, each drop-down item is sent back
                    // through OutControls with the same node. Nested items therefore land as flat
                    // siblings of the button's entry, not as children of it.
                    if (tss.HasDropDownItems)
                    {
                        foreach (var item in tss.DropDownItems)
                        {
                            OutControls(item, formName, node);
                        }
                    }
                }
                else if (cont is ToolStripButton)
                {
                    ToolStripButton tss1 = (ToolStripButton)cont;
                    OutControlNameText(tss1, node);
                }
                else if (cont is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)cont;
                    OutControlNameText(item, node);
                }
                else if (cont is ToolStripItem)
                {
                    ToolStripItem tss = (ToolStripItem)cont;
                    OutControlNameText(tss, node);
                }
                else if (cont is GroupBox)
                {
                    GroupBox grp = (GroupBox)cont;
                    OutControlNameText(grp, node);
                    // The group's own caption is stored first; the controls inside it are then
                    // handed to OutInfos with the same target node.
                    OutInfos(grp, formName, node);
                }
                else if (cont is TabPage)
                {
                    TabPage tssp = (TabPage)cont;
                    OutControlNameText(tssp, node);
                }
                else if (cont is TreeView)
                {
                    TreeView trv = (TreeView)cont;
                    // Tree nodes are handled by OutTreeView, which receives the target node but
                    // not formName.
                    OutTreeView(cont, node);
                }
                else if (cont is ToolStrip)
                {
                    ToolStrip ts = (ToolStrip)cont;
                    // A ToolStrip writes no entry for itself; only its items are recorded, each
                    // through the type checks above.
                    foreach (var item in ts.Items)
                    {
                        OutControls(item, formName, node);
                    }
                }
                else if (cont is ContextMenuStrip)
                {
                    ContextMenuStrip ts = (ContextMenuStrip)cont;
                    foreach (var item in ts.Items)
                    {
                        OutControls(item, formName, node);
                    }
                }
                else if (cont is TableLayoutPanel)
                {
                    TableLayoutPanel tlp = (TableLayoutPanel)cont;
                    // Layout containers carry no caption of their own here, so only their children
                    // are processed, through OutInfos.
                    OutInfos(tlp, formName, node);
                }
                else if (cont is Panel)
                {
                    Panel tlp = (Panel)cont;
                    OutInfos(tlp, formName, node);
                }
                else if (cont is UserControls.LabelX)
                {
                    UserControls.LabelX lbl = (UserControls.LabelX)cont;
                    OutControlNameText(lbl, node);
                }
                else if (cont is UserControls.ButtonX)
                {
                    UserControls.ButtonX btn = (UserControls.ButtonX)cont;
                    OutControlNameText(btn, node);
                }
                else if (cont is UserControls.Theme_ZKGreen.ButtonZKGreen)
                {
                    UserControls.Theme_ZKGreen.ButtonZKGreen btn = (UserControls.Theme_ZKGreen.ButtonZKGreen)cont;
                    OutControlNameText(btn, node);
                }
                else if (cont is UserControls.Theme_Green.ButtonX1)
                {
                    UserControls.Theme_Green.ButtonX1 btn = (UserControls.Theme_Green.ButtonX1)cont;
                    OutControlNameText(btn, node);
                }
                else if (cont is UserControls.Theme_Green.ButtonX2)
                {
                    UserControls.Theme_Green.ButtonX2 btn = (UserControls.Theme_Green.ButtonX2)cont;
                    OutControlNameText(btn, node);
                }
                else if (cont is UserControls.ToolStripItemX)
                {
                    UserControls.ToolStripItemX item = (UserControls.ToolStripItemX)cont;
                    OutControlNameText(item, node);
                }
                else if (cont is UserControls.ToolStripMenuItemX)
                {
                    UserControls.ToolStripMenuItemX item = (UserControls.ToolStripMenuItemX)cont;
                    OutControlNameText(item, node);
                }
                else if (cont is UserControls.ToolStripButtonX)
                {
                    UserControls.ToolStripButtonX item = (UserControls.ToolStripButtonX)cont;
                    OutControlNameText(item, node);
                }
                else if (cont is UserControls.ToolStripDropDownButtonX)
                {
                    UserControls.ToolStripDropDownButtonX item = (UserControls.ToolStripDropDownButtonX)cont;
                    OutControlNameText(item, node);
                }
                else if (cont is UserControls.CheckBoxX)
                {
                    UserControls.CheckBoxX chk = (UserControls.CheckBoxX)cont;
                    OutControlNameText(chk, node);
                }
                else if (cont is UserControls.RadioButtonX)
                {
                    UserControls.RadioButtonX rbtn = (UserControls.RadioButtonX)cont;
                    OutControlNameText(rbtn, node);
                }
                else if (cont is UserControls.LinkLabelX)
                {
                    UserControls.LinkLabelX lbl = (UserControls.LinkLabelX)cont;
                    OutControlNameText(lbl, node);
                }
                else if (cont is UserControls.ToolStripStatusLabelX)
                {
                    UserControls.ToolStripStatusLabelX lbl = (UserControls.ToolStripStatusLabelX)cont;
                    OutControlNameText(lbl, node);
                }
                else if (cont is UserControls.ColumnHeaderX)
                {
                    UserControls.ColumnHeaderX col = (UserControls.ColumnHeaderX)cont;
                    OutControlNameText(col, node);
                }
                else if (cont is UserControls.GroupBoxX)
                {
                    UserControls.GroupBoxX gpb = (UserControls.GroupBoxX)cont;
                    OutControlNameText(gpb, node);
                }
                else if (cont is UserControls.TabPageX)
                {
                    UserControls.TabPageX tsspx = (UserControls.TabPageX)cont;
                    OutControlNameText(tsspx, node);
                }
                else if (cont is UserControls.TreeViewX)
                {
                }
                else if (cont is UserControls.TableLayoutPanelX)
                {
                    UserControls.TableLayoutPanelX tlp = (UserControls.TableLayoutPanelX)cont;
                    OutInfos(tlp, formName, node);
                }
                else if (cont is ControlBoxItem)
                {
                    ControlBoxItem obj = cont as ControlBoxItem;
                    // ControlBoxItem is read through the Caption helper rather than Text.
                    OutControlNameCaption(obj, node);
                }
                else if (cont is UCPanel)
                {
                    UCPanel scon = cont as UCPanel;
                    OutInfos(scon, formName, node);
                }
                else if (cont is DevExpress.XtraEditors.LabelControl)
                {
                    // Branches that pass cont without a cast rely on the dynamic helpers, which
                    // resolve Name and Text at run time on the actual component type.
                    OutControlNameText(cont, node);
                }
                else if (cont is DevExpress.XtraEditors.SimpleButton)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevComponents.AdvTree.Node)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevComponents.DotNetBar.ButtonX)
                {
                    DevComponents.DotNetBar.ButtonX item = (DevComponents.DotNetBar.ButtonX)cont;
                    OutControlNameText(item, node);
                }
                else if (cont is DevComponents.DotNetBar.LabelX)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevExpress.XtraGrid.Columns.GridColumn)
                {
                    // Grid columns, bands, nav bar entries and bar items expose Caption rather
                    // than Text, so they use the Caption helper.
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevComponents.DotNetBar.Controls.CheckBoxX)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevComponents.DotNetBar.TabItem)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevExpress.XtraGrid.Views.BandedGrid.GridBand)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevExpress.XtraNavBar.NavBarGroup)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevExpress.XtraNavBar.NavBarItem)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevExpress.XtraBars.BarSubItem)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevExpress.XtraBars.BarButtonItem)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevExpress.XtraBars.BarToggleSwitchItem)
                {
                    OutControlNameCaption(cont, node);
                }
                else if (cont is DevComponents.DotNetBar.Controls.GroupPanel)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevComponents.DotNetBar.PanelEx)
                {
                    OutControlNameText(cont, node);
                }
                else if (cont is DevExpress.XtraGrid.Views.Grid.GridView)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView gd_view = cont as DevExpress.XtraGrid.Views.Grid.GridView;
                    // The view's group panel prompt is stored under the view's Name. Each column
                    // is then recursed and reaches the GridColumn branch, which stores its
                    // Caption.
                    SetControlNodeValue(gd_view.Name, gd_view.GroupPanelText, node);
                    foreach (DevExpress.XtraGrid.Columns.GridColumn item in gd_view.Columns)
                    {
                        OutControls(item, formName, node);
                    }
                }
                else if (cont is DevExpress.XtraGrid.GridControl)
                {
                    DevExpress.XtraGrid.GridControl gd = cont as DevExpress.XtraGrid.GridControl;
                    // A GridControl writes no entry for itself. Each view in Views is recursed, so
                    // a GridView inside it contributes its group panel text and all its columns.
                    foreach (DevExpress.XtraGrid.Views.Base.BaseView item in gd.Views)
                    {
                        OutControls(item, formName, node);
                    }
                }
                else if (cont is DevExpress.XtraTab.XtraTabControl)
                {
                    // Tab pages of an XtraTabControl are handled by a dedicated helper rather than
                    // by recursion through OutControls.
                    OutXtraTabControlLocalizedString(cont, node);
                }
                else if (cont is DevExpress.XtraNavBar.NavBarControl)
                {
                    DevExpress.XtraNavBar.NavBarControl gd_view = cont as DevExpress.XtraNavBar.NavBarControl;
                    foreach (DevExpress.XtraNavBar.NavBarGroup item in gd_view.Groups)
                    {                        
                        // Groups and items are written directly with the Caption helper instead of
                        // being recursed, so the nav bar control itself gets no entry.
                        OutControlNameCaption(item, node);
                    }
                    foreach (DevExpress.XtraNavBar.NavBarItem item in gd_view.Items)
                    {
                        OutControlNameCaption(item, node);
                    }
                }
                else if (cont is DevComponents.DotNetBar.Controls.ListViewEx)
                {
                    if (cont != null)
                    {
                        DevComponents.DotNetBar.Controls.ListViewEx view = cont as DevComponents.DotNetBar.Controls.ListViewEx;
                        // The list view's own text is not stored; only its column headers are
                        // recorded, each as header Name and header Text.
                        foreach (ColumnHeader columnHeader in view.Columns)
                        {
                            SetControlNodeValue(columnHeader.Name, columnHeader.Text, node);
                        }
                    }
                }
                else if (cont is DevExpress.XtraWizard.WizardControl)
                {
                    if (cont != null)
                    {
                        DevExpress.XtraWizard.WizardControl view = cont as DevExpress.XtraWizard.WizardControl;
                        string nodeName = "WizardFinishText";
                        // These four keys are fixed and not prefixed with the control's Name.
                        // Every WizardControl on the same form therefore writes to the same four
                        // entries, and a later call overwrites an earlier value.
                        SetControlNodeValue(nodeName, view.FinishText, node);
                        nodeName = "WizardCancelText";
                        SetControlNodeValue(nodeName, view.CancelText, node);
                        nodeName = "WizardNextText";
                        SetControlNodeValue(nodeName, view.NextText, node);
                        nodeName = "WizardPreviousText";
                        SetControlNodeValue(nodeName, view.PreviousText, node);
                    }
                }
                else if (cont is DevExpress.XtraWizard.WizardPage)
                {
                    if (cont != null)
                    {
                        DevExpress.XtraWizard.WizardPage view = cont as DevExpress.XtraWizard.WizardPage;
                        // Keys are the page Name plus a suffix. A page named wizardPage1 yields
                        // the entries wizardPage1Text and wizardPage1DescriptionText.
                        string nodeName = string.Format("{0}{1}", view.Name, "Text");
                        SetControlNodeValue(nodeName, view.Text, node);
                        nodeName = string.Format("{0}{1}", view.Name, "DescriptionText");
                        SetControlNodeValue(nodeName, view.DescriptionText, node);
                    }
                }
                else if (cont is DevExpress.XtraWizard.WelcomeWizardPage)
                {
                    if (cont != null)
                    {
                        DevExpress.XtraWizard.WelcomeWizardPage view = cont as DevExpress.XtraWizard.WelcomeWizardPage;
                        // Welcome pages store their title, proceed prompt and introduction under
                        // the page Name plus Text, ProceedText and IntroductionText.
                        string nodeName = string.Format("{0}{1}", view.Name, "Text");
                        SetControlNodeValue(nodeName, view.Text, node);
                        nodeName = string.Format("{0}{1}", view.Name, "ProceedText");
                        SetControlNodeValue(nodeName, view.ProceedText, node);
                        nodeName = string.Format("{0}{1}", view.Name, "IntroductionText");
                        SetControlNodeValue(nodeName, view.IntroductionText, node);
                    }
                }
                else if (cont is DevExpress.XtraWizard.CompletionWizardPage)
                {
                    if (cont != null)
                    {
                        DevExpress.XtraWizard.CompletionWizardPage view = cont as DevExpress.XtraWizard.CompletionWizardPage;
                        // Completion pages store their title, proceed prompt and finish text under
                        // the page Name plus Text, ProceedText and FinishText.
                        string nodeName = string.Format("{0}{1}", view.Name, "Text");
                        SetControlNodeValue(nodeName, view.Text, node);
                        nodeName = string.Format("{0}{1}", view.Name, "ProceedText");
                        SetControlNodeValue(nodeName, view.ProceedText, node);
                        nodeName = string.Format("{0}{1}", view.Name, "FinishText");
                        SetControlNodeValue(nodeName, view.FinishText, node);
                    }
                }
                else if (cont is Control && ((Control)cont).Controls.Count > 0)
                {
                }
                else
                {
                    // Reached only for types that no branch above matches and that are not
                    // controls with children. A matching container with children falls into the
                    // empty branch above and is skipped silently. Anything else is reported to the
                    // trace listeners, and nothing is written to the XML.
                    Trace.WriteLine("Not Support " + cont.GetType().ToString());
                }
            }
        }

        /// <summary>
        /// Scans the direct children of root for a Form element whose first child is a Name element
        /// holding frmName, and returns that element's second child. For example, with
        /// &lt;Form&gt;&lt;Name&gt;FrmMain&lt;/Name&gt;&lt;Controls/&gt;&lt;/Form&gt; under root,
        /// the call for FrmMain returns the Controls element. A call for frmMain misses and appends
        /// a new Form entry. When nothing matches, a new Form with Name and empty Controls children
        /// is appended to root and its Controls element is returned.
        /// </summary>
        private static XmlNode GetFromControlsNode(string frmName)
        {
            if (root != null)
            {
                XmlNodeList nodes = root.ChildNodes;
                if (nodes != null && nodes.Count != 0)
                {
                    for (int x = 0; x < nodes.Count; x++)
                    {
                        // Element names are compared case-insensitively, but the InnerText
                        // comparison against frmName below is exact and case-sensitive.
                        if (nodes[x].Name.ToLower() == "form")
                        {
                            XmlNodeList ns = nodes[x].ChildNodes;
                            // A form entry needs at least two children to match. The second child
                            // is returned by position, whatever its element name is.
                            if (ns != null && ns.Count > 1)
                            {
                                if (ns[0].Name.ToLower() == "name" && ns[0].InnerText == frmName)
                                {
                                    return ns[1];
                                }
                            }
                        }
                    }
                }
                // The new entry goes at the end of root. Repeated calls for the same name then
                // find it in the scan above instead of creating a duplicate.
                XmlNode node = doc.CreateNode(XmlNodeType.Element, "Form", "");
                root.AppendChild(node);
                XmlNode name = doc.CreateNode(XmlNodeType.Element, "Name", "");
                name.InnerXml = frmName;
                node.AppendChild(name);
                name = doc.CreateNode(XmlNodeType.Element, "Controls", "");
                node.AppendChild(name);
                return name;
            }
            else
                return null;
        }

        /// <summary>
        /// Updates or adds one entry under node. An existing child counts as a match when it has
        /// exactly two attributes and its first attribute's value equals nodeName, ignoring case.
        /// In that case the second attribute's value is overwritten and the search stops at the
        /// first match. Otherwise a new &lt;Control name="..." text="..."/&gt; element is appended.
        /// For example, with &lt;Control name="btnOk" text="OK"/&gt; present, the call ("BTNOK",
        /// "Confirm") changes that text to Confirm and appends nothing.
        /// </summary>
        private static void SetControlNodeValue(string nodeName, string nodeValue, XmlNode node)
        {
            if (node != null)
            {
                XmlNodeList ns = node.ChildNodes;
                bool isFind = false;
                if (ns != null && ns.Count != 0)
                {
                    for (int x = 0; x < ns.Count; x++)
                    {
                        // The Attributes null check skips text and comment children. Attributes
                        // are matched by position rather than by name, so any two-attribute
                        // element with the right first value is treated as an entry. nodeName must
                        // not be null once such a candidate exists, because ToLower is called on
                        // it.
                        if (ns[x].Attributes != null && ns[x].Attributes.Count == 2 && ns[x].Attributes[0].Value.ToLower() == nodeName.ToLower())
                        {
                            ns[x].Attributes[1].Value = nodeValue;
                            isFind = true;
                            break;
                        }
                    }
                }
                // The new element uses the lower-case attribute names name and text, in that
                // order, so it matches the positional test above on later calls.
                if (!isFind)
                {
                    XmlNode n1 = doc.CreateNode(XmlNodeType.Element, "Control", "");
                    XmlAttribute att = doc.CreateAttribute("name");
                    att.Value = nodeName;
                    n1.Attributes.Append(att);
                    att = doc.CreateAttribute("text");
                    att.Value = nodeValue;
                    n1.Attributes.Append(att);
                    node.AppendChild(n1);
                }
            }
        }


        /// <summary>
        /// control is dynamic, so Name and Text are bound at run time. Any object passed here must
        /// expose both members, or the call fails with a binder exception. A null control writes
        /// nothing.
        /// </summary>
        public static void OutControlNameText(dynamic control, XmlNode node)
        {
            if (control != null)
            {
                SetControlNodeValue(control.Name, control.Text, node);
            }
        }

        /// <summary>
        /// Works like OutControlNameText but reads HeaderText, for grid column types that have no
        /// caption in Text. A null control writes nothing.
        /// </summary>
        public static void OutControlNameHeaderHext(dynamic control, XmlNode node)
        {
            if (control != null)
            {
                SetControlNodeValue(control.Name, control.HeaderText, node);
            }
        }
    }
}
