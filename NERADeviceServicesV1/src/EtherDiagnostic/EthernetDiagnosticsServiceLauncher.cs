namespace NERADeviceServicesV1.EtherDiagnostic
{
    using ArchitectureLayer.Services;
    using DD.SysDev.Architecture;

    /// <summary>
    /// Reference Design implemented to read ethernet diagnostics data from a device.
    /// </summary>
    public class EthernetDiagnosticsServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        #region Fields
        /// <summary>
        /// Service Id used to identify the service launcher.
        /// </summary>
        private const string ServiceId = "EthernetDiagnosticsServiceLauncher";

        /// <summary>
        /// Asynchronous service Id. used to identify the asynchronous service to execute.
        /// </summary>
        private const string etherDiagServiceId = "EthernetDiagnosticsService";

        /// <summary>
        /// DeviceBrick on which service is acting.
        /// </summary>
        private readonly IDeviceBrick deviceBrick;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets an EtherDiag Service Id.
        /// </summary>
        private string EtherDiagServiceId
        {
            get
            {
                return EthernetDiagnosticsServiceLauncher.etherDiagServiceId;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetDiagnosticsServiceLauncher" /> class.
        /// </summary>
        /// <param name="serviceId">Service ID.</param>
        /// <param name="serviceOwner">Device Brick instance.</param>
        public EthernetDiagnosticsServiceLauncher(string serviceId, IDeviceBrick serviceOwner) :
            base(serviceId, serviceOwner)
        {
            this.deviceBrick = serviceOwner;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetDiagnosticsServiceLauncher" /> class.
        /// </summary>
        /// <param name="serviceOwner">Device Brick instance.</param>
        public EthernetDiagnosticsServiceLauncher(IDeviceBrick serviceOwner) :
            base(ServiceId, serviceOwner)
        {
            this.deviceBrick = serviceOwner;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// This Method is reserved for the reference design dependent service execution code.
        /// </summary>
        /// <param name="arguments">Input Parameter.</param>
        /// <returns>Returns the boolean. True on successful execution otherwise false.</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Stays false when the diagnostics service is not registered on this brick, so the
            // caller sees a failure without any request being sent.
            object[] Error = new object[] { false };

            if (this.deviceBrick.AsynchronousServiceExists(EtherDiagServiceId))
            { 
                // The start call's own result is returned, unlike the fault upload launcher, which
                // always reports true.
                Error[0] = this.deviceBrick.ExecuteAsynchronousDeviceService(EtherDiagServiceId, this, null);
            }
            return Error;
        }

        /// <summary>
        /// Ends the execute.
        /// </summary>
        public override void EndExecute()
        {
            if (this.deviceBrick.AsynchronousServiceExists(EtherDiagServiceId))
            {
                // Stops only a registered service, so calling this without a prior start does
                // nothing.
                this.deviceBrick.StopAsynchronousDeviceService(etherDiagServiceId);
            }
        }

        /// <summary>
        /// Notifies the asynchronous service execution finished.
        /// </summary>
        /// <param name="serviceId">The service id.</param>
        /// <param name="serviceOwner">The service owner.</param>
        /// <param name="result">The result.</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, object[] result)
        {
        }
      
        #endregion Methods
    }
}
