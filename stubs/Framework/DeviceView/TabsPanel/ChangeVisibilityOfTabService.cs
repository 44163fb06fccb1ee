// Stand-in for the maker's DTM framework: the device view's internal service
// "DeviceView.TabsPanel.ChangeVisibilityOfTab" (device, tab page id, visible).
using ArchitectureLayer.Services;

namespace DeviceView.TabsPanel
{
    public class ChangeVisibilityOfTabService : SynchronousService
    {
        public ChangeVisibilityOfTabService(IServiceOwner owner) : base("DeviceView.TabsPanel.ChangeVisibilityOfTab", owner) { }

        protected override object[] DoExecute(params object[] arguments)
        {
            EnableTabService.Of(kernel).Show((string)arguments[0], (string)arguments[1], (bool)arguments[2]);
            return new object[] { true };
        }
    }
}
