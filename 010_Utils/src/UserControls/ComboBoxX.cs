/*
 * ComboBox subclass that adds only an empty constructor.
 */
using System.Windows.Forms;

namespace UserControls
{
    public class ComboBoxX : ComboBox
    {
        public ComboBoxX()
        {
        }
    }
}
