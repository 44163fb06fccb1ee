/*
 * Opens the personalisation dialog for a device. The constructor resolves two things from the
 * owning device brick: the function manager brick at a fixed path, and the device parameter model.
 * ExecuteFunction later hands that model to the function manager when it shows the dialog screen,
 * then reports success.
 */
using ArchitectureLayer.Architecture;
using CommonParametersManager.Valorizations;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;



namespace ElveVia.Personalisation
{
    internal class NeraPersonalisation : FunctionService
    {
        #region Public Fields

        /// <summary>
        /// Holds the same text as the service id. Both are passed to the base constructor, and the
        /// constructor assigns the model id again to functionModelId.
        /// </summary>
        public const string m_strFunctionModelId = "FunctionPersonalisationId";

        public const string m_strServiceId = "FunctionPersonalisationId";

        #endregion Public Fields

        #region Private Fields

        private const string CFunctionManagerBrickPath = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        private const string DeviceParameters = "DeviceParameters";
        private const string neraHMIPersonalisationDialogBoxScreenId = "NeraHMIPersonalisationDialogBox";
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SynchronizedAttributeEnumYes = "YES";
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        private IAttribute _synchronizedAttribute;
        private readonly DeviceBrick m_DeviceBrick;
        private readonly DeviceBrick _systemDevice;
        private readonly FunctionsManagerBrick _functionsManagerBrick;

        private readonly IModel _deviceModel;

        #endregion Private Fields

        #region Public Constructors

        public NeraPersonalisation(IArchitectureElement serviceOwner) : base(m_strFunctionModelId, m_strServiceId, serviceOwner)
        {
            // The as-cast gives null when the owner is not a DeviceBrick. The function manager and
            // model fields then stay null, yet ExecuteFunction needs the function manager brick to
            // have been found here.
            _systemDevice = serviceOwner as DeviceBrick;
            functionModelId = m_strFunctionModelId;
            if (null != _systemDevice)
            {
                _functionsManagerBrick = _systemDevice.Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(CFunctionManagerBrickPath);
                _deviceModel = _systemDevice.ParametersManager.GetModel(DeviceParameters);
            }
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Returns true once the display call has returned, without checking what the dialog did.
        /// </summary>
        protected override bool ExecuteFunction()
        {
            // The second argument is the device parameter model passed with the dialog title.
            _functionsManagerBrick.DisplayComplexDialogBox(neraHMIPersonalisationDialogBoxScreenId, new object[] { "Nera HMI Personalization", _deviceModel });
            IsOnline();
            return true;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// True only when the synchronized attribute is set and its text equals YES exactly,
        /// case-sensitive. A null attribute gives false.
        /// </summary>
        private bool IsOnline()
        {
            bool isonline = false;
            if (null != _synchronizedAttribute)
            {
                isonline = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return isonline;
        }

        #endregion Private Methods
    }
}
