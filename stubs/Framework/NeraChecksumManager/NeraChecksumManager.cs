// Stand-in for the project's NeraChecksumManager library (not in this repository): the accepted hashes of the outside
// files the DTM runs or shows (minizip.exe, the help files, the programming manuals). The genuine hashes are not
// here, so every list is empty: no file passes the checks that use them, and the jobs stop where the code says.
using System.Collections.Generic;

namespace NeraChecksumManager
{
    public static class NeraChecksumManager
    {
        /// <summary>SHA-256 hashes accepted for minizip.exe.</summary>
        public static readonly List<byte[]> PossibleExeHashKeys = new List<byte[]>();

        /// <summary>SHA-256 hashes accepted for the online help (.chm) files.</summary>
        public static readonly List<byte[]> PossibleCHMHashKeys = new List<byte[]>();

        /// <summary>Footprint of the programming manual, by language id ("1033", ...).</summary>
        public static readonly Dictionary<string, string> ProgrammingManualHashKeys = new Dictionary<string, string>();

        /// <summary>Footprint of the online help, by language id ("1033", ...).</summary>
        public static readonly Dictionary<string, string> OnlineHelpHashKeys = new Dictionary<string, string>();
    }
}
