/*
 * Holds one process-wide EmbeddedResources helper, which the static constructor builds once over
 * this assembly.
 */
using ElvaRio.Common;
using System.Reflection;

namespace Attendance.BLL
{
    public static class AppGlobal
    {
        public static ElvaRio.Common.EmbeddedResources EmbeddedRes = null;

        static AppGlobal()
        {
            EmbeddedRes = new ElvaRio.Common.EmbeddedResources(Assembly.GetExecutingAssembly());
        }
    }
}
