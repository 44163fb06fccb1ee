/*
 * Forwards three factory-setting commands to the drive's NeraParametersManagerBrick and rethrows
 * anything they throw. The constructor reads the brick, its DeviceParameters model, the extra-data
 * port and the current configuration from the handler manager, so a manager without a brick fails
 * at construction.
 */
namespace NeraParametersManager
{
    using CommonDtmComponent.DtmOperations;
    using CommonDtmInterfaces;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Model;
    using System;

    /// <summary>
    /// Passes factory-setting commands to the drive brick; an exception is passed on to the
    /// caller, so a failed reset is reported.
    /// </summary>
    public class NeraFactorySettingHandler : DtmFactorySettingHandler
    {
        private readonly IConfiguration _configuration;
        private readonly IBaseHandlerManager _baseHandlerManager;
        /// <summary>
        /// The brick as its base type, used only to look up the DeviceParameters model.
        /// </summary>
        private readonly ParametersManagerBrick _opalPmBrick;
        private readonly IModel _deviceModel;
        private readonly IParametersManagerPort _systExtraPmPort;
        private IAttribute _synchronizationAtt;
        /// <summary>
        /// Null when the brick is not a NeraParametersManagerBrick; each command then throws
        /// NullReferenceException to the caller.
        /// </summary>
        public NeraParametersManagerBrick _neraPmBrickObject;
        private int _nameArraySize;
        private bool _skipEthernetParameterUpdates;

        public NeraFactorySettingHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
            this._baseHandlerManager = baseHandlerManager;
            _opalPmBrick = baseHandlerManager.GetParametersManagerBrick();
            // GetModel runs at construction, so the DeviceParameters model is looked up once.
            _deviceModel = _opalPmBrick.GetModel("DeviceParameters");
            this._systExtraPmPort = this._baseHandlerManager.GetExtraDataParameterManagerPort();
            this._configuration = this._baseHandlerManager.GetCurrentConfiguration();
            this._neraPmBrickObject = this._baseHandlerManager.GetParametersManagerBrick() as NeraParametersManagerBrick;
        }

        public override void ExecuteAdvancedEthernetFCS()
        {
            try
            {
                this._neraPmBrickObject.ExecuteAdvancedEthernetFCS();
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so the caller sees where
                // the brick failed.
                throw;
            }
        }

        public override void ExecuteOemFactorySettings()
        {
            try
            {
                // OEM factory settings go through the same forward-and-rethrow path.
                this._neraPmBrickObject.ExecuteOemFactorySettings();
            }
            catch (Exception)
            { throw; }
        }

        public override void ResetToFactorySettings()
        {
            try
            {
                // The brick's method name is singular, ResetToFactorySetting; this override maps
                // the plural one onto it.
                this._neraPmBrickObject.ResetToFactorySetting();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override int NameArraySize => this._nameArraySize;
    }
}
