/*
 * Localizes a form by reflecting over the fields of the passed object and, for each field whose
 * declared type exactly matches one of the known WinForms, custom, DevComponents or DevExpress
 * types, replacing its text or caption from the language table and often applying a shared font
 * from GlobalVaribles. In the lookups done here, keys are the control's Name lowercased, or that
 * name plus a property suffix for wizard pages, and a missing, null or empty entry leaves the
 * current text. Many types are handed to other LanguageHelper methods such as SetControlTextByName
 * and SetControlCaptionByName, which receive the same table. Fields must already hold their
 * controls, since unassigned fields only produce no change or a caught exception. Each field is
 * processed inside its own try block, so a failure is traced and the loop goes on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using UserControls;
using DevExpress.XtraEditors;
using DevComponents.AdvTree;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System.Drawing;
using DevComponents.DotNetBar;
using DevExpress.XtraNavBar;
using DevExpress.XtraWizard;
using DevComponents.DotNetBar.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using LorriNo;

namespace Utils
{
    public static partial class LanguageHelper
    {
        /// <summary>
        /// 对窗体动态做多语言转换
        /// </summary>
        /// <param name="form"></param>
        public static void FillProps(object form, Hashtable langtable)
        {
            // GetFields with Public, NonPublic and Instance returns the fields of the runtime type
            // of form, including its private ones, but not private fields declared on base
            // classes, so controls kept only in a base form's private fields are not reached here.
            // Controls never stored in a field are not visited either.
            FieldInfo[] infos = form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);//得到这个类的所有字段

            // Each iteration handles one field on its own; no branch relies on another field
            // having been processed first.
            for (int i = 0; i < infos.Length; i++)
            {
                // The try covers a single field, so a failure on one control, such as a cast error
                // or a null reference from a field not yet assigned, is written to Trace by the
                // catch below and the loop moves on to the next field.
                try
                {
                    Application.DoEvents();//防止窗体过大，响应过慢
                    // Every comparison in both chains tests the declared field type for exact
                    // equality, not assignability: a field declared as a subclass, a base class or
                    // an interface of a listed type matches no branch and is left untouched.
                    // Supporting a new control therefore means adding its exact type.
                    if (typeof(System.Windows.Forms.Label) == infos[i].FieldType)
                    {
                        // Label, Button and the DataGridView column types go to methods that
                        // receive the FieldInfo together with the form, so those methods read the
                        // field value themselves instead of being handed the control.
                        SetLable(infos[i], form, langtable);
                    }
                    else if (typeof(System.Windows.Forms.Button) == infos[i].FieldType)
                    {
                        SetBotton(infos[i], form, langtable);
                    }
                    else if (typeof(System.Windows.Forms.DataGridViewTextBoxColumn) == infos[i].FieldType)
                    {
                        SetDataGridViewTextBoxColumn(infos[i], form, langtable);
                    }
                    else if (typeof(System.Windows.Forms.DataGridViewCheckBoxColumn) == infos[i].FieldType)
                    {
                        SetDataGridViewCheckBoxColumn(infos[i], form, langtable);
                    }
                    else if (typeof(System.Windows.Forms.CheckBox) == infos[i].FieldType)
                    {
                        // This branch and most of the inline ones below cast the field value
                        // without a null check; if the field is unassigned, any member access on
                        // it throws and the per-field catch absorbs it.
                        System.Windows.Forms.CheckBox CheckBox = (System.Windows.Forms.CheckBox)infos[i].GetValue(form);
                        SetControlTextByName(CheckBox, langtable);

                        // In this first chain only the CheckBox branch applies a customized font,
                        // and only when UseCustomizedFont is true; the other translated WinForms
                        // controls keep their designer fonts.
                        if (GlobalVaribles.UseCustomizedFont == true)//设置	自定义的统一字体
                            CheckBox.Font = GlobalVaribles.CheckBoxFont;
                    }
                    else if (typeof(System.Windows.Forms.RadioButton) == infos[i].FieldType)
                    {
                        System.Windows.Forms.RadioButton RadioButton = (System.Windows.Forms.RadioButton)infos[i].GetValue(form);
                        SetControlTextByName(RadioButton, langtable);
                    }
                    else if (typeof(System.Windows.Forms.ColumnHeader) == infos[i].FieldType)
                    {
                        System.Windows.Forms.ColumnHeader ColumnHeader = (System.Windows.Forms.ColumnHeader)infos[i].GetValue(form);
                        SetControlTextByName(ColumnHeader, langtable);
                    }
                    else if (typeof(System.Windows.Forms.LinkLabel) == infos[i].FieldType)
                    {
                        System.Windows.Forms.LinkLabel LinkLabel = (System.Windows.Forms.LinkLabel)infos[i].GetValue(form);
                        SetControlTextByName(LinkLabel, langtable);
                    }
                    else if (typeof(System.Windows.Forms.DataGridViewComboBoxColumn) == infos[i].FieldType)
                    {
                        SetDataGridViewComboBoxColumn(infos[i], form, langtable);
                    }
                    else if (typeof(System.Windows.Forms.TextBox) == infos[i].FieldType)
                    {
                        LocalizeWinFormTextBox(infos[i], form, langtable);
                    }
                    else if (typeof(System.Windows.Forms.ComboBox) == infos[i].FieldType)
                    {
                        // ComboBox text is not translated. The branch only switches the box to
                        // DropDownList, which stops free typing so only listed items can be
                        // chosen, and applies the global default font. The null check makes an
                        // unassigned field a no-op rather than an exception.
                        System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)infos[i].GetValue(form);
                        if (comboBox != null)
                        {
                            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                            comboBox.Font = GlobalVaribles.DefaultFont;
                        }
                    }
                    else if (typeof(System.Windows.Forms.ToolStripStatusLabel) == infos[i].FieldType)
                    {
                        ToolStripStatusLabel ToolStripStatusLabel = (ToolStripStatusLabel)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripStatusLabel, langtable);
                    }
                    else if (typeof(System.Windows.Forms.ToolStripLabel) == infos[i].FieldType)
                    {
                        ToolStripLabel ToolStripLabel = (ToolStripLabel)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripLabel, langtable);
                    }
                    else if (typeof(System.Windows.Forms.ToolStripDropDownButton) == infos[i].FieldType)
                    {
                        ToolStripDropDownButton ToolStripDropDownButton = (ToolStripDropDownButton)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripDropDownButton, langtable);
                        // The drop-down collection is walked only when it has items. Only its
                        // direct children are translated; items nested inside sub-menus are not
                        // visited.
                        if (ToolStripDropDownButton.HasDropDownItems)
                        {
                            for (int j = 0; j < ToolStripDropDownButton.DropDownItems.Count; j++)
                            {
                                // The item is typed dynamic, so Name and Text are bound at run
                                // time on whatever ToolStripItem subclass is stored; a runtime
                                // binding failure would land in the catch below.
                                dynamic toolItem = ToolStripDropDownButton.DropDownItems[j];
                                // The key is the item name lowercased, so an item named
                                // saveMenuItem is looked up as savemenuitem. A default Hashtable
                                // compares keys case-sensitively, so the table must hold
                                // lower-case keys. Items with a blank name are skipped.
                                if (toolItem != null && !string.IsNullOrWhiteSpace(toolItem.Name) && langtable.ContainsKey(toolItem.Name.ToLower()))
                                {
                                    string sText = (string)langtable[toolItem.Name.ToLower()];
                                    // An entry that exists but is null or empty keeps the designer
                                    // text instead of blanking the item.
                                    if (!string.IsNullOrEmpty(sText))
                                    {
                                        toolItem.Text = sText;
                                    }
                                }
                            }
                        }
                    }
                    else if (typeof(System.Windows.Forms.ToolStripButton) == infos[i].FieldType)
                    {
                        ToolStripButton ToolStripButton = (ToolStripButton)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripButton, langtable);
                    }
                    else if (typeof(System.Windows.Forms.ToolStripMenuItem) == infos[i].FieldType)
                    {
                        ToolStripMenuItem ToolStripMenuItem = (ToolStripMenuItem)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripMenuItem, langtable);
                    }
                    else if (typeof(System.Windows.Forms.ToolStripItem) == infos[i].FieldType)
                    {
                        // Reached only for fields declared with the ToolStripItem base type
                        // itself, because a field declared as ToolStripButton or ToolStripMenuItem
                        // matches its own branch above.
                        ToolStripItem ToolStripItem = (ToolStripItem)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripItem, langtable);
                    }
                    else if (typeof(System.Windows.Forms.GroupBox) == infos[i].FieldType)
                    {
                        System.Windows.Forms.GroupBox GroupBox = (System.Windows.Forms.GroupBox)infos[i].GetValue(form);
                        SetControlTextByName(GroupBox, langtable);
                    }
                    else if (typeof(System.Windows.Forms.TabPage) == infos[i].FieldType)
                    {
                        System.Windows.Forms.TabPage TabPage = (System.Windows.Forms.TabPage)infos[i].GetValue(form);
                        SetControlTextByName(TabPage, langtable);
                    }
                    else if (typeof(System.Windows.Forms.TreeView) == infos[i].FieldType)
                    {
                        SetTreeView(infos[i], form, langtable);
                    }

                    // A second, separate if chain starts here instead of continuing the else-if
                    // chain above, so every field is tested against both lists. Every test is an
                    // exact type match and no type appears in both lists, so at most one branch
                    // runs per field.
                    if (typeof(UserControls.LabelX) == infos[i].FieldType)
                    {
                        UserControls.LabelX LabelX = (UserControls.LabelX)infos[i].GetValue(form);
                        SetControlTextByName(LabelX, langtable);
                        if (GlobalVaribles.UseCustomizedFont == true)//设置	自定义的统一字体
                        {
                            LabelX.Font = GlobalVaribles.LabelFont;

                            // When the label does not size itself, the new font could clip its
                            // text, so the height is recomputed by measuring the already
                            // translated text with the new font while the width is kept. Example:
                            // a 120x18 label whose text measures 21.6 pixels tall becomes 120x21,
                            // because the cast to int truncates.
                            if (LabelX.AutoSize == false)//如果标签不是自动大小
                                LabelX.Size = new Size(LabelX.Size.Width, (int)LabelX.CreateGraphics().MeasureString(LabelX.Text, LabelX.Font).Height);
                        }
                    }
                    else if (typeof(UserControls.ButtonX) == infos[i].FieldType)
                    {
                        UserControls.ButtonX ButtonX = (UserControls.ButtonX)infos[i].GetValue(form);
                        SetControlTextByName(ButtonX, langtable);
                        if (GlobalVaribles.UseCustomizedFont == true)//设置	自定义的统一字体
                        {
                            ButtonX.Font = GlobalVaribles.ButtonFont;
                        }
                    }
                    else if (typeof(UserControls.Theme_ZKGreen.ButtonZKGreen) == infos[i].FieldType)
                    {
                        UserControls.Theme_ZKGreen.ButtonZKGreen ButtonZKGreen = (UserControls.Theme_ZKGreen.ButtonZKGreen)infos[i].GetValue(form);
                        SetControlTextByName(ButtonZKGreen, langtable);
                        // The border size is cleared for every ZKGreen button whatever
                        // UseCustomizedFont says; only the font swap depends on that flag.
                        ButtonZKGreen.FlatAppearance.BorderSize = 0;
                        if (GlobalVaribles.UseCustomizedFont == true)//设置	自定义的统一字体
                        {
                            ButtonZKGreen.Font = GlobalVaribles.ButtonFont;
                        }
                    }
                    else if (typeof(UserControls.Theme_Green.ButtonX1) == infos[i].FieldType)
                    {
                        UserControls.Theme_Green.ButtonX1 ButtonX1 = (UserControls.Theme_Green.ButtonX1)infos[i].GetValue(form);
                        SetControlTextByName(ButtonX1, langtable);
                    }
                    else if (typeof(UserControls.Theme_Green.ButtonX2) == infos[i].FieldType)
                    {
                        UserControls.Theme_Green.ButtonX2 ButtonX2 = (UserControls.Theme_Green.ButtonX2)infos[i].GetValue(form);
                        SetControlTextByName(ButtonX2, langtable);
                    }
                    else if (typeof(UserControls.ToolStripItemX) == infos[i].FieldType)
                    {
                        UserControls.ToolStripItemX ToolStripItemX = (UserControls.ToolStripItemX)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripItemX, langtable);
                    }
                    else if (typeof(UserControls.ToolStripMenuItemX) == infos[i].FieldType)
                    {
                        UserControls.ToolStripMenuItemX ToolStripMenuItemX = (UserControls.ToolStripMenuItemX)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripMenuItemX, langtable);
                    }
                    else if (typeof(UserControls.ToolStripButtonX) == infos[i].FieldType)
                    {
                        UserControls.ToolStripButtonX ToolStripButtonX = (UserControls.ToolStripButtonX)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripButtonX, langtable);
                    }
                    else if (typeof(UserControls.ToolStripDropDownButtonX) == infos[i].FieldType)
                    {
                        UserControls.ToolStripDropDownButtonX ToolStripDropDownButtonX = (UserControls.ToolStripDropDownButtonX)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripDropDownButtonX, langtable);
                    }
                    else if (typeof(UserControls.CheckBoxX) == infos[i].FieldType)
                    {
                        UserControls.CheckBoxX CheckBoxX = (UserControls.CheckBoxX)infos[i].GetValue(form);
                        SetControlTextByName(CheckBoxX, langtable);

                    }
                    else if (typeof(UserControls.RadioButtonX) == infos[i].FieldType)
                    {
                        UserControls.RadioButtonX RadioButtonX = (UserControls.RadioButtonX)infos[i].GetValue(form);
                        SetControlTextByName(RadioButtonX, langtable);
                    }
                    else if (typeof(UserControls.LinkLabelX) == infos[i].FieldType)
                    {
                        UserControls.LinkLabelX LinkLabelX = (UserControls.LinkLabelX)infos[i].GetValue(form);
                        SetControlTextByName(LinkLabelX, langtable);
                    }
                    else if (typeof(UserControls.ToolStripStatusLabelX) == infos[i].FieldType)
                    {
                        UserControls.ToolStripStatusLabelX ToolStripStatusLabelX = (UserControls.ToolStripStatusLabelX)infos[i].GetValue(form);
                        SetControlTextByName(ToolStripStatusLabelX, langtable);
                    }
                    else if (typeof(UserControls.ComboBoxX) == infos[i].FieldType)
                    {

                    }
                    else if (typeof(UserControls.TextBoxX) == infos[i].FieldType)
                    {
                        UserControls.TextBoxX TextBoxX = (UserControls.TextBoxX)infos[i].GetValue(form);
                        SetControlTextByName(TextBoxX, langtable);
                    }
                    else if (typeof(UserControls.DateTimePickerX2) == infos[i].FieldType)
                    {
                        UserControls.DateTimePickerX2 DateTimePickerX2 = (UserControls.DateTimePickerX2)infos[i].GetValue(form);
                        // The date picker gets no text lookup; only its CalendarMode is copied
                        // from the global setting.
                        DateTimePickerX2.CalendarMode = GlobalVaribles.CalendarMode;
                    }
                    else if (typeof(UserControls.ColumnHeaderX) == infos[i].FieldType)
                    {
                        UserControls.ColumnHeaderX ColumnHeaderX = (UserControls.ColumnHeaderX)infos[i].GetValue(form);
                        SetControlTextByName(ColumnHeaderX, langtable);
                    }

                    else if (typeof(UserControls.GroupBoxX) == infos[i].FieldType)
                    {
                        UserControls.GroupBoxX GroupBoxX = (UserControls.GroupBoxX)infos[i].GetValue(form);
                        SetControlTextByName(GroupBoxX, langtable);
                    }
                    else if (typeof(UserControls.TabPageX) == infos[i].FieldType)
                    {
                        UserControls.TabPageX TabPageX = (UserControls.TabPageX)infos[i].GetValue(form);
                        SetControlTextByName(TabPageX, langtable);
                    }
                    else if (typeof(UserControls.TreeViewX) == infos[i].FieldType)
                    {
                        UserControls.TreeViewX TreeViewX = (UserControls.TreeViewX)infos[i].GetValue(form);
                        SetControlTextByName(TreeViewX, langtable);
                    }

                    else if (typeof(LorriNo.ControlBoxItem) == infos[i].FieldType)
                    {
                        LorriNo.ControlBoxItem ControlBoxItem = (LorriNo.ControlBoxItem)infos[i].GetValue(form);
                        // ControlBoxItem goes through SetControlCaptionByName rather than the Text
                        // variant, as do the DevExpress bar items further down.
                        SetControlCaptionByName(ControlBoxItem, langtable);
                    }
                    else if (typeof(DevComponents.DotNetBar.ButtonX) == infos[i].FieldType)
                    {
                        DevComponents.DotNetBar.ButtonX ButtonX = (DevComponents.DotNetBar.ButtonX)infos[i].GetValue(form);
                        SetControlTextByName(ButtonX, langtable);
                        // DevComponents buttons always receive the default font, without the
                        // UseCustomizedFont check, and are passed to
                        // DevexpressHelper.SetButtonXImage only after their text has been set.
                        ButtonX.Font = GlobalVaribles.DefaultFont;
                        DevexpressHelper.SetButtonXImage(ButtonX);
                    }
                    else if (typeof(DevComponents.DotNetBar.LabelX) == infos[i].FieldType)
                    {
                        DevComponents.DotNetBar.LabelX LabelX = (DevComponents.DotNetBar.LabelX)infos[i].GetValue(form);
                        SetControlTextByName(LabelX, langtable);
                        LabelX.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevComponents.AdvTree.Node) == infos[i].FieldType)
                    {
                        DevComponents.AdvTree.Node Node = (DevComponents.AdvTree.Node)infos[i].GetValue(form);
                        SetControlTextByName(Node, langtable);
                        // The font is set on the node's owning tree control, so every node field
                        // of the same tree sets the font of that one control again.
                        Node.TreeControl.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevExpress.XtraGrid.Columns.GridColumn) == infos[i].FieldType)
                    {
                        // DevExpress grid columns, bands, banded columns and grid views are each
                        // handed to a method that takes the FieldInfo and the form.
                        SetDevXtraGridGridColumn(infos[i], form, langtable);
                    }
                    else if (typeof(DevComponents.DotNetBar.Controls.CheckBoxX) == infos[i].FieldType)
                    {
                        DevComponents.DotNetBar.Controls.CheckBoxX CheckBoxX = (DevComponents.DotNetBar.Controls.CheckBoxX)infos[i].GetValue(form);
                        SetControlTextByName(CheckBoxX, langtable);
                        CheckBoxX.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevComponents.DotNetBar.TabItem) == infos[i].FieldType)
                    {
                        DevComponents.DotNetBar.TabItem TabItem = (DevComponents.DotNetBar.TabItem)infos[i].GetValue(form);
                        SetControlTextByName(TabItem, langtable);
                        // As with nodes, the font goes to the tab item's parent control, which is
                        // shared by all of its tabs.
                        TabItem.Parent.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevExpress.XtraGrid.Views.BandedGrid.GridBand) == infos[i].FieldType)
                    {
                        SetDevXtraViewsBandedGridGridBand(infos[i], form, langtable);
                    }
                    else if (typeof(DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn) == infos[i].FieldType)
                    {
                        SetDevXtraViewsBandedGridBandedGridColumn(infos[i], form, langtable);
                    }
                    else if (typeof(DevExpress.XtraEditors.DateEdit) == infos[i].FieldType)
                    {
                        localizeXtraDateEdit(infos[i], form, langtable);
                    }
                    else if (typeof(DevExpress.XtraNavBar.NavBarGroup) == infos[i].FieldType)
                    {
                        localizeXtraNavBarGroup(infos[i], form, langtable);
                    }
                    else if (typeof(DevExpress.XtraNavBar.NavBarItem) == infos[i].FieldType)
                    {
                        localizeXtraNavBarItem(infos[i], form, langtable);
                    }
                    else if (typeof(DevExpress.XtraBars.BarSubItem) == infos[i].FieldType)
                    {
                        BarSubItem BarSubItem = (BarSubItem)infos[i].GetValue(form);
                        SetControlCaptionByName(BarSubItem, langtable);
                        // DevExpress bar items take their font through the Appearance object
                        // rather than a Font property, and their translation goes through the
                        // Caption variant of the helper.
                        BarSubItem.Appearance.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevExpress.XtraBars.BarButtonItem) == infos[i].FieldType)
                    {
                        BarButtonItem BarButtonItem = (BarButtonItem)infos[i].GetValue(form);
                        SetControlCaptionByName(BarButtonItem, langtable);
                        BarButtonItem.Appearance.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevExpress.XtraBars.BarToggleSwitchItem) == infos[i].FieldType)
                    {
                        BarToggleSwitchItem BarToggleSwitchItem = (BarToggleSwitchItem)infos[i].GetValue(form);
                        SetControlCaptionByName(BarToggleSwitchItem, langtable);
                        BarToggleSwitchItem.Appearance.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevComponents.DotNetBar.Controls.GroupPanel) == infos[i].FieldType)
                    {
                        DevComponents.DotNetBar.Controls.GroupPanel GroupPanel = (DevComponents.DotNetBar.Controls.GroupPanel)infos[i].GetValue(form);
                        SetControlTextByName(GroupPanel, langtable);
                        GroupPanel.Font = GlobalVaribles.DefaultFont;

                    }
                    else if (typeof(DevComponents.DotNetBar.PanelEx) == infos[i].FieldType)
                    {
                        DevComponents.DotNetBar.PanelEx PanelEx = (DevComponents.DotNetBar.PanelEx)infos[i].GetValue(form);
                        SetControlTextByName(PanelEx, langtable);
                        PanelEx.Font = GlobalVaribles.DefaultFont;
                    }
                    else if (typeof(DevExpress.XtraGrid.Views.Grid.GridView) == infos[i].FieldType)
                    {
                        SetDevXtraGridGridView(infos[i], form, langtable);
                    }
                    else if (typeof(DevExpress.XtraTab.XtraTabControl) == infos[i].FieldType)
                    {
                        // Both tab control types are handed to methods that take the FieldInfo and
                        // the form, like the grid types above.
                        LocalizeXtraTabControl(infos[i], form, langtable);
                    }
                    else if (typeof(DevComponents.DotNetBar.TabControl) == infos[i].FieldType)
                    {
                        LocalizeDotNetBarTabControl(infos[i], form, langtable);
                    } 
                    else if (typeof(DevExpress.XtraNavBar.NavBarControl) == infos[i].FieldType)
                    {
                        NavBarControl NavBarControl = (NavBarControl)infos[i].GetValue(form);
                        // The nav bar control's own Items and Groups collections are translated
                        // here, in addition to the NavBarItem and NavBarGroup field branches
                        // above, so an element that is also declared as a field can be processed
                        // by both paths.
                        foreach (NavBarItem navBarItem in NavBarControl.Items)
                        {
                            if (langtable == null || navBarItem == null)
                                return;
                            // The Hashtable indexer yields null for a missing key, so no
                            // ContainsKey check is needed; the null-or-empty test below then
                            // leaves the caption as it was. The font is applied to every item
                            // whether or not a translation was found.
                            string strVal = (string)langtable[navBarItem.Name.ToLower()];

                            if (strVal != null && "" != strVal)
                                navBarItem.Caption = strVal;
                            navBarItem.Appearance.Font = GlobalVaribles.DefaultFont;
                        }
                        // Groups follow the same rules as items: lowercased name as key, caption
                        // replaced only by a non-empty value, font always applied.
                        foreach (NavBarGroup navBarGroup in NavBarControl.Groups)
                        {
                            if (langtable == null || navBarGroup == null)
                                return;
                            string strVal = (string)langtable[navBarGroup.Name.ToLower()];

                            if (strVal != null && "" != strVal)
                                navBarGroup.Caption = strVal;
                            navBarGroup.Appearance.Font = GlobalVaribles.DefaultFont;
                        }
                    }
                    else if (typeof(DevComponents.DotNetBar.Controls.DataGridViewX) == infos[i].FieldType)
                    {
                        // DataGridViewX is handed to a method that takes the FieldInfo and the
                        // form, so its columns are handled there.
                        LocalizeDataGridViewX(infos[i], form, langtable);
                    }
                    else if (typeof(DevComponents.DotNetBar.Controls.ListViewEx) == infos[i].FieldType)
                    {
                        ListViewEx lvex = infos[i].GetValue(form) as ListViewEx;
                        if (form == null || langtable == null || lvex == null)
                            return;

                        // The list view's font is set first; after that only the column headers
                        // are translated, each looked up by its lowercased Name, and the list
                        // items keep their text.
                        lvex.Font = GlobalVaribles.DefaultFont;

                        foreach (System.Windows.Forms.ColumnHeader ch in lvex.Columns)
                        {
                            if (langtable.ContainsKey(ch.Name.ToLower()))
                            {
                                string value = (string)langtable[ch.Name.ToLower()];
                                if (!string.IsNullOrEmpty(value))
                                    ch.Text = value;
                            }
                        }
                    }
                    else if (typeof(DevExpress.XtraWizard.WizardControl) == infos[i].FieldType)
                    {
                        WizardControl wc = infos[i].GetValue(form) as WizardControl;
                        if (wc == null)
                            return;

                        // Both the inner pages and the exterior pages of the wizard get the
                        // default font for their body text.
                        wc.Appearance.Page.Font = GlobalVaribles.DefaultFont;
                        wc.Appearance.ExteriorPage.Font = GlobalVaribles.DefaultFont;
                        // The title font copies every attribute of the default font and ORs in
                        // Bold, so existing styles survive: a Regular 9pt default yields Bold 9pt,
                        // and an Italic one yields Bold Italic. One Font object is created per
                        // wizard field and shared by both title appearances.
                        Font defaultBoldFont = new Font(GlobalVaribles.DefaultFont.FontFamily,
                            GlobalVaribles.DefaultFont.Size,
                            GlobalVaribles.DefaultFont.Style | FontStyle.Bold,
                            GlobalVaribles.DefaultFont.Unit,
                            GlobalVaribles.DefaultFont.GdiCharSet,
                            GlobalVaribles.DefaultFont.GdiVerticalFont);

                        wc.Appearance.PageTitle.Font = defaultBoldFont;
                        wc.Appearance.ExteriorPageTitle.Font = defaultBoldFont;

                        // The wizard's button texts come from fixed keys, not from the control
                        // name, lowercased to match the table, such as wizardfinishtext. Each of
                        // the four lookups is independent and replaces its text only when the
                        // entry exists and is non-empty.
                        if (langtable.ContainsKey("WizardFinishText".ToLower()))
                        {
                            string value = (string)langtable["WizardFinishText".ToLower()];
                            if (!string.IsNullOrEmpty(value))
                                wc.FinishText = value;
                        }

                        if (langtable.ContainsKey("WizardCancelText".ToLower()))
                        {
                            string value = (string)langtable["WizardCancelText".ToLower()];
                            if (!string.IsNullOrEmpty(value))
                                wc.CancelText = value;
                        }

                        if (langtable.ContainsKey("WizardNextText".ToLower()))
                        {
                            string value = (string)langtable["WizardNextText".ToLower()];
                            if (!string.IsNullOrEmpty(value))
                                wc.NextText = value;
                        }

                        if (langtable.ContainsKey("WizardPreviousText".ToLower()))
                        {
                            string value = (string)langtable["WizardPreviousText".ToLower()];
                            if (!string.IsNullOrEmpty(value))
                                wc.PreviousText = value;
                        }
                    }
                    else if (typeof(DevExpress.XtraWizard.WizardPage) == infos[i].FieldType)
                    {
                        // The as cast yields null instead of throwing on a mismatch, and the null
                        // check then skips an unassigned page field entirely.
                        WizardPage wizardPage = infos[i].GetValue(form) as WizardPage;
                        if (wizardPage != null)
                        {
                            // Page entries are keyed by the page name plus a property suffix,
                            // lowercased: a page named wizardPage1 reads wizardpage1text for its
                            // title and wizardpage1descriptiontext for its description. Either key
                            // can be absent without affecting the other.
                            string realPropName = string.Format("{0}{1}", wizardPage.Name, "Text").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    wizardPage.Text = value;
                            }
                            realPropName = string.Format("{0}{1}", wizardPage.Name, "DescriptionText").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    wizardPage.DescriptionText = value;
                            }
                        }
                    }
                    else if (typeof(DevExpress.XtraWizard.WelcomeWizardPage) == infos[i].FieldType)
                    {
                        // Welcome pages use the same name-plus-suffix scheme with three suffixes,
                        // Text, ProceedText and IntroductionText, each checked and applied on its
                        // own.
                        WelcomeWizardPage wwp = infos[i].GetValue(form) as WelcomeWizardPage;
                        if (wwp != null)
                        {
                            string realPropName = string.Format("{0}{1}", wwp.Name, "Text").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    wwp.Text = value;
                            }
                            realPropName = string.Format("{0}{1}", wwp.Name, "ProceedText").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    wwp.ProceedText = value;
                            }
                            realPropName = string.Format("{0}{1}", wwp.Name, "IntroductionText").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    wwp.IntroductionText = value;
                            }
                        }
                    }
                    else if (typeof(DevExpress.XtraWizard.CompletionWizardPage) == infos[i].FieldType)
                    {
                        // Completion pages use the scheme with Text, ProceedText and FinishText.
                        // Their FinishText key includes the page name, so it is separate from the
                        // fixed wizardfinishtext key used for the wizard control itself.
                        CompletionWizardPage cwp = infos[i].GetValue(form) as CompletionWizardPage;
                        if (cwp != null)
                        {
                            string realPropName = string.Format("{0}{1}", cwp.Name, "Text").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    cwp.Text = value;
                            }
                            realPropName = string.Format("{0}{1}", cwp.Name, "ProceedText").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    cwp.ProceedText = value;
                            }
                            realPropName = string.Format("{0}{1}", cwp.Name, "FinishText").ToLower();
                            if (langtable.ContainsKey(realPropName))
                            {
                                string value = (string)langtable[realPropName];
                                if (!string.IsNullOrEmpty(value))
                                    cwp.FinishText = value;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only written to Trace as its full text; nothing is rethrown
                    // or shown. A control whose localization failed keeps whatever state it
                    // reached before the exception, for example translated text but no new font.
                    Trace.WriteLine(ex.ToString());
                }
            }
        }
    }
}
