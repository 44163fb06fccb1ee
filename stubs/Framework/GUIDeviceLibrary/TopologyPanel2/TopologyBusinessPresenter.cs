// Stand-in for the maker's DTM framework: the business presenter of a drive's topology panel (its
// HMI side is HMIDeviceLibrary.TopologyPanel.TopologyHMIPanel); the drive's subclass answers it. Its help goes to the
// frame (the kernel's "ShowHelp" event).
using DD.SysDev.Architecture;
using GUILibraryInterfaces.UIPresenter;

namespace GUIDeviceLibrary.TopologyPanel2
{
    public class TopologyBusinessPresenter : BusinessPresenter
    {
        /// <summary>The system device above the panel's device (set when the presenter is initialized).</summary>
        protected IDeviceBrick systemDevice;

        public override bool InitializePresenter(string id)
        {
            IDeviceBrick device = Device;
            while (device?.ParentDevice != null && device.ParentDevice != device)
            {
                device = device.ParentDevice;
            }
            systemDevice = device;
            return base.InitializePresenter(id);
        }

        /// <summary>The panel's help (its Help button): the frame is asked to show it, the kernel's "ShowHelp" event with the topic.</summary>
        public override KernelInterfaces.Techno.UiResponseMessage PerformAction(string actionId, object arguments)
        {
            if (actionId == HMIDeviceLibrary.TopologyPanel.TopologyHMIPresenter.ShowHelpAction)
            {
                kernel?.ServicesManager?.NotifyEvent(actionId, arguments);
            }
            return base.PerformAction(actionId, arguments);
        }

        /// <summary>
        /// The answers every topology panel gets: whether the frame is PS3 FDT, and whether the
        /// topology is being created (the system's topology is not initialized yet).
        /// </summary>
        protected override KernelInterfaces.Techno.UiResponseMessage GetInfoIdValue(string infoId)
        {
            var system = systemDevice as SystemDeviceBrick;
            switch (infoId)
            {
                case "IsPS3FDT":
                    return new UIMessagesLibrary.UISpecificMessages.GetInfoRsp(panelId) { InfoId = infoId, Value = system != null && system.IsPS3FDT() };
                case HMIDeviceLibrary.HMIConstants.HMIConstants.CreationModeActivated:
                    return new UIMessagesLibrary.UISpecificMessages.GetInfoRsp(panelId) { InfoId = infoId, Value = system != null && !system.IsTopologyInitialized };
                default:
                    return base.GetInfoIdValue(infoId);
            }
        }
    }
}
