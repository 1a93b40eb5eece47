/*
 * CheckBox subclass that passes Text straight to the base and turns AutoSize off each time its
 * layout is initialized, so the size it was given is kept.
 */
using System.Windows.Forms;

namespace UserControls
{
    public class CheckBoxX : CheckBox
    {
        public CheckBoxX()
        {
        }
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        protected override void InitLayout()
        {
            base.InitLayout();
            AutoSize = false;
        }
    }
}
