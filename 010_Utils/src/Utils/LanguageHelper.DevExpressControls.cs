/*
 * Applies translated captions and a shared font to DevExpress and DotNetBar controls. Most helpers
 * take a reflected FieldInfo and the form that owns it, read the control out of that field, set
 * GlobalVaribles.DefaultFont on it, and, where the control has a caption, look up its lower-cased
 * Name in the language Hashtable and copy a non-empty entry across. Table keys must therefore be
 * stored in lower case. SetDevXtraGridGridView also makes a grid read-only with single-row
 * selection and a skin, and hooks CustomDrawRowIndicator so row headers show 1-based row numbers.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Data;
using DevComponents.DotNetBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevComponents.DotNetBar.Controls;

namespace Utils
{
    public static partial class LanguageHelper
    {
        /// <summary>
        /// set the control captioon by controlname
        /// </summary>
        private static void SetControlCaptionByName(dynamic control, Hashtable langtable)
        {
            // Because control is dynamic, Name and Caption are bound at run time, so an object
            // without those members throws a binder exception instead of failing to compile. A
            // control named "btnSave" is looked up as "btnsave".
            if (control != null && !string.IsNullOrWhiteSpace(control.Name) && langtable.ContainsKey(control.Name.ToLower()))
            {
                // The cast assumes table values are strings; any other value type throws
                // InvalidCastException.
                string textValue = (string)langtable[control.Name.ToLower()];

                // A null or empty entry keeps the existing caption, so a blank translation never
                // erases the design-time text.
                if (!string.IsNullOrEmpty(textValue))
                {
                    control.Caption = textValue;
                }
            }
        }

        /// <summary>
        /// query grid view row indicator number
        /// </summary>
        public static void CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Senders that are not GridView are ignored, so only grid views get row numbers.
            if (gridView == null) return;

            // Only non-negative handles, which are data rows, are numbered; rows with negative
            // handles keep their default indicator text.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Handles are zero-based, so handle 0 shows "1" and handle 41 shows "42".
                e.Info.DisplayText = (e.RowHandle + 1).ToString();

                //自动适应宽度
                if (e.RowHandle + 1 >= 1000 && e.RowHandle + 1 < 10000)
                    gridView.IndicatorWidth = 50;
                else if (e.RowHandle + 1 >= 10000)
                    gridView.IndicatorWidth = 60;
            }
        }

        private static void SetDevXtraGridGridColumn(FieldInfo field, dynamic form, Hashtable langtable)
        {
            // A direct cast is used, so a field holding another type throws, while a null field
            // value is simply skipped.
            GridColumn gridColumn = (GridColumn)field.GetValue(form);
            if (gridColumn != null)
            {
                // Both fonts are set even when no translation exists for the column.
                gridColumn.AppearanceHeader.Font = GlobalVaribles.DefaultFont;
                gridColumn.AppearanceCell.Font = GlobalVaribles.DefaultFont;

                if (langtable.ContainsKey(gridColumn.Name.ToLower()))
                {
                    string textValue = (string)langtable[gridColumn.Name.ToLower()];
                    if (!string.IsNullOrEmpty(textValue))
                    {
                        gridColumn.Caption = textValue;
                    }
                }
            }
        }

        private static void SetDevXtraGridGridView(FieldInfo field, dynamic form, Hashtable langtable)
        {
            GridView gridView = (GridView)field.GetValue(form);
            if (gridView != null)
            {
                gridView.GridControl.Font = GlobalVaribles.DefaultFont;
                gridView.OptionsView.ShowGroupPanel = false; //default of load not showing this view
                // Sets the starting indicator width; CustomDrawRowIndicator widens it once four-
                // or five-digit row numbers are drawn.
                gridView.IndicatorWidth = 35;

                if (string.IsNullOrEmpty(gridView.GroupPanelText))
                {
                    gridView.GroupPanelText = "Drag a column header here to group by that column";
                }
                // Every branch below assigns GroupPanelText: it gets the translation when the
                // entry is non-empty, and the English default when the entry is empty or missing.
                if (langtable.ContainsKey(gridView.Name.ToLower()))
                {
                    string textValue = (string)langtable[gridView.Name.ToLower()];
                    if (!string.IsNullOrEmpty(textValue))
                    {
                        gridView.GroupPanelText = textValue;
                    }
                    else
                    {
                        gridView.GroupPanelText = "Drag a column header here to group by that column";
                    }
                }
                else
                {
                    gridView.GroupPanelText = "Drag a column header here to group by that column";
                }
                gridView.PaintStyleName = "Skin";
                gridView.GridControl.LookAndFeel.SkinName = "DevExpress Style";
                gridView.GridControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
                gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;

                // Together with the add and delete flags, this makes the grid view-only. Selection
                // is limited to one whole row at a time.
                gridView.OptionsBehavior.Editable = false;
                gridView.OptionsSelection.MultiSelect = false;
                gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                // Hooks the row-numbering handler defined above for this view.
                gridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(CustomDrawRowIndicator);

                // The first row is selected only when the view has rows, so an empty grid gets no
                // selection call.
                if (gridView.RowCount > 0)
                {
                    gridView.SelectRow(0);//Default select first row
                }
                gridView.RefreshData();
            }
        }

        private static void SetDevXtraViewsBandedGridGridBand(FieldInfo field, dynamic form, Hashtable langtable)
        {
            DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandObj = (DevExpress.XtraGrid.Views.BandedGrid.GridBand)field.GetValue(form);
            // Unlike GridColumn, a band receives the default font only when a non-empty
            // translation is found.
            if (gridBandObj == null) return;
            if (langtable.ContainsKey(gridBandObj.Name.ToLower()))
            {
                var textVal = (string)langtable[gridBandObj.Name.ToLower()];
                if (!string.IsNullOrEmpty(textVal))
                {
                    gridBandObj.AppearanceHeader.Font = GlobalVaribles.DefaultFont;
                    gridBandObj.Caption = textVal;
                }
            }
        }

        private static void SetDevXtraViewsBandedGridBandedGridColumn(FieldInfo field, dynamic form, Hashtable langtable)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnObj = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn)field.GetValue(form);
            // Like the band case, both fonts and the caption change only together, and only when a
            // non-empty translation exists.
            if (bandedGridColumnObj == null) return;

            if (langtable.ContainsKey(bandedGridColumnObj.Name.ToLower()))
            {
                var textVal = (string)langtable[bandedGridColumnObj.Name.ToLower()];
                if (!string.IsNullOrEmpty(textVal))
                {
                    bandedGridColumnObj.AppearanceHeader.Font = GlobalVaribles.DefaultFont;
                    bandedGridColumnObj.AppearanceCell.Font = GlobalVaribles.DefaultFont;
                    bandedGridColumnObj.Caption = textVal;
                }
            }
        }

        private static void LocalizeXtraTabControl(FieldInfo fieldInfo, dynamic form, Hashtable langtable)
        {
            // The "as" cast yields null for a field of another type, so a mismatched field returns
            // quietly instead of throwing.
            DevExpress.XtraTab.XtraTabControl tabControl = fieldInfo.GetValue(form) as DevExpress.XtraTab.XtraTabControl;

            if (form == null || langtable == null || tabControl == null)
                return;

            tabControl.Font = GlobalVaribles.DefaultFont;
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                DevExpress.XtraTab.XtraTabPage tabpage = tabControl.TabPages[i];
                tabpage.Appearance.Header.Font = GlobalVaribles.DefaultFont;
                // Unlike the other helpers, an empty string entry here does overwrite the page
                // text. Pages without a key keep their text but still get the default font.
                if (langtable.Contains(tabpage.Name.ToLower()))
                {
                    tabpage.Text = (string)langtable[tabpage.Name.ToLower()];
                }
            }
        }

        private static void LocalizeDotNetBarTabControl(FieldInfo fieldInfo, dynamic form, Hashtable langtable)
        {
            DevComponents.DotNetBar.TabControl tabControl = fieldInfo.GetValue(form) as DevComponents.DotNetBar.TabControl;

            if (form == null || langtable == null || tabControl == null)
                return;

            // This helper changes only the regular and selected-tab fonts; the table is only
            // checked for null.
            tabControl.Font = GlobalVaribles.DefaultFont;
            tabControl.SelectedTabFont = GlobalVaribles.DefaultFont;
        }

        private static void localizeXtraDateEdit(FieldInfo fieldInfo, dynamic form, Hashtable langtable)
        {
            DevExpress.XtraEditors.DateEdit dateEditor = fieldInfo.GetValue(form) as DevExpress.XtraEditors.DateEdit;

            if (form == null || langtable == null || dateEditor == null)
                return;

            // A date editor only gets the shared font and is never given translated text.
            dateEditor.Font = GlobalVaribles.DefaultFont;
        }

        private static void localizeXtraNavBarGroup(FieldInfo fieldInfo, dynamic form, Hashtable langtable)
        {
            DevExpress.XtraNavBar.NavBarGroup navBarGroupObj = (DevExpress.XtraNavBar.NavBarGroup)fieldInfo.GetValue(form);

            if (form == null || langtable == null || navBarGroupObj == null)
                return;

            // The Hashtable indexer returns null for a missing key, so no ContainsKey check is
            // needed. Both null and "" leave the caption as it was.
            string textValue = (string)langtable[navBarGroupObj.Name.ToLower()];
            if (textValue != null && textValue != "")
            {
                navBarGroupObj.Caption = textValue;
            }
            // The font is applied whether or not a caption was translated.
            navBarGroupObj.Appearance.Font = GlobalVaribles.DefaultFont;
        }

        private static void localizeXtraNavBarItem(FieldInfo fieldInfo, dynamic form, Hashtable langtable)
        {
            DevExpress.XtraNavBar.NavBarItem navBarItemObj = (DevExpress.XtraNavBar.NavBarItem)fieldInfo.GetValue(form);

            if (form == null || langtable == null || navBarItemObj == null)
                return;

            // Same lookup rule as the nav bar group: a missing or empty entry keeps the current
            // caption.
            string textValue = (string)langtable[navBarItemObj.Name.ToLower()];
            if (textValue != null && textValue != "")
            {
                navBarItemObj.Caption = textValue;
            }
            navBarItemObj.Appearance.Font = GlobalVaribles.DefaultFont;
        }

        private static void LocalizeDataGridViewX(FieldInfo fieldInfo, dynamic form, Hashtable langtable)
        {
            DevComponents.DotNetBar.Controls.DataGridViewX grid = fieldInfo.GetValue(form) as DevComponents.DotNetBar.Controls.DataGridViewX;

            if (form == null || langtable == null || grid == null)
                return;

            // Only the font changes; grid column headers are not translated here.
            grid.Font = GlobalVaribles.DefaultFont;
        }
    }
}
