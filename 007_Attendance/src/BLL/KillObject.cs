using Microsoft.Office.Interop.Excel;

namespace Attendance.BLL
{
    /// <summary>
    /// Opens a workbook file through Excel for the member import, and closes it and that Excel
    /// again.
    /// </summary>
    public static class KillObject
    {
        public static object GetObject(string path)
        {
            return new Application().Workbooks.Open(path);
        }

        public static void QuitExcel(Workbook book)
        {
            book.Close(false);
            book.Application.Quit();
        }
    }
}
