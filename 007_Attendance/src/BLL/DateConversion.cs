using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Views;

namespace Attendance.BLL
{
    /// <summary>
    /// Shows the AD (English) or the BS (Nepali) date picker of a pair, per the date-format
    /// setting, and joins the pair: a date set on one sets the other to the same day (the AD
    /// picker keeps its time of day).
    /// </summary>
    public class DateConversion
    {
        public void FxIsEnglishDateVisable(CrudeDateTimePicker englishDate, CrudeNepaliDatePicker nepaliDate)
        {
            englishDate.Visible = DbAppSetting.DateFormat_english;
            nepaliDate.Visible = !DbAppSetting.DateFormat_english;
            nepaliDate.ValueChanged += delegate { if (!nepaliDate.IsEmpty_Date) englishDate.Value = DateConvertor.GetEnglishDate(nepaliDate.Value.ToString()) + englishDate.Value.TimeOfDay; };
            englishDate.ValueChanged += delegate { nepaliDate.Value = DateConvertor.GetNepaliDate(englishDate.Value); };
        }
    }
}
