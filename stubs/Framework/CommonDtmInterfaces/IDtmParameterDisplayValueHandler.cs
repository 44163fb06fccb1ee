// Stand-in for the maker's DTM framework: how parameter values are displayed.

using System.Collections.Generic;

namespace CommonDtmInterfaces
{
    public interface IDtmParameterDisplayValueHandler
    {
        List<string> EnumParamtersWithNumericDisplay { get; }
    }
}
