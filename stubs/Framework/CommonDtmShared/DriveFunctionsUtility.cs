// Stand-in for the maker's DTM framework (shared DTM helpers): byte handling for values read from
// the drive.
namespace CommonDtmShared
{
    public class DriveFunctionsUtility
    {
        /// <summary>
        /// A flag of the drive's configuration state read from the project (offline): e.g.
        /// "CusConf1Value", whether custom configuration 1 is in use; false when absent.
        /// </summary>
        public bool ReadDeviceStateParamOffline(DD.SysDev.Architecture.DeviceBrick device, string attributeId)
        {
            var state = device?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("DeviceConfigStateManagement")?.GetParameter("DeviceConfigStatePrm");
            var text = state?.GetAttributeValue(attributeId);
            if (text == null) return false;
            if (bool.TryParse(text, out var flag)) return flag;
            return int.TryParse(text, out var number) && number != 0;
        }

        /// <summary>Marks a flag of the drive's configuration state in the project (offline), e.g. "CusConf1Value": custom configuration 1 in use.</summary>
        public void UpdateDeviceStateParamOffline(DD.SysDev.Architecture.DeviceBrick device, string attributeId)
        {
            var state = device?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("DeviceConfigStateManagement")?.GetParameter("DeviceConfigStatePrm");
            state?.SetAttributeValue(attributeId, "true");
        }

        /// <summary>The factory settings in use: OEM when the drive's CGTY parameter holds 10, else the standard ones.</summary>
        public CommonDtmShared.FactorySettings.FactorySettingsOptions.FactorySettingsMode GetFactorySettingsModeFromCgty(DD.SysDev.Architecture.DeviceBrick device)
        {
            var cgty = device?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("RAM")?.GetParameter("CGTY")?.GetAttribute("Value");
            return cgty != null && System.Convert.ToString(cgty.AsObject(), System.Globalization.CultureInfo.InvariantCulture) == "10"
                ? CommonDtmShared.FactorySettings.FactorySettingsOptions.FactorySettingsMode.Oem
                : CommonDtmShared.FactorySettings.FactorySettingsOptions.FactorySettingsMode.Standard;
        }

        /// <summary>The drive's path of an Ethernet configuration file (e.g. "BASIC_BOARD_File_Path"), from the model's EtherNetFileRelatedParameters; null when absent.</summary>
        public string GetFilePathForEthernet(DD.SysDev.Architecture.DeviceBrick device, string parameterId)
        {
            return device?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("EtherNetFileRelatedParameters")?.GetParameter(parameterId)?.GetAttributeValue("Value");
        }

        /// <summary>The same, for callers that hold the device by its interface.</summary>
        public bool ReadDeviceStateParamOffline(DD.SysDev.Architecture.IDeviceBrick device, string attributeId)
        {
            return ReadDeviceStateParamOffline(device as DD.SysDev.Architecture.DeviceBrick, attributeId);
        }

        /// <summary>The same, for callers that hold the device by its interface.</summary>
        public void UpdateDeviceStateParamOffline(DD.SysDev.Architecture.IDeviceBrick device, string attributeId)
        {
            UpdateDeviceStateParamOffline(device as DD.SysDev.Architecture.DeviceBrick, attributeId);
        }

        /// <summary>The same, for callers that hold the device by its interface.</summary>
        public string GetFilePathForEthernet(DD.SysDev.Architecture.IDeviceBrick device, string parameterId)
        {
            return GetFilePathForEthernet(device as DD.SysDev.Architecture.DeviceBrick, parameterId);
        }

        /// <summary>Swaps each pair of bytes (drive words are big-endian): {00,03,01,02} gives {03,00,02,01}.</summary>
        public static byte[] SwapAlternateBytes(byte[] values)
        {
            if (values == null) return null;
            var swapped = (byte[])values.Clone();
            for (int i = 0; i + 1 < swapped.Length; i += 2)
            {
                var first = swapped[i];
                swapped[i] = swapped[i + 1];
                swapped[i + 1] = first;
            }
            return swapped;
        }
    }
}
