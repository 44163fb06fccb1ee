// Stand-in for the maker's DTM framework: a synchronous service in three steps: its arguments
// decoded, the service run on them, its result encoded.
using ArchitectureLayer.Services;

namespace DD.SysDev.System
{
    public abstract class InputService : SynchronousService
    {
        protected InputService(string serviceId, IServiceOwner serviceOwner)
            : base(serviceId, serviceOwner)
        {
        }

        protected abstract object[] DecodeParameters(object[] parameters);

        protected abstract object[] ExecuteService(object[] parameters);

        protected abstract object[] EncodeResult(object[] parameters);

        protected override object[] DoExecute(params object[] arguments)
        {
            return EncodeResult(ExecuteService(DecodeParameters(arguments)));
        }
    }
}
