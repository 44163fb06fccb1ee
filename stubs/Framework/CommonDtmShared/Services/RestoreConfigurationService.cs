// Stand-in for the maker's DTM framework: the device function "RestoreConfigurationService": the drive's configuration
// (its RAM values) restored from the custom configuration slot the user picks (ConfigurationSlotDialogBox) by the
// parameters manager port's RestoreConfiguration(slot). Result: { restored }.
using DD.SysDev.Architecture;

namespace CommonDtmShared.Services
{
    public class RestoreConfigurationService : SaveConfigurationService
    {
        public new const string ServiceId = "RestoreConfigurationService";

        public RestoreConfigurationService(DeviceBrick owner)
            : base(ServiceId, owner)
        {
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var port = Port;
            var slot = port == null ? null : ConfigurationSlotDialogBox.Ask("Restore a configuration", Slots);
            if (slot == null)
            {
                return new object[] { false };
            }
            port.RestoreConfiguration(slot);
            return new object[] { true };
        }
    }
}
