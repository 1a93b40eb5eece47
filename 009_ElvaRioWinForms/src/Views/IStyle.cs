/*
 * Adds applying the core style to a given WinForms control.
 */
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views {
	public interface IStyle : ElvaRio.Core.Views.IStyle {
		void SetStyle(Control control);
	}
}
