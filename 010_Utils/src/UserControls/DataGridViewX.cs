/*
 * DataGridView subclass that adds only an empty constructor.
 */
using System.Windows.Forms;

namespace UserControls
{
    public class DataGridViewX : DataGridView
    {
        public DataGridViewX()
        {
        }
    }
}
