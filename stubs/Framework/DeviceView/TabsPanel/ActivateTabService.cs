// Stand-in for the maker's DTM framework: the device view's internal service "DeviceView.TabsPanel.ActivateTab"
// (device, tab page id).
using ArchitectureLayer.Services;

namespace DeviceView.TabsPanel
{
    public class ActivateTabService : SynchronousService
    {
        public ActivateTabService(IServiceOwner owner) : base("DeviceView.TabsPanel.ActivateTab", owner) { }

        protected override object[] DoExecute(params object[] arguments)
        {
            EnableTabService.Of(kernel).Activate((string)arguments[0], (string)arguments[1]);
            return new object[] { true };
        }
    }
}
