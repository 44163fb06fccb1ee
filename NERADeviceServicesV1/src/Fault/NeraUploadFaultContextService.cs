namespace NERADeviceServicesV1.Fault
{
    using ArchitectureLayer.Services;
    using DriveTransportServices.DriveTransportTypes;
    using System;
    using System.Linq;
    using ArchitectureLayer.Architecture;
    using DD.ProtMgr.Architecture;
    using DD.SysDev.Architecture;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Attributes;
    using FMP;
    using FMP.FileTransfert;

    /// <summary>
    /// This Class implements uploading the fault context from the device.
    /// </summary>
    public class NeraUploadFaultContextService : AsynchronousServiceLoop
    {
        #region Fields private variables.

        /// <summary>
        /// Service Id string.
        /// </summary>
        private const string ServiceId = "UploadFaultContextParameters";

        /// <summary>
        /// Protocol manager port.
        /// </summary>
        private readonly IProtocolsManagerPort _protocolsManager;

        /// <summary>
        /// This is to check device is allow to modified or not
        /// </summary>
        private readonly IAttribute _allowModification;

        /// <summary>
        /// System device.
        /// </summary>
        private IDeviceBrick systemDevice;

        /// <summary>
        /// Current device.
        /// </summary>
        private IDeviceBrick currentDevice;

        /// <summary>
        /// stores the file being handled.
        /// </summary>
        private FMP.Handle fileHandle;

        /// <summary>
        /// True, if file written to DTM PC is closed.
        /// </summary>
        private bool isFileClosed;
        #endregion

        #region Path

        /// <summary>
        /// Parameter path for allow modification
        /// </summary>
        public const string AllowmodificationPath = "MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification";
        #endregion
        #region  Constructor
        /// <summary>
        /// Initializes a new instance of the NeraUploadFaultContextService class.
        /// </summary>
        /// <param name="serviceOwner">Interface instance.</param>
        public NeraUploadFaultContextService(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            // A null owner leaves the protocol manager and the modification flag null; DoOneStep
            // then does nothing.
            if (serviceOwner != null)
            {
                this.systemDevice = serviceOwner;
                this._protocolsManager = serviceOwner.ProtocolsManager;
                IDeviceBrick rootDevice = this.GetRootDevice(serviceOwner);
                if (rootDevice != null)
                {
                    // The flag is looked up on the root device's extra data store, not on this
                    // brick, so every device under one root shares it.
                    this._allowModification = rootDevice.ExtraDataParametersManager.GetElement(AllowmodificationPath) as IAttribute;
                }
            }
        }
        #endregion
        #region Method

        #region Methods Protected
        /// <summary>
        /// This method gets the root device to which device is connected.
        /// </summary>
        /// <param name="deviceBrick">DeviceBrick instance of the page</param>
        /// <returns>It returns root device instance</returns>
        protected IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            // Walks up the parents until it finds a brick with no parent or a brick that is its
            // own parent, which would otherwise loop forever.
            IDeviceBrick deviceBrickElement = deviceBrick;
            while (deviceBrickElement.ParentDevice != null && deviceBrickElement.ParentDevice != deviceBrickElement)
            {
                deviceBrickElement = deviceBrickElement.ParentDevice;
            }

            return deviceBrickElement;
        }

        /// <summary>
        /// This Method requests the upload of the fault history file from the device.
        /// </summary>
        protected override void DoOneStep()
        {
            // Each loop step is skipped while the protocol manager is in timeout, so no request is
            // queued against a silent device.
            if (this._protocolsManager != null && !this._protocolsManager.IsInTimeout())
            {
                bool stat = false;
                string message = null;

                // Request the fault history file.
                FileTransferArgs fileTransferArgs = new FileTransferArgs();
                fileTransferArgs.FileOpenMode = "r";
                fileTransferArgs.FilePath = "User:/Drive/Log/FaultHistory.csv";
                // This flag is set before the request and passed with it.
                fileTransferArgs.OperationAborted = true;

                object[] result = this._protocolsManager.ExecuteCommunicationService("UploadFile", new object[] { fileTransferArgs });
                if (result != null && result.Length != 0)
                {
                    // Anything that does not parse as a boolean leaves stat false.
                    bool.TryParse(result[0].ToString(), out stat);
                    if (stat)
                    {
                        // A success flag without a byte array payload is treated as failure, and
                        // the third element is taken as the reason text.
                        if (!(result[1] is byte[]))
                        {
                            stat = false;
                            message = result[2] as string;
                        }
                    }
                }
            }
        }

       

        /// <summary>
        /// This Method returns the boolean response indicating the state of the service being executed.
        /// </summary>
        /// <param name="interupted">True if service was interrupted, fault otherwise.</param>
        /// <param name="arguments">No arguments.</param>
        /// <returns>Returns empty value.</returns>
        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            // The loop hands nothing back to its launcher on completion or interruption.
            return new object[] { };
        }

        /// <summary>
        /// This Method returns the default value.
        /// </summary>
        /// <param name="arguments">No arguments.</param>
        /// <returns>Returns true.</returns>
        public override bool BeforeRun(params object[] arguments)
        {
            return true;
        }
        #endregion
        #endregion
    }
}
