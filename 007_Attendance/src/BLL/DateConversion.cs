using ElvaRio.WinForms.Views;

namespace Attendance.BLL
{
    /// <summary>
    /// Shows the AD (English) or the BS (Nepali) date picker of a pair, per the date-format
    /// setting.
    /// </summary>
    public class DateConversion
    {
        public void FxIsEnglishDateVisable(CrudeDateTimePicker englishDate, CrudeNepaliDatePicker nepaliDate)
        {
            englishDate.Visible = DbAppSetting.DateFormat_english;
            nepaliDate.Visible = !DbAppSetting.DateFormat_english;
        }
    }
}
