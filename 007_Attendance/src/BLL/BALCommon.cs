/*
 * Supplies the twelve months as an English name and a Nepali name paired by position, with Value
 * "1" to "12". GetMonths returns them as MonthInfo objects. get_Months loads them into a DataTable
 * bound to a ComboBox, whose shown name follows the DbAppSetting.DateFormat_english flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Attendance.BLL
{
    public class BALCommon
    {
        /// <summary>
        /// Builds a new list on each call, so changes made by one caller never reach another.
        /// </summary>
        public List<MonthInfo> GetMonths()
        {
            return new List<MonthInfo>()
            {
                new MonthInfo(){Text="January",Text2= "Baishakh",Value="1"},
                new MonthInfo(){Text="February",Text2= "Jestha",Value="2"},
                new MonthInfo(){Text="March",Text2= "Ashadh",Value="3"},
                new MonthInfo(){Text="April",Text2= "Shrawan",Value="4"},
                new MonthInfo(){Text="May",Text2= "Bhadra",Value="5"},
                new MonthInfo(){Text="June",Text2= "Aswin",Value="6"},
                new MonthInfo(){Text="July",Text2= "Kartik",Value="7"},
                new MonthInfo(){Text="August",Text2= "Marga",Value="8"},
                new MonthInfo(){Text="September",Text2= "Poush",Value="9"},
                new MonthInfo(){Text="October",Text2= "Magh",Value="10"},
                new MonthInfo(){Text="November",Text2= "Falgun",Value="11"},
                new MonthInfo(){Text="December",Text2= "Chaitra",Value="12"}

            };


        }

        public static void get_Months(ComboBox cbo)
        {
            DataTable dtMonths = new DataTable();
            // Columns added by name only are string columns, so the month numbers in the rows
            // below are stored as "1" to "12".
            dtMonths.Columns.Add("value");
            dtMonths.Columns.Add("eng_name");
            dtMonths.Columns.Add("np_name");

            dtMonths.Rows.Add(1, "January", "Baishakh");
            dtMonths.Rows.Add(2, "February", "Jestha");
            dtMonths.Rows.Add(3, "March", "Ashadh");
            dtMonths.Rows.Add(4, "April", "Shrawan");
            dtMonths.Rows.Add(5, "May", "Bhadra");
            dtMonths.Rows.Add(6, "June", "Aswin");
            dtMonths.Rows.Add(7, "July", "Kartik");
            dtMonths.Rows.Add(8, "August", "Mangsir");
            dtMonths.Rows.Add(9, "September", "Poush");
            dtMonths.Rows.Add(10, "October", "Magh");
            dtMonths.Rows.Add(11, "November", "Falgun");
            dtMonths.Rows.Add(12, "December", "Chaitra");
            // Display and value members are set before DataSource, so the list is bound once with
            // both already in place.
            cbo.DisplayMember = DbAppSetting.DateFormat_english ? "eng_name" : "np_name";
            cbo.ValueMember = "Value";
            cbo.DataSource = dtMonths;

        }
    }
}
