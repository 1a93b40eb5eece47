/*
 * ColumnHeader subclass that exposes Name again, marked Browsable(true), so it shows in the
 * designer's property grid; get and set go to the base.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls
{
    public class ColumnHeaderX : ColumnHeader
    {
        public ColumnHeaderX()
        {
        }
        [Browsable(true)]
        public string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
    }
}
