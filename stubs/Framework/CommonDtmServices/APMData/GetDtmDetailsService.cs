// Stand-in for the maker's DTM framework: the device service that tells the DTM's details (its type identifier, which
// the DTM supplies) to whoever asks, e.g. the APM data exchange.
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace CommonDtmServices.APMData
{
    public abstract class GetDtmDetailsService : SynchronousService
    {
        public const string ServiceId = "GetDtmDetailsService";

        protected GetDtmDetailsService(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
        }

        /// <summary>The DTM's type identifier.</summary>
        protected abstract string DtmTypeID { get; }

        /// <summary>Answers the DTM's type identifier.</summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            return new object[] { DtmTypeID };
        }
    }
}
