using NeraFilesEncoders;
using FileCfgFBUserPrgPrmFileEncoder;


namespace FileCfgFBUserPrgPrmFileEncoder
{
    /// <summary>
    /// Adds no members; all encoding behaviour comes from NeraFileEncoder.
    /// </summary>
    public class FileCfgFBUserPrgPrmFileEncoder : NeraFileEncoder
    {
        public FileCfgFBUserPrgPrmFileEncoder() {
        }
    }
}
