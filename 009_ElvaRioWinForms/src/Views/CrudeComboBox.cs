using System;
using System.Drawing;
using System.Windows.Forms;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;

namespace ElvaRio.WinForms.Views
{
    /// <summary>A combo box of ComboItems whose value is the key of the selected item.</summary>
    public class CrudeComboBox : ComboBox, ICrudeControl
    {
        public event ValueResetedEventHandler ValueReseted;

        public CrudeComboBox()
        {
            new ControlEffectController(this, SelectAll);
        }

        public ValueResetTypes ValueResetType { get; set; } = ValueResetTypes.Empty;
        public new Color DefaultBackColor { get; set; } = Color.YellowGreen;
        public FontStyle DefaultStyle { get; set; } = FontStyle.Regular;
        public new Color DefaultForeColor { get; set; } = Color.Black;
        public bool EnableFocusEffect { get; set; } = true;

        /// <summary>
        /// The selected item's key (null when none is selected); setting a key selects its item,
        /// or none when no item has it.
        /// </summary>
        public object CrudeValue
        {
            get
            {
                ComboItem item = SelectedItem as ComboItem;
                return item != null ? item.Key : SelectedItem;
            }
            set
            {
                if (value == null || ComboUtilities.SelectComboBoxItem(this, value.ToString()) == null)
                    SelectedIndex = -1;
            }
        }

        public void ResetValue()
        {
            if (ValueResetType == ValueResetTypes.SelectFirst)
                SelectedIndex = Items.Count > 0 ? 0 : -1;
            else if (ValueResetType != ValueResetTypes.NoChange)
                SelectedIndex = -1;
            if (ValueReseted != null)
                ValueReseted(this, new EventArgs());
        }

        public void SetFocus()
        {
            Focus();
        }
    }
}
