/*
 * Fills a combo box with ward numbers 1 to 40, optionally preceded by a blank choice.
 */
using ElvaRio.WinForms.Views;
using ElvaRio.Core.Models;

namespace Attendance.BLL
{

    public class WardComboLoader
    {
        public void loadCombo(CrudeComboBox WardCombo, bool isCompulsory)
        {
            // Items are cleared first so repeat calls don't duplicate them. The optional case
            // inserts a blank item at index 0, giving 41 items against 40 when compulsory.
            if (!isCompulsory)
            {
                WardCombo.Items.Clear();
                WardCombo.Items.Insert(0,new ComboItem(string.Empty, string.Empty, string.Empty, default(DataTypes), default(SortColumns)));
                for (int i = 1; i <= 40; i++)
                {
                    WardCombo.Items.Add(new ComboItem(i.ToString(), i.ToString()));
                }
            }
            else if (isCompulsory)
            {
                WardCombo.Items.Clear();
                for (int i = 1; i <= 40; i++)
                {
                    WardCombo.Items.Add(new ComboItem(i.ToString(), i.ToString()));
                }
            }
        }
        
	}

}
