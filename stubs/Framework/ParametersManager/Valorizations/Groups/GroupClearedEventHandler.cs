// Stand-in for the maker's DTM framework (parameter model): a group was emptied.
namespace ParametersManager.Valorizations.Groups
{
    public delegate void GroupClearedEventHandler(IGroup group);
}
