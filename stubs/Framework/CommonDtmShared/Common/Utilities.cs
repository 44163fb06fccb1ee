// Stand-in for the maker's DTM framework: shared texts and helpers of the DTM components.
namespace CommonDtmShared.Common
{
    public static class Utilities
    {
        public static string Checksum_Validation_Warning_Message
        {
            get { return "A library of the DTM failed its integrity check: the operation is stopped."; }
        }

        public static string Warning_Title
        {
            get { return "Warning"; }
        }
    }
}
