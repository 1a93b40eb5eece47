/*
 * Describes how one WinForms combo box is filled from a table and, optionally, how it is refilled
 * whenever a parent combo's selection changes. Every constructor funnels into the full one, which
 * stores the combo and, when a parent is given, subscribes to the parent's SelectedIndexChanged.
 * On each change the handler builds a filter from the parent's selected value, clears this combo,
 * and loads it through a private ComboBoxLoader that holds a single parentless copy of this info.
 * ComboBoxLoader.LoadData skips entries that keep a parent combo, so dependent combos are filled
 * only by this handler.
 */
using System;
using System.Windows.Forms;

using ElvaRio.Core.Models;

namespace ElvaRio.WinForms.Models
{
    public class ComboBoxLoadInfo : ComboItemsLoadInfo
    {
        private ComboBox _comboBox = null;
        private ComboBox _dependentOnCombo = null;
        /// <summary>
        /// Reused for every refill of this combo. It is cleared before each load, so it holds
        /// exactly one entry.
        /// </summary>
        private ComboBoxLoader _dep = new ComboBoxLoader();

        #region constr

        /// <summary>
        /// Shortest form: numeric key, with no code column, condition, parent or sort column (0).
        /// </summary>
        public ComboBoxLoadInfo(string keyColumn, string displayColumn, string tableName, ComboBox cboBox, bool isCompulsory)
            : this(keyColumn, displayColumn, string.Empty, DataTypes.Number, tableName, isCompulsory, string.Empty, string.Empty, 0, cboBox, null)
        {
        }

        public ComboBoxLoadInfo(string keyColumn, string displayColumn, DataTypes keyColumnType, string tableName, ComboBox cboBox, bool isCompulsory)
            : this(keyColumn, displayColumn, string.Empty, keyColumnType, tableName, isCompulsory, string.Empty, string.Empty, 0, cboBox, null)
        {
        }

        public ComboBoxLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType, string tableName, ComboBox cboBox)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, false, string.Empty, string.Empty, 0, cboBox, null)
        {
        }

        public ComboBoxLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType, string tableName, bool isCompulsory, ComboBox cboBox)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, string.Empty, string.Empty, 0, cboBox, null)
        {
        }

        public ComboBoxLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType, string tableName, bool isCompulsory, string condition, ComboBox cboBox)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, condition, string.Empty, 0, cboBox, null)
        {
        }

        public ComboBoxLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType, string tableName, bool isCompulsory, string condition, string dependsOnColumn, ComboBox cboBox, ComboBox dependsOnCombo)
            : this(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, condition, dependsOnColumn, 0, cboBox, dependsOnCombo)
        {
        }

        /// <summary>
        /// The only constructor that does work; every other overload passes its defaults here. A
        /// non-null parent combo is validated and subscribed to at once, so a dependent combo
        /// reacts to its parent from construction on.
        /// </summary>
        public ComboBoxLoadInfo(string keyColumn, string displayColumn, string codeColumn, DataTypes keyColumnType,
            string tableName, bool isCompulsory, string condition, string dependsOnColumn, SortColumns sortColumn,
            ComboBox cboBox, ComboBox dependsOnCombo)
            : base(keyColumn, displayColumn, codeColumn, keyColumnType, tableName, isCompulsory, condition, dependsOnColumn, sortColumn)
        {
            _comboBox = cboBox;
            _dependentOnCombo = dependsOnCombo;
            if (dependsOnCombo != null)
            {
                ValidateDependsOnCombo(dependsOnCombo, dependsOnColumn);
            }
        }
        #endregion

        #region properties

        public System.Windows.Forms.ComboBox ComboBox
        {
            get
            {
                return _comboBox;
            }
            set
            {
                _comboBox = value;
            }
        }

        public System.Windows.Forms.ComboBox DependentOnCombo
        {
            get
            {
                return _dependentOnCombo;
            }
            set
            {
                _dependentOnCombo = value;
            }
        }

        /// <summary>
        /// Resolved on each read via FindForm, so it is null while the combo is not placed on a
        /// form. It requires a combo to be set.
        /// </summary>
        public System.Windows.Forms.Form OwnerForm
        {
            get
            {
                return _comboBox.FindForm();
            }
        }

        #endregion

        #region private function

        /// <summary>
        /// Rejects an empty or whitespace-only parent column, because the refill filter is built
        /// from it. A null column name throws from Trim.
        /// </summary>
        private bool ValidateDependsOnCombo(System.Windows.Forms.ComboBox dependsOnCombo, string dependsOnColumn)
        {
            if (dependsOnCombo == null)
            {
                throw new System.NullReferenceException("DependsOnCombo control must be passed.");
            }
            if (dependsOnColumn.Trim().Length == 0)
            {
                throw new System.Exception("dependsOnColumn control must be passed.");
            }
            _dependentOnCombo = dependsOnCombo;
            _dependentOnCombo.SelectedIndexChanged += new EventHandler(dependentOnCombo_SelectedIndexChanged);

            return true;
        }

        private void dependentOnCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dependentOnCombo_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// Qualifies the parent column with a table alias. With table 'district' and alias 'd',
        /// 'district.id' becomes 'd.id' (every occurrence of the table name is replaced) and
        /// 'district_id' becomes 'd.district_id'. A blank alias returns the column unchanged.
        /// </summary>
        private string GetAliasedColumn(string tableName, string tableAlias)
        {
            if (tableAlias.Trim().Length > 0)
            {
                if (DependentOnColumn.IndexOf(".") > -1)
                {
                    return DependentOnColumn.Replace(tableName, tableAlias);
                }
                return String.Format("{0}.{1}", tableAlias, DependentOnColumn);
            }
            else
                return DependentOnColumn;
        }

        /// <summary>
        /// Nothing happens when the parent has no selection, so this combo keeps its previous
        /// items. The parent's items must be ComboItem objects, or the cast throws.
        /// </summary>
        private void dependentOnCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboItem selectedItem = (ComboItem)_dependentOnCombo.SelectedItem;
            if (selectedItem != null)
            {
                // If the parent column is 'district_id', GetDBValue gives 5 and this info's own
                // condition is 'active = 1', the filter becomes 'district_id = 5 AND active = 1'.
                string condition = $"{DependentOnColumn} = {ComboItem.GetDBValue(selectedItem)}";
                if (Condition.Trim().Length > 0)
                    condition = condition + " AND " + Condition;

                // Both lists are cleared first so that stale child items and earlier reload
                // entries do not survive into the new load.
                ComboBox.Items.Clear();
                _dep.ComboLoadinfoItems.Clear();
                // The reload info has no parent combo, so LoadData does not skip it. It always
                // keeps this info's key type and sort column.
                _dep.ComboLoadinfoItems.Add(new ComboBoxLoadInfo(KeyColumn, DisplayColumn,
                    CodeColumn, KeyColumnType, TableName, IsCompulsory, condition, string.Empty, SortColumn, ComboBox, null));

                _dep.LoadData();
            }
        }

        #endregion
    }
}
