/*
 * Refreshes eight identification parameters of the current configuration from values that the
 * parameters manager brick reads from the drive, each looked up under the parameter name prefixed
 * with "Drive_". The constructor gets the parameters manager brick, the system device and a device
 * brick from the base handler manager. UpdateIdentificationParameters then calls
 * UpdateIdentificationParameter once for each parameter. Along the way, a change of option slot
 * type is flagged on the brick, and the type in option slot 1 switches the device protocol manager
 * between reduced and normal communication frame size.
 */
namespace NeraParametersManager
{
    using System;
    using CommonDtmComponent;
    using CommonDtmComponent.DtmOperations;
    using CommonDtmInterfaces;
    using DD.SysDev.Architecture;
    using ParametersManager.Valorizations.Attributes;

    /// <summary>
    /// Manages the 'IdentificationParameter' data displayed in OperatePage.
    /// </summary>
    public class NeraIdentificationParametersHandler : DtmIdentificationParameterHandler
    {
        #region Private Members

        /// <summary>
        /// Represents the BaseHandlerManager instance
        /// </summary>
        private readonly IBaseHandlerManager _baseHandlerManager;

        /// <summary>
        /// Represents the ParameterManagerBrick Instance
        /// </summary>
        private NeraParametersManagerBrick _neraPmBrick;

        /// <summary>
        /// Represents the Dtm Device Brick of Device
        /// </summary>
        private DeviceBrick neraDeviceBrick;

        /// <summary>
        /// Represents the Device Brick of Device
        /// </summary>
        private SystemDeviceBrick _systemDevice;

        /// <summary>
        /// Represents the DeviceBrick ID
        /// </summary>
        private const string neradeviceBrickId = "NERA#DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Represents the Device Model Instance
        /// </summary>
        private ParametersManager.Valorizations.Model.IModel deviceModel;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates an instance for <see cref="NeraIdentificationParametersHandler"/>
        /// </summary>
        /// <param name="baseHandlerManager">Base Handler Manager object</param>
        public NeraIdentificationParametersHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
            // Any exception during these lookups is swallowed, which leaves the later fields null;
            // neraDeviceBrick is null-checked before it is used in UpdateIdentificationParameter.
            try
            {
                _baseHandlerManager = baseHandlerManager;
                _neraPmBrick = _baseHandlerManager.GetParametersManagerBrick() as NeraParametersManagerBrick;
                _systemDevice = _baseHandlerManager.GetSystemDevice() as SystemDeviceBrick;

                neraDeviceBrick = _systemDevice.Kernel.ElementsProvider.GetElement<DeviceBrick>(string.Format(neradeviceBrickId, _systemDevice.Kernel.DomainId));
            }
            catch (Exception) { }
        }
        #endregion

        #region Public Methods
        public bool OptionBoardChanged = false;
        /// <summary>
        /// Updates identificationParameters
        /// </summary>
        /// <param name="onlyReferenceChanged">Value indicating whether to update only for reference change</param>
        public override void UpdateIdentificationParameters(bool onlyReferenceChanged = false)
        {
            try
            {
                // All eight calls share one try block, so an exception on one parameter skips
                // every parameter after it in this list.
                UpdateIdentificationParameter("NCV", onlyReferenceChanged);
                UpdateIdentificationParameter("VCAL", onlyReferenceChanged);
                UpdateIdentificationParameter("O1CT", onlyReferenceChanged);
                UpdateIdentificationParameter("O1CG", onlyReferenceChanged);
                UpdateIdentificationParameter("O2CT", onlyReferenceChanged);
                UpdateIdentificationParameter("O2CG", onlyReferenceChanged);
                UpdateIdentificationParameter("SFE1", onlyReferenceChanged);
                UpdateIdentificationParameter("VGP", onlyReferenceChanged);
            }
            catch (Exception) { }
        }
        #endregion
        public void UpdateIdentificationParameter(string parameterId, bool updateOnlyForReferenceChanged)
        {
            // If there is no current configuration, the attribute is null, and both the value
            // write and the frame size check below are skipped.
            IAttribute deviceAttribute = _baseHandlerManager.GetCurrentConfiguration()?.GetParameter(parameterId).GetAttribute("Value");

            // This comparison runs before ChangeFrom, so it sees the configuration value held
            // before this update. A difference in the slot 1 or slot 2 type sets obSlotChanged,
            // which nothing here ever clears.
            if (parameterId == "O1CT" || parameterId == "O2CT")
            {
                if (_baseHandlerManager.DtmParameterValueHandler.GetCurrentValue(parameterId) != (long)(ulong)_neraPmBrick.GetIdentificationParameter("Drive_" + parameterId))
                    _neraPmBrick.obSlotChanged = true;
            }
            
            if (deviceAttribute != null)
            {
                deviceAttribute.ChangeFrom(this, _neraPmBrick.GetIdentificationParameter("Drive_" + parameterId), true);
            }
            if (parameterId == "O1CT" && deviceAttribute != null && neraDeviceBrick != null)
            {
                // Only slot 1 affects the frame size, and the value is read after the update:
                // "PNT" turns reduced frames on, and any other value turns them off.
                if (deviceAttribute.AsString() == "PNT")
                    neraDeviceBrick.ProtocolManager.SetCommunicationFrameSizeReduced(true);
                else
                    neraDeviceBrick.ProtocolManager.SetCommunicationFrameSizeReduced(false);
            }

        }

       
    }
}
