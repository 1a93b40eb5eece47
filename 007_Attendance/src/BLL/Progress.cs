namespace Attendance.BLL
{
    using System.Runtime.CompilerServices;

    public delegate void ProgressStatusChangedEventHandler(object sender, ProgressStatusChangedEventArgs e);
}
