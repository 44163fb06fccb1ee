// Stand-in for the maker's DTM framework (parameter model): a sub-group was added to or removed from a group.
namespace ParametersManager.Valorizations.Groups
{
    public delegate void GroupSubGroupEventHandler(IGroup group, IGroup subGroup);
}
