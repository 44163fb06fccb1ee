// Stand-in for the maker's DTM framework: how the drive's values are displayed (the enumerations
// the DTM shows as numbers).
using System.Collections.Generic;
using CommonDtmInterfaces;

namespace CommonDtmComponent.Handlers
{
    public class DtmParameterDisplayValueHandler : DtmHandler, IDtmParameterDisplayValueHandler
    {
        public DtmParameterDisplayValueHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public virtual List<string> EnumParamtersWithNumericDisplay
        {
            get { return new List<string>(); }
        }
    }
}
