// Stand-in for the maker's DTM framework: the common DTM services' resources (the MANIFEST.MF a configuration
// package carries, the same text as the DTM's own export, ElveVia's Properties/MANIFEST.MF).
namespace CommonDtmServices.Properties
{
    public static class Resources
    {
        public static byte[] MANIFEST
        {
            get { return System.Text.Encoding.ASCII.GetBytes("Manifest-Version: 1.0\r\n"); }
        }
    }
}
