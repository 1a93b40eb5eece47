using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// The device entry form that the device lists open as their child (written with issue 11);
    /// until then an empty FormBase, so that the lists naming it build.
    /// </summary>
    public class frmDeviceNew : FormBase
    {
    }
}
