// Stand-in for the maker's DTM framework: the device function "SaveConfigurationService": the drive's configuration (its
// RAM values) copied into the custom configuration slot the user picks (ConfigurationSlotDialogBox) by the parameters
// manager port's CopyConfiguration(slot). Result: { saved }.
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Services;
using CommonParametersManager;
using DD.SysDev.Architecture;

namespace CommonDtmShared.Services
{
    public class SaveConfigurationService : SynchronousService
    {
        public const string ServiceId = "SaveConfigurationService";

        private readonly DeviceBrick device;

        public SaveConfigurationService(DeviceBrick owner)
            : this(ServiceId, owner)
        {
        }

        protected SaveConfigurationService(string id, DeviceBrick owner)
            : base(id, owner)
        {
            device = owner;
        }

        protected IDtmParametersManagerPort Port
        {
            get { return device?.ParametersManager as IDtmParametersManagerPort; }
        }

        /// <summary>The model's custom configuration slots ("CusConf1Value", ...), as its configuration state lists them.</summary>
        protected IList<string> Slots
        {
            get
            {
                var state = device?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("DeviceConfigStateManagement")?.GetParameter("DeviceConfigStatePrm");
                return state == null ? new List<string>() : state.GetAttributes().Keys.Where(id => id.StartsWith("CusConf")).ToList();
            }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var port = Port;
            var slot = port == null ? null : ConfigurationSlotDialogBox.Ask("Save the configuration", Slots);
            if (slot == null)
            {
                return new object[] { false };
            }
            port.CopyConfiguration(slot);
            return new object[] { true };
        }
    }
}
