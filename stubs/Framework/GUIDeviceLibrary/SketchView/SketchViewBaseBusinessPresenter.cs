// Stand-in for the maker's DTM framework: the business presenter of a sketch-view panel: it reaches the system device and the
// drive's parameter model ("DeviceParameters") the panel shows.
using DD.SysDev.Architecture;
using GUILibraryInterfaces.UIPresenter;
using ParametersManager.Valorizations.Model;

namespace GUIDeviceLibrary.SketchView
{
    public class SketchViewBaseBusinessPresenter : BusinessPresenter
    {
        public const string SystemDeviceId = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        public const string DriveDeviceId = "#DEV#Drive#DeviceModule.DD.Device";

        public const string DeviceModelId = "DeviceParameters";

        /// <summary>The system device (NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice).</summary>
        public IDeviceBrick SystemDevice
        {
            get { return kernel?.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + SystemDeviceId); }
        }

        /// <summary>Online: the system device's Synchronized state (its extra data model's Environment) is "YES".</summary>
        public bool IsOnline
        {
            get
            {
                var system = SystemDevice;
                var attribute = (system?.ExtraDataParametersManager ?? system?.ParametersManager)
                    ?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value");
                return attribute != null && attribute.AsString() == "YES";
            }
        }

        /// <summary>The drive's parameter model: the panel's device's "DeviceParameters", else the drive device's.</summary>
        /// <summary>"IsOnline" and "IsPS3FDT" (whether the DTM runs in an FDT frame) are answered here.</summary>
        protected override KernelInterfaces.Techno.UiResponseMessage GetInfoIdValue(string infoId)
        {
            switch (infoId)
            {
                case "IsOnline":
                    return new UIMessagesLibrary.UISpecificMessages.GetInfoRsp(panelId) { InfoId = infoId, Value = IsOnline };
                case "IsPS3FDT":
                    return new UIMessagesLibrary.UISpecificMessages.GetInfoRsp(panelId) { InfoId = infoId, Value = kernel != null && kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.Fdt };
                default:
                    return base.GetInfoIdValue(infoId);
            }
        }

        /// <summary>The drive device: the panel's device when it has a parameter model, else the kernel's drive device.</summary>
        public IDeviceBrick DriveDevice
        {
            get
            {
                return Device?.ParametersManager != null ? Device
                    : kernel?.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + DriveDeviceId);
            }
        }

        public IModel DeviceModel
        {
            get
            {
                var model = Device?.ParametersManager?.GetModel(DeviceModelId);
                if (model == null && kernel != null)
                {
                    model = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + DriveDeviceId)?.ParametersManager?.GetModel(DeviceModelId);
                }
                return model;
            }
        }
    }
}
