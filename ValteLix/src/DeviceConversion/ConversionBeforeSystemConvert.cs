using ArchitectureLayer.Services;
using ArchitectureLayer.Architecture;
using CommonParametersManager;
using DD.SysDev.Architecture;

namespace ValteLix.DeviceConversion
{
    /// <summary>
    /// This class performs/executes all the activities list that needs to be done before "Convert System with all the Data" conversion
    /// </summary>
    public class ConversionBeforeSystemConvert : SynchronousService
    {
        /// <summary>
        /// One instance of system device brick
        /// </summary>
        private readonly IDeviceBrick _systemDevice;
        #region Constructor
        /// <summary>
        /// This is the constructor of ConversionBeforeSystemConvert service class
        /// </summary>
        /// <param name="serviceOwner">service owner</param>
        public ConversionBeforeSystemConvert(IArchitectureElement serviceOwner)
            : base("DeviceConversion.BeforeSystemConvert", (IServiceOwner)serviceOwner)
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
            // Defaults to true, so a system without a suitable first sub-device counts as done.
            var isExecuted = true;

            IDeviceBrick systemBrick = null;
            // Only the first sub-device is used; a null SubDevices collection throws.
            foreach (var brick in _systemDevice.SubDevices.Values)
            {
                systemBrick = brick;
                break;
            }

            // The hard cast throws when the first sub-device is not a DeviceBrick, and it is null
            // when there are no sub-devices.
            var pmPort = ((DeviceBrick)systemBrick)?.ParametersManager as IDtmParametersManagerPort;
            if (pmPort != null)
            {
                // The result of disabling consistency checks becomes the service result.
                isExecuted = pmPort.DisableConsistency();
            }


            return new object[] { isExecuted };
        }
        #endregion
    }
}
