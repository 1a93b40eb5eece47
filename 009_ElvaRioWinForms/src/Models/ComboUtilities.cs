/*
 * Helpers for combo boxes whose items are ComboItem objects: reading the selected item's database
 * value, selecting an item by key or by code, and copying items between combos.
 */
using System.Windows.Forms;

using ElvaRio.Core.Models;

namespace ElvaRio.WinForms.Models
{
    public static class ComboUtilities
    {
        static ComboUtilities()
        {

        }

        /// <summary>
        /// Returns the text "NULL" when nothing is selected. Any selection that is not a ComboItem
        /// throws InvalidCastException.
        /// </summary>
        public static string GetDBValue(ComboBox cbo)
        {
            if (cbo == null)
                throw new System.NullReferenceException("Must pass a valid comboBox.");

            if (cbo.SelectedItem is ComboItem)
            {
                return ComboItem.GetDBValue((ComboItem)cbo.SelectedItem);
            }
            else if (cbo.SelectedItem == null)
            {
                return "NULL";
            }
            else
            {
                throw new System.InvalidCastException("The items in the combobox must be an object of ComboItem class.");
            }

        }

        /// <summary>
        /// Selects and returns the first item whose Key equals the trimmed key, or null if none
        /// matches. Only the argument is trimmed, and an item that is not a ComboItem makes the
        /// cast throw.
        /// </summary>
        public static ComboItem SelectComboBoxItem(ComboBox cbo, string key)
        {
            ComboItem cboItem = null;
            foreach (object item in cbo.Items)
            {
                cboItem = (ComboItem)item;
                if (cboItem.Key.Equals(key.Trim()))
                {
                    cbo.SelectedItem = cboItem;
                    return cboItem;
                }
            }
            return null;
        }

        public static ComboItem SelectComboBoxItemUsingCode(ComboBox cbo, string code)
        {
            if (cbo.Items == null || cbo.Items.Count == 0)
                return null;

            ComboItem cboItem = null;
            foreach (object item in cbo.Items)
            {
                cboItem = (ComboItem)item;
                if (cboItem.Code.Equals(code.Trim()))
                {
                    cbo.SelectedItem = cboItem;
                    return cboItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends the same item objects to the destination without clearing it first, so repeated
        /// calls add duplicate entries.
        /// </summary>
        public static void CopyComboItems(ComboBox source, ComboBox destination)
        {
            object[] items = new object[source.Items.Count];
            source.Items.CopyTo(items, 0);
            destination.Items.AddRange(items);
        }

    }
}
