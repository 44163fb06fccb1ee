// Stand-in for the maker's DTM framework: copies the drive's identification into the model
// (the DTM's own handler does the work).
using CommonDtmInterfaces;

namespace CommonDtmComponent
{
    public class DtmIdentificationParameterHandler : DtmHandler, IDtmIdentificationParameterHandler
    {
        public DtmIdentificationParameterHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public virtual void UpdateIdentificationParameters(bool onlyReferenceChanged = false)
        {
        }
    }
}
