// Stand-in for the maker's DTM framework: a DTM's parameters manager brick: the parameter model
// brick with the DTM's handler managers (handlers, interpreter, function handlers).
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using CommonDtmInterfaces;
using ParametersManager.Architecture;

namespace CommonDtmComponent.CommonDtmParameterManager
{
    public abstract class DtmParameterManagerBrick : ParametersManagerBrick, IDtmParameterManagerBrick
    {
        /// <summary>The schemas the brick's configuration document follows.</summary>
        protected List<string> configSchemas;

        /// <summary>Whether the brick holds a device's parameter model.</summary>
        protected bool deviceParameterModel;

        public IKernel kernel
        {
            get { return Kernel; }
        }

        public virtual IBaseHandlerManager BaseHandlerManager { get { return null; } }

        public virtual IBaseFunctionHandlerManager DeviceFunctionHandlerManager { get { return null; } }

        /// <summary>Loads the model, then sets up the DTM's handler managers and its own handlers.</summary>
        public override void LoadModelFromResource(string moduleId, string modelBufferFilePath, string modelDataBuffer)
        {
            base.LoadModelFromResource(moduleId, modelBufferFilePath, modelDataBuffer);
            if (!handlersInitialized)
            {
                handlersInitialized = true;
                // The managers set themselves up when first asked for.
                var handlerManager = BaseHandlerManager;
                DeviceFunctionHandlerManager?.InitializeHandler();
                InitializeDtmSpecificHandlers();
            }
        }

        private bool handlersInitialized;

        protected override void Releasing()
        {
            if (handlersInitialized)
            {
                handlersInitialized = false;
                ReleaseDtmSpecificHandlers();
            }
            base.Releasing();
        }

        public virtual void InitializeDtmSpecificHandlers()
        {
        }

        public virtual void ReleaseDtmSpecificHandlers()
        {
        }
    }
}
