using CommonDtmComponent;
using CommonDtmComponent.DeviceFunctionHandlers;
using CommonDtmInterfaces;
using System.Diagnostics.CodeAnalysis;

namespace NeraParametersManager
{
    /// <summary>
    /// This Class Handles the Actions to be performed when a Functions is called in DTM.
    /// </summary>
    public class NeraFunctionsHandlerManager : BaseFunctionHandlerManager
    {
        #region Constructor
        /// <summary>
        /// Creates an instance for <see cref="NeraFunctionsHandlerManager"/>
        /// </summary>
        /// <param name="pmBrick">PM Brick of OPMT</param>
        public NeraFunctionsHandlerManager(IDtmParameterManagerBrick pmBrick) : base(pmBrick)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize the Functions Handler.
        /// </summary>
        public override void InitializeHandler()
        {
            // No Nera-specific behaviour is added; all function handling comes from the base
            // manager.
            base.InitializeHandler();
        }
        #endregion
    }
}
