/*
 * Declares an empty Confirmation class with only a parameterless constructor.
 */
using System.Windows.Forms;
using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms.Presenters
{
	public class Confirmation
	{
        public Confirmation() { }
    }
}
