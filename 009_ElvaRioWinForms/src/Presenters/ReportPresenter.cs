using System.Drawing;
using System.Windows.Forms;
using FlexCell;

namespace ElvaRio.WinForms.Presenters
{
    /// <summary>
    /// The printed look of a list grid: the title lines above it (annex note, top line,
    /// organisation, two address lines, report name, two sub-titles) and the page setup.
    /// </summary>
    public class ReportPresenter
    {
        private Grid _flexGrid = null;

        public ReportTitle ReportTitleAnnex = new ReportTitle(string.Empty, new Font("Arial", 8F), HorizontalAlignment.Right, Color.Black);
        public ReportTitle ReportTitleTop = new ReportTitle(string.Empty, new Font("Arial", 8F), HorizontalAlignment.Left, Color.Black);
        public ReportTitle ReportTitleOrgName = new ReportTitle(string.Empty, new Font("Arial", 14F, FontStyle.Bold), HorizontalAlignment.Center, Color.Black);
        public ReportTitle ReportTitleLocation = new ReportTitle(string.Empty, new Font("Arial", 10F), HorizontalAlignment.Center, Color.Black);
        public ReportTitle ReportTitleLocation2 = new ReportTitle(string.Empty, new Font("Arial", 10F), HorizontalAlignment.Center, Color.Black);
        public ReportTitle ReportTitleReportName = new ReportTitle(string.Empty, new Font("Arial", 12F, FontStyle.Bold), HorizontalAlignment.Center, Color.Black);
        public ReportTitle ReportTitleSubReportTitle1 = new ReportTitle(string.Empty, new Font("Arial", 10F), HorizontalAlignment.Center, Color.Black);
        public ReportTitle ReportTitleSubReportTitle2 = new ReportTitle(string.Empty, new Font("Arial", 10F), HorizontalAlignment.Center, Color.Black);

        public ReportPresenter(Grid flexGrid)
        {
            _flexGrid = flexGrid;
        }

        /// <summary>Puts the title lines on the grid and prints its header row and grid lines.</summary>
        public void SetDefaultPrintProperties()
        {
            _flexGrid.ReportTitles.Clear();
            _flexGrid.ReportTitles.AddRange(new ReportTitle[] { ReportTitleAnnex, ReportTitleTop, ReportTitleOrgName, ReportTitleLocation,
                ReportTitleLocation2, ReportTitleReportName, ReportTitleSubReportTitle1, ReportTitleSubReportTitle2 });
            _flexGrid.PageSetup.PrintFixedRow = true;
            _flexGrid.PageSetup.PrintGridLines = true;
            _flexGrid.PageSetup.CenterHorizontally = true;
        }
    }
}
