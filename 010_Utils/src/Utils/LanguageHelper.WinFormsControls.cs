/*
 * Localizes WinForms controls stored in form fields. Each helper gets a FieldInfo and the form
 * instance, reads the control through reflection, and looks up its lowercased Name in the language
 * hashtable. A non-empty value replaces Text for labels, buttons and tree nodes, or HeaderText for
 * grid columns. Missing or empty entries leave the control unchanged, and null fields are skipped.
 * When GlobalVaribles.UseCustomizedFont is set, labels and buttons also get shared fonts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace Utils
{
    /// <summary>
    /// 多语言支持
    /// </summary>
    public static partial class LanguageHelper
    {
        /// <summary>
        /// A label gets GlobalVaribles.LabelFont whenever customized fonts are on, even if its name
        /// has no table entry.
        /// </summary>
        private static void SetLable(FieldInfo field, Object form, Hashtable langtable)
        {
            Label l = (Label)field.GetValue(form);
            if (l != null)
            {
                if (langtable.ContainsKey(l.Name.ToLower()))
                    SetControlTextByName(l, langtable);
                if (GlobalVaribles.UseCustomizedFont)
                {
                    l.Font = GlobalVaribles.LabelFont;
                    // A fixed-size label does not grow by itself, so its height is reset to the
                    // measured height of its current text in the new font, and its width is kept.
                    if(l.AutoSize == false)
                        l.Size = new Size(l.Size.Width, (int)l.CreateGraphics().MeasureString(l.Text, l.Font).Height);
                }
            }
        }

        /// <summary>
        /// Unlike labels, a button gets GlobalVaribles.ButtonFont only when its lowercased name has
        /// a table entry, so untranslated buttons keep their designer font.
        /// </summary>
        private static void SetBotton(FieldInfo field, Object form, Hashtable langtable)
        {
            Button l = (Button)field.GetValue(form);
            if (l != null)
            {
                if (langtable.ContainsKey(l.Name.ToLower()))
                {
                    SetControlTextByName(l, langtable);
                    if (GlobalVaribles.UseCustomizedFont)
                    {
                        l.Font = GlobalVaribles.ButtonFont;
                    }
                }
            }
        }
        /// <summary>
        /// Grid columns take the translation as HeaderText. The three column helpers differ only in
        /// the direct cast, which throws if the field holds another type.
        /// </summary>
        private static void SetDataGridViewTextBoxColumn(FieldInfo field, Object form, Hashtable langtable)
        {
            DataGridViewTextBoxColumn c = (DataGridViewTextBoxColumn)field.GetValue(form);
            if (c != null)
            {
                if (langtable.ContainsKey(c.Name.ToLower()))
                {
                    string caption = (string)langtable[c.Name.ToLower()];
                    if (false == string.IsNullOrEmpty(caption))
                    {
                        c.HeaderText = caption;
                    }
                }
            }
        }
        private static void SetDataGridViewCheckBoxColumn(FieldInfo field, Object form, Hashtable langtable)
        {
            DataGridViewCheckBoxColumn c = (DataGridViewCheckBoxColumn)field.GetValue(form);
            if (c != null)
            {
                if (langtable.ContainsKey(c.Name.ToLower()))
                {
                    string caption = (string)langtable[c.Name.ToLower()];
                    if (false == string.IsNullOrEmpty(caption))
                    {
                        c.HeaderText = caption;
                    }
                }
            }
        }
        /// <summary>
        /// Only root nodes and their direct children are translated, and deeper nodes stay as they
        /// are. No ContainsKey check is needed because the Hashtable indexer returns null for a
        /// missing key, and IsNullOrEmpty rejects null.
        /// </summary>
        private static void SetTreeView(FieldInfo fieldInfo, object form, Hashtable langtable)
        {
            TreeView treeView = (TreeView)fieldInfo.GetValue(form);
            if (treeView != null)
            {
                foreach (TreeNode tnRoot in treeView.Nodes)
                {
                    string parentCaption = (string)langtable[tnRoot.Name.ToLower()];
                    if (false == string.IsNullOrEmpty(parentCaption))
                    {
                        tnRoot.Text = (string)langtable[tnRoot.Name.ToLower()];
                    }

                    foreach (TreeNode tnChild in tnRoot.Nodes)
                    {
                        string childCaption = (string)langtable[tnChild.Name.ToLower()];
                        if (false == string.IsNullOrEmpty(childCaption))
                        {
                            tnChild.Text = childCaption;
                        }
                    }
                }
            }
        }

        private static void SetDataGridViewComboBoxColumn(FieldInfo fieldInfo, object form, Hashtable langtable)
        {
            DataGridViewComboBoxColumn c = (DataGridViewComboBoxColumn)fieldInfo.GetValue(form);
            if (c != null)
            {
                if (langtable.ContainsKey(c.Name.ToLower()))
                {
                    string caption = (string)langtable[c.Name.ToLower()];
                    if (false == string.IsNullOrEmpty(caption))
                    {
                        c.HeaderText = caption;
                    }
                }
            }
        }

        private static void LocalizeWinFormTextBox(FieldInfo fieldInfo, Object form, Hashtable langtable)
        {
            TextBox textBox = fieldInfo.GetValue(form) as TextBox;
            if (form != null && langtable != null && textBox != null)
            {
            }
        }

        /// <summary>
        /// control is dynamic, so any object with Name and Text members can be passed. Those
        /// members are bound at run time, so an object without them fails with a binder exception
        /// rather than a compile error. A control named btnOK looks up the key "btnok".
        /// </summary>
        private static void SetControlTextByName(dynamic control, Hashtable langtable)
        {
            if (null == control || true == string.IsNullOrWhiteSpace(control.Name))
                return;
            if (langtable.ContainsKey(control.Name.ToLower()))
            {
                string text = (string)(langtable[control.Name.ToLower()]);
                if (!string.IsNullOrEmpty(text))
                    control.Text = text;
            }
        }
    }
}
