namespace Attendance.BLL
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Handler signature for progress changes; the args carry no data.
    /// </summary>
    public delegate void ProgressStatusChangedEventHandler(object sender, ProgressStatusChangedEventArgs e);

    /// <summary>Carries nothing: no code raises or reads the progress event.</summary>
    public class ProgressStatusChangedEventArgs : System.EventArgs
    {
    }
}
