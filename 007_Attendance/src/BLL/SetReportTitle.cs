/*
 * Fills a report presenter's heading fields. The organisation name and address come from
 * DbAppSetting, followed by the report name and up to two subtitles.
 */
using System;
using System.Drawing;
using clsReportTitles = ElvaRio.WinForms.Presenters.ReportPresenter;

namespace Attendance.BLL
{
    internal class SetReportTitle
    {
        private readonly clsReportTitles _reportPresenter;

        public SetReportTitle(clsReportTitles ReportPresenter)
        {
            _reportPresenter = ReportPresenter;
        }

        public void CompanyIno()
        {
            // Clears the annex and top lines so only the organisation name and location show.
            _reportPresenter.ReportTitleAnnex.Text = "";
            _reportPresenter.ReportTitleTop.Text = "";
            _reportPresenter.ReportTitleOrgName.Text = DbAppSetting.Org_name;
            _reportPresenter.ReportTitleLocation.Text = DbAppSetting.Address + ", " + DbAppSetting.City;
        }

        public void ReportTitle(string ReportTitle, string SubTitle1, string SubTitle2)
        {
            _reportPresenter.ReportTitleReportName.Text = ReportTitle;
            _reportPresenter.ReportTitleReportName.Color = Color.Blue;
            // A blank or whitespace subtitle leaves the presenter's existing subtitle text as it
            // was; a null subtitle makes Trim throw.
            if (SubTitle1.Trim() != "")
            {
                _reportPresenter.ReportTitleSubReportTitle1.Text = SubTitle1;
            }

            if (SubTitle2.Trim() != "")
            {
                _reportPresenter.ReportTitleSubReportTitle2.Text = SubTitle2;
            }
        }
    }
}
