/*
 * Lets callers read or write a form control's value as a plain object, reset it by a chosen reset
 * type, and set its default colors, font style and focus effect.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ElvaRio.WinForms.Views {
	public delegate void ValueResetedEventHandler(object sender, EventArgs e);

	public interface ICrudeControl {
		//Event Methods
		event ValueResetedEventHandler ValueReseted;

		//Getter/Setter Methods
		ValueResetTypes ValueResetType { get; set; }

		Color DefaultBackColor { get; set; }
		FontStyle DefaultStyle { get; set; }
		Color DefaultForeColor { get; set; }
		bool EnableFocusEffect { get; set; }

		/// <summary>
		/// Browsable(false) hides CrudeValue from the designer's property grid.
		/// </summary>
		[Browsable(false)]
		Object CrudeValue { get; set; }

		//Methods
		void ResetValue();
		void SetFocus();
	}
}
