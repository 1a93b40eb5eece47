/*
 * Wraps a DateTimePicker as a crude control whose only state is the picker's Value. CrudeValue
 * reads that Value and writes it from anything Convert.ToDateTime accepts. ResetValue sets the
 * current clock time unless the reset type is NoChange, then raises ValueReseted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views
{
    /// <summary>A date picker whose value is its DateTime; a date text sets it.</summary>
    public class CrudeDateTimePicker : DateTimePicker, ICrudeControl
    {
        public event ValueResetedEventHandler ValueReseted;

        public CrudeDateTimePicker()
        {
            new ControlEffectController(this, delegate { });
        }

        public ValueResetTypes ValueResetType { get; set; } = ValueResetTypes.SystemDateTime;
        public new Color DefaultBackColor { get; set; } = Color.YellowGreen;
        public FontStyle DefaultStyle { get; set; } = FontStyle.Regular;
        public new Color DefaultForeColor { get; set; } = Color.Black;
        public bool EnableFocusEffect { get; set; } = true;

        public object CrudeValue
        {
            get { return Value; }
            set
            {
                // A null or blank value leaves the date unchanged; any other text that is not a
                // date makes Convert.ToDateTime throw.
                if (value != null && value.ToString().Trim().Length > 0)
                    Value = Convert.ToDateTime(value);
            }
        }

        /// <summary>Every reset type but None/NoChange sets the current date and time.</summary>
        public void ResetValue()
        {
            if (ValueResetType != ValueResetTypes.NoChange)
                Value = DateTime.Now;
            // ValueReseted fires even when NoChange kept the value.
            if (ValueReseted != null)
                ValueReseted(this, new EventArgs());
        }

        public void SetFocus()
        {
            Focus();
        }
    }
}
