// Stand-in for the maker's DTM framework: switches the interpreter's consistency off and on
// around bulk edits and remembers whether it is on.
namespace CommonDtmInterfaces
{
    public interface IGpConsistencyHandler
    {
        bool IsGpConsistencyEnable { get; set; }

        bool DisableConsistency();

        bool EnableConsistency();
    }
}
