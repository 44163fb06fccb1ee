using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Services;

namespace ValteLix.DeviceConversion
{
    /// <summary>
    /// This class performs/executes all the activities list that needs to be done after "Convert System with all the Data" conversion
    /// </summary>
    public class ConversionAfterSystemConvert : SynchronousService
    {
        /// <summary>
        /// One instance of system device brick
        /// </summary>
        private readonly IDeviceBrick _systemDevice;
        #region Constructor
        /// <summary>
        /// This is the constructor of ConversionAfterSystemConvert service class
        /// </summary>
        /// <param name="serviceOwner">service owner</param>
        public ConversionAfterSystemConvert(IArchitectureElement serviceOwner)
            : base("DeviceConversion.AfterSystemConvert", (IServiceOwner)serviceOwner)
        {
            _systemDevice = serviceOwner as IDeviceBrick;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Do execute of this service
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            var isExecuted = false;
            const string SynchServiceName = "ParametersManagerServices";
            // When the parameters-manager service is missing, nothing is refreshed and false is
            // returned.
            if (_systemDevice.SynchronousServiceExists(SynchServiceName))
            {
                // This array is the argument list passed to the service and selects the attribute
                // state refresh.
                var result = new object[] { PMServicesType.RefreshAttributeStates };
                _systemDevice.ExecuteSynchronousDeviceService(SynchServiceName, result);
                isExecuted = true;
            }

            return new object[] {isExecuted};
        }
        #endregion
    }
}
