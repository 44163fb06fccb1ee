// Stand-in for the maker's file manager protocol (FMP): the handle of a file open on the drive.
namespace FMP
{
    public class Handle
    {
        public uint Value { get; set; }
    }
}
