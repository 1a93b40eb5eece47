// Stand-in for Microsoft.Reporting.WinForms.ReportViewer, the report renderer control. The program
// only places it on frmMonthlySummeryReport and shows or hides it (no report, data source or
// parameter is ever given to it), so it is a plain control with what UserControl brings.
namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : System.Windows.Forms.UserControl
    {
    }
}
