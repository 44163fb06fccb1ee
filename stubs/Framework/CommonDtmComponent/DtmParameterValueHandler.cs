// Stand-in for the maker's DTM framework: reads a parameter's current value from the interpreter.
using CommonDtmInterfaces;

namespace CommonDtmComponent
{
    public class DtmParameterValueHandler : IDtmParameterValueHandler
    {
        private readonly IBaseHandlerManager manager;

        public DtmParameterValueHandler(IBaseHandlerManager manager)
        {
            this.manager = manager;
        }

        public long GetCurrentValue(string parameterId)
        {
            return manager.DtmInterpreter?.GetParameterCurrentValue(parameterId) ?? 0;
        }
    }
}
