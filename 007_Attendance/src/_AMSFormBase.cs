using ElvaRio.WinForms.Views;

namespace Attendance
{
    /// <summary>
    /// Base of the program's own dialogs (door groups, time zones, roles, attendance adjustment):
    /// 009's FormBase, whose title bar, buttons and title settings their designer code sets.
    /// </summary>
    public class _AMSFormBase : FormBase
    {
    }
}
