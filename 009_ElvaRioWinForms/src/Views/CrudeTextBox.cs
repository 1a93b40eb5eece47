/*
 * Wraps a TextBox as an ICrudeControl whose CrudeValue is the text, with null written as an empty
 * string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views
{
    /// <summary>A text box whose value is its text.</summary>
    public class CrudeTextBox : TextBox, ICrudeControl
    {
        public event ValueResetedEventHandler ValueReseted;

        public CrudeTextBox()
        {
            new ControlEffectController(this, SelectAll);
        }

        /// <summary>
        /// The default is Empty. Because ResetValue tests only NoChange, SystemDateTime also clears
        /// the text instead of setting a date.
        /// </summary>
        public ValueResetTypes ValueResetType { get; set; } = ValueResetTypes.Empty;
        public new Color DefaultBackColor { get; set; } = Color.YellowGreen;
        public FontStyle DefaultStyle { get; set; } = FontStyle.Regular;
        public new Color DefaultForeColor { get; set; } = Color.Black;
        public bool EnableFocusEffect { get; set; } = true;

        public object CrudeValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        /// <summary>Every reset type but None/NoChange clears the text.</summary>
        public void ResetValue()
        {
            if (ValueResetType != ValueResetTypes.NoChange)
                Text = string.Empty;
            // Fires even for NoChange, when the text was kept.
            if (ValueReseted != null)
                ValueReseted(this, new EventArgs());
        }

        public void SetFocus()
        {
            Focus();
        }
    }
}
