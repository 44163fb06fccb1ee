// Stand-in for the maker's DTM framework: the device view's internal service "DeviceView.TabsPanel.EnableTab"
// (device, tab page id, enabled).
using ArchitectureLayer.Services;

namespace DeviceView.TabsPanel
{
    public class EnableTabService : SynchronousService
    {
        public EnableTabService(IServiceOwner owner) : base("DeviceView.TabsPanel.EnableTab", owner) { }

        /// <summary>The tabs' state, shared by the device view's services of one DTM (one per kernel).</summary>
        public static TabsState Of(ArchitectureLayer.Architecture.IKernel kernel)
        {
            lock (States)
            {
                if (!States.TryGetValue(kernel, out var state)) States.Add(kernel, state = new TabsState());
                return state;
            }
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, TabsState> States = new System.Runtime.CompilerServices.ConditionalWeakTable<object, TabsState>();

        protected override object[] DoExecute(params object[] arguments)
        {
            Of(kernel).Enable((string)arguments[0], (string)arguments[1], (bool)arguments[2]);
            return new object[] { true };
        }
    }
}
