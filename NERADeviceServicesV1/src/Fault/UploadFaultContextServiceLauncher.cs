namespace NERADeviceServicesV1.Fault
{
    using ArchitectureLayer.Services;
    using DD.SysDev.Architecture;

    /// <summary>
    /// Reference Design implemented to upload Fault context from device to PC.
    /// </summary>
    public class UploadFaultContextServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        #region Fields
        /// <summary>
        /// Service Id used to identify the service launcher.
        /// </summary>
        private const string ServiceID = "UploadFaultContexParameterServiceManager";

        /// <summary>
        /// Asynchronous service Id. used to identify the asynchronous service to execute.
        /// </summary>
        private const string UploadFaultContextParamServiceID = "UploadFaultContextParameters";

        /// <summary>
        /// DeviceBrick on which service is acting.
        /// </summary>
        private readonly IDeviceBrick _device;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UploadFaultContextServiceLauncher"/> class.
        /// </summary>
        /// <param name="serviceOwner">Device Brick instance.</param>
        public UploadFaultContextServiceLauncher(IDeviceBrick serviceOwner)
            : base(ServiceID, serviceOwner)
        {
            // This brick both starts and stops the upload loop, so it must be the same brick that
            // registers that service.
            this._device = serviceOwner;
        }
        #endregion

        #region Methods
        #region asynchronous service management 

        /// <summary>
        /// This Method handles the completion of uploading of file.
        /// </summary>
        /// <param name="serviceId">Service Identifier.</param>
        /// <param name="ownerService">Specifies the instance of the service.</param>
        /// <param name="result">Result Obtained by the service.</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
        }
        #endregion

        #region synchronous service Management
        /// <summary>
        /// This Method provides the maintenance of life cycle of Fault upload service.
        /// </summary>
        /// <param name="arguments">Input Parameter.</param>
        /// <returns>Returns the boolean. True on successful execution otherwise false.</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            object[] result = new object[] { true };
            // The launcher passes itself so the loop reports completion to it. The returned true
            // reflects only that the start was requested, not whether the service started.
            this._device.ExecuteAsynchronousDeviceService(UploadFaultContextParamServiceID, this, null);
            return result;
        }
        
        /// <summary>
        /// This Method stops the service.
        /// </summary>
        public override void EndExecute()
        {
            // Stopping is skipped when the loop is not registered, so calling this twice or before
            // any start is harmless.
            if (this._device.AsynchronousServiceExists(UploadFaultContextParamServiceID))
            {
                this._device.StopAsynchronousDeviceService(UploadFaultContextParamServiceID);
            }
        }
        #endregion
        #endregion
    }
}
