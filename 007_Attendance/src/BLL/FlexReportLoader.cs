/*
 * Fills the header labels of a ReportPresenter. The annex and top titles are cleared, the
 * organisation name and both location lines get fixed text, and the three title arguments go into
 * the report name and the two subtitle labels. The constructor does nothing; callers use the
 * static method.
 */
using ElvaRio.WinForms;
using ElvaRio.WinForms.Presenters;
using ElvaRio.NepaliDate;
using ElvaRio.Common;

namespace Attendance.BLL
{
    public class FlexReportLoader
    {
        public FlexReportLoader()
        {
        }

        public static void SetReportProperties(ReportPresenter rptPrsntr, string reportTitle, string subReportTitle, string subReportTitle2)
        {
            rptPrsntr.ReportTitleAnnex.Text = string.Empty;
            rptPrsntr.ReportTitleTop.Text = string.Empty;   
            rptPrsntr.ReportTitleOrgName.Text = "---";
            rptPrsntr.ReportTitleLocation.Text = "Address, Kathmandu, Nepal";
            rptPrsntr.ReportTitleLocation2.Text = "-----";
            rptPrsntr.ReportTitleReportName.Text = reportTitle;
            rptPrsntr.ReportTitleSubReportTitle1.Text = subReportTitle;
            rptPrsntr.ReportTitleSubReportTitle2.Text = subReportTitle2;

        }
    }
}
