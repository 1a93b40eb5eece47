using System.Reflection;

namespace ElvaRio.Common
{
    /// <summary>The embedded resources of an assembly.</summary>
    public class EmbeddedResources
    {
        private readonly Assembly _assembly;

        public EmbeddedResources(Assembly assembly)
        {
            _assembly = assembly;
        }
    }
}
