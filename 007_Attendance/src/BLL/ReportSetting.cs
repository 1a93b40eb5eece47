/*
 * Supplies fixed report heading text: an empty annex line plus preset organisation name and
 * location strings.
 */
namespace Attendance.BLL
{
    public static class ReportSetting
    {
        // Static constructor
        static ReportSetting()
        {
        }

        public static string ReportTitleAnnex => string.Empty;

        public static string ReportTitleLocation => "Sample Road, Sample City";

        public static string ReportTitleOrgName => "Sample Company Pvt. Ltd.";
    }
}
