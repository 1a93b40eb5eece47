using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee
{
    /// <summary>
    /// The member entry form that frmEmployeeList opens as its child (written with issue 12);
    /// until then an empty FormBase, so that the list naming it builds.
    /// </summary>
    public class frmEmployeeNew : FormBase
    {
    }
}
