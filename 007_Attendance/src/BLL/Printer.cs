using System.Drawing;
using System.Windows.Forms;
using FlexCell;

namespace Attendance.BLL
{
    /// <summary>
    /// Prints a report grid: the organisation's name and address, the report's title and subtitle
    /// above the cells, shown in the grid's print preview.
    /// </summary>
    public class Printer
    {
        private readonly Grid _grid;
        private string _title = "", _subTitle = "";
        private Font _font;

        public Printer(Grid grid)
        {
            _grid = grid;
        }

        public bool Landscape { get; set; }

        public void TitleSetting(string title, string subTitle, Font font)
        {
            _title = title;
            _subTitle = subTitle;
            _font = font;
        }

        public void Print()
        {
            _grid.ReportTitles.Clear();
            foreach (string title in new[] { DbAppSetting.Org_name, DbAppSetting.Address, _title, _subTitle })
                if (!string.IsNullOrEmpty(title))
                    _grid.ReportTitles.Add(new ReportTitle(title, _font, HorizontalAlignment.Center, Color.Black));
            _grid.PageSetup.Landscape = Landscape;
            _grid.PageSetup.CenterHorizontally = true;
            _grid.PrintPreview();
        }
    }
}
