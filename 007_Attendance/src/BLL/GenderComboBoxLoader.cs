/*
 * Fills a CrudeComboBox with three gender choices keyed "1", "2" and "3", clearing the old items
 * first. When isCompulsory is false, an item with empty key and text is put first so the field can
 * be left blank. When it is true, only the three choices are listed.
 */
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Views;
using System.Windows.Forms;

namespace Attendance.BLL
{
    public class GenderComboBoxLoader
    {
        public void loadCombodata(CrudeComboBox GenderCombo, bool isCompulsory)
        {
            if (isCompulsory == false)
            {
                GenderCombo.Items.Clear();
                GenderCombo.Items.Insert(0, new ComboItem(string.Empty, string.Empty));
                GenderCombo.Items.Add(new ComboItem("1", "1.Male"));
                GenderCombo.Items.Add(new ComboItem("2", "2. Female"));
                GenderCombo.Items.Add(new ComboItem("3", "3. Other"));
            }
            else if (isCompulsory == true)
            {
                GenderCombo.Items.Clear();
                GenderCombo.Items.Add(new ComboItem("1", "1. Male"));
                GenderCombo.Items.Add(new ComboItem("2", "2. Female"));
                GenderCombo.Items.Add(new ComboItem("3", "3. Other"));
            }
        }
    }
}
