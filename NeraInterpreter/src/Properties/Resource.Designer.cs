using System.Globalization;
using System.Resources;

namespace NeraInterpreter.Properties
{
    /// <summary>The interpreter's strings, from NeraInterpreter.Properties.Resource.resources.</summary>
    internal class Resource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NeraInterpreter.Properties.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string CYBERSECURITY_ERROROPENINGFILEPATH
        {
            get { return ResourceManager.GetString("CYBERSECURITY_ERROROPENINGFILEPATH", Culture); }
        }

        internal static string CYBERSECURITY_TRYAGAINORCANCEL
        {
            get { return ResourceManager.GetString("CYBERSECURITY_TRYAGAINORCANCEL", Culture); }
        }
    }
}
