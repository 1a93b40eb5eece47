using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Attendance.DoorManager
{
    /// <summary>
    /// A grid combo cell whose list is a table, kept as .NET's is: the cell holds the picked
    /// item's ValueMember (the id the door screens save) and shows its DisplayMember. Mono's own
    /// cell keeps the text picked as the value, shows the value as it is, opens on the first item
    /// and stores it even when nothing was picked.
    /// </summary>
    public class ComboCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Gives the grid's combo columns that have a list this cell (before rows are added; the
        /// new row for adding rows is made again), and
        /// the grid its own BindingContext: Mono otherwise makes the form's at the first edit, and
        /// that rebinds the grid, ending the edit with the text "System.Data.DataRowView".
        /// </summary>
        public static void Use(DataGridView grid)
        {
            grid.BindingContext = new BindingContext();
            foreach (DataGridViewComboBoxColumn column in grid.Columns.OfType<DataGridViewComboBoxColumn>().Where(c => c.DataSource != null))
                column.CellTemplate = new ComboCell { DataSource = column.DataSource, ValueMember = column.ValueMember, DisplayMember = column.DisplayMember };
            if (grid.AllowUserToAddRows)
            {
                grid.AllowUserToAddRows = false;
                grid.AllowUserToAddRows = true;
            }
        }

        DataRow Item(string member, object value)
        {
            return ((DataTable)DataSource).Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r[member]) == Convert.ToString(value));
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            DataRow item = Item(ValueMember, value);
            return item == null ? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context) : Convert.ToString(item[DisplayMember]);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataRow item = Item(DisplayMember, formattedValue);
            return item == null || Equals(formattedValue, FormattedValue) ? Value : item[ValueMember];
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox box = (ComboBox)DataGridView.EditingControl;
            box.SelectedIndex = box.FindStringExact(Convert.ToString(initialFormattedValue));
        }
    }
}
