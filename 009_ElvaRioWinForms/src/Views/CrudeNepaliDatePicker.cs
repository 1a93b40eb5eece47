/*
 * Wraps a Bikram Sambat picker as an ICrudeControl. CrudeValue reads and writes the date as text,
 * and the IsEmpty_Date flag stands for no date. ResetValue sets both through ValueResetType and
 * then raises ValueReseted.
 */
using System;
using System.Drawing;
using ElvaRio.NepaliDate;

namespace ElvaRio.WinForms.Views
{
    /// <summary>A Bikram Sambat date picker whose value is the date as "yyyy/MM/dd", "" when empty.</summary>
    public class CrudeNepaliDatePicker : NepaliDatePicker, ICrudeControl
    {
        public event ValueResetedEventHandler ValueReseted;

        public CrudeNepaliDatePicker()
        {
            // Hands over an empty action, where CrudeTextBox hands over SelectAll; the instance is
            // not kept.
            new ControlEffectController(this, delegate { });
        }

        public ValueResetTypes ValueResetType { get; set; } = ValueResetTypes.SystemDateTime;
        /// <summary>
        /// Hides the static Control.DefaultBackColor, so code typed as Control still reads the
        /// system colour.
        /// </summary>
        public new Color DefaultBackColor { get; set; } = Color.YellowGreen;
        public FontStyle DefaultStyle { get; set; } = FontStyle.Regular;
        public new Color DefaultForeColor { get; set; } = Color.Black;
        public bool EnableFocusEffect { get; set; } = true;

        public object CrudeValue
        {
            get { return IsEmpty_Date || Value == null ? string.Empty : Value.ToString(); }
            set
            {
                string text = value == null ? string.Empty : value.ToString().Trim();
                if (text.Length > 0)
                    Value = new global::ElvaRio.NepaliDate.NepaliDate(text);
                // Blank text after trimming leaves Value as it was and only sets the flag, so "  "
                // reads back as "".
                IsEmpty_Date = text.Length == 0;
            }
        }

        /// <summary>The empty types clear the date, None/NoChange keep it, the others set today.</summary>
        public void ResetValue()
        {
            // Only Empty clears the date. Every other type but NoChange, the default
            // SystemDateTime included, goes through CrudeValue, so today's date is parsed back
            // from its own text.
            if (ValueResetType == ValueResetTypes.Empty)
                IsEmpty_Date = true;
            else if (ValueResetType != ValueResetTypes.NoChange)
                CrudeValue = global::ElvaRio.NepaliDate.NepaliDate.Today.ToString();
            if (ValueReseted != null)
                ValueReseted(this, new EventArgs());
        }

        public void SetFocus()
        {
            Focus();
        }
    }
}
