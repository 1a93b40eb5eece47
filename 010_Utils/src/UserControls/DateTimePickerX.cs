/*
 * DateTimePicker subclass that adds only an empty constructor.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace UserControls
{
    public class DateTimePickerX : DateTimePicker
    {
        public DateTimePickerX()
        {
        }
    }
}
