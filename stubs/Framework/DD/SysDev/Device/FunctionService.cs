// Stand-in for the maker's DTM framework: a device function (a menu entry of the frame, run through the functions
// manager): an asynchronous service whose run is the function's ExecuteFunction.
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;

namespace DD.SysDev.Device
{
    public abstract class FunctionService : AsynchronousService
    {
        /// <summary>The id of the function in the functions model (the menu entry it stands behind).</summary>
        protected string functionModelId;

        protected FunctionService(string functionModelId, string serviceId, IArchitectureElement serviceOwner)
            : base(serviceId, serviceOwner as IServiceOwner)
        {
            this.functionModelId = functionModelId;
        }

        public string FunctionModelId { get { return functionModelId; } }

        /// <summary>The function's work; its result is the service's.</summary>
        protected abstract bool ExecuteFunction();

        protected bool FunctionResult { get; private set; }

        /// <summary>The function runs on the frame's window thread (it shows its dialog and message boxes); the service's thread waits.</summary>
        protected override void OnRun(params object[] arguments)
        {
            FunctionResult = GUIManager.Common.WindowThread.Run(ExecuteFunction);
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            return new object[] { !interupted && FunctionResult };
        }
    }
}
