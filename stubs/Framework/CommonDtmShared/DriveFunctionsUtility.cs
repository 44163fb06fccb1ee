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
