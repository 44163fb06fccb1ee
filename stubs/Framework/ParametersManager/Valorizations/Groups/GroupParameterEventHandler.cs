// Stand-in for the maker's DTM framework (parameter model): a parameter was added to or removed from a group.
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Groups
{
    public delegate void GroupParameterEventHandler(IGroup group, IParameter parameter);
}
