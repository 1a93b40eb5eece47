/*
 * Declares a parameterless, void-returning delegate for callbacks that carry no data.
 */
namespace Attendance.BLL
{
    using System.Runtime.CompilerServices;

    public delegate void SimpleDelegate();
}
