// Stand-in for the maker's DTM framework (common DTM functions): the service that shows the device's custom
// diagnostic tab: when the device supports an APM module it loads it, then activates the device's own tab pages.
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;

namespace CommonDtmFunctions.DiagnosticServices
{
    public class DiagnosticServices : SynchronousService
    {
        public const string ServiceId = "DiagnosticServices";

        /// <summary>The system device's extra data (Environment) parameters manager.</summary>
        protected IParametersManagerPort environmentPM;

        public DiagnosticServices(IArchitectureElement serviceOwner)
            : base(ServiceId, serviceOwner as IServiceOwner)
        {
            var device = serviceOwner as DeviceBrick;
            environmentPM = device?.GetRootDevice()?.ExtraDataParametersManager;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var loaded = IsAPMSupported() && LoadAPMSeModule();
            if (!loaded)
            {
                ActivateSpecificTabPages();
            }
            return new object[] { true };
        }

        /// <summary>Shows and activates the device's own tabs.</summary>
        protected virtual void ActivateSpecificTabPages()
        {
        }

        protected virtual bool IsAPMSupported()
        {
            return false;
        }

        /// <summary>Loads the APM module into the topology; true when it is in place (its tab is then activated).</summary>
        protected virtual bool LoadAPMSeModule()
        {
            return false;
        }
    }
}
