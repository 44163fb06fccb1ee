/*
 * Packs up to eight RAM parameters, PAN0 to PAN7, into a 64-byte section buffer and unpacks them
 * again. Encoding writes each value's bytes in reverse order into a 16-byte staging array, copies
 * that to the front of the buffer, and swaps each byte pair. The base class then copies Data into
 * the outgoing frame. Decoding lets the base class fill Data from the uploaded frame first, then
 * reads one 16-bit value per present parameter, except in the OnlineCompare use case.
 */
using KernelInterfaces.Techno;
using System;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
namespace EtherNet
{ 
    public class DeviceName : EtherNetSection
    {
        public DeviceName(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants) { }

        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformation");
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            // Only the first 16 bytes are filled by EncodeDeviceName, so the other 48 stay zero;
            // all 64 bytes overwrite the start of Data, which must be at least that long.
            byte[] deviceName = new byte[64];

            var ramConfiguration = deviceParametersModel.GetConfiguration("RAM");
            EncodeDeviceName(ref deviceName, ramConfiguration);

            // For 2-byte values on even offsets, the reversal and the pair swap cancel out: bytes
            // {A,B} become {B,A}, then {A,B} again.
            SwapAlternateBytes(deviceName);
            Array.Copy(deviceName, 0, Data, 0, deviceName.Length);

            base.EncodeData(ref datatoEncode);
        }

        private void EncodeDeviceName(ref byte[] deviceName, IConfiguration ramConfiguration)
        {
            if (ramConfiguration != null)
            {
                byte[] ipAddressArray = new byte[16];
                int index = 0;
                for (int i = 0; i < 8; i++)
                {
                    var paramObj = ramConfiguration.GetParameter($"PAN{i}");
                    if (paramObj != null)
                    {
                        var parameterAttribute = paramObj.GetAttribute("Value");
                        if (parameterAttribute != null)
                        {
                            var ipAddressBytes = parameterAttribute.AsBytes();
                            // Index advances only for parameters that exist and have a Value, so
                            // with PAN1 absent, PAN2's bytes land in PAN1's slot.
                            for (int j = ipAddressBytes.Length - 1; j >= 0; j--)
                            {
                                ipAddressArray[index] = ipAddressBytes[j];
                                index++;
                            }
                        }
                    }
                }
                Array.Copy(ipAddressArray, 0, deviceName, 0, ipAddressArray.Length);
            }
        }
       

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);
            int index = 0;

            byte[] deviceNameData = new byte[64];
            Array.Copy(Data, index, deviceNameData, 0, deviceNameData.Length);

            // In OnlineCompare nothing is written back, and Data keeps the raw uploaded bytes.
            if (!"OnlineCompare".Equals(currentUsecase))
            {
                var ramConfiguration = deviceParametersModel.GetConfiguration("RAM");
              
                if (ramConfiguration != null)
                {
                   
                    var iPAddressIndex = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        var paramObj = ramConfiguration.GetParameter($"PAN{i}");
                        if (paramObj != null)
                        {
                            var parameterAttribute = paramObj.GetAttribute("Value");
                            if (parameterAttribute != null)
                            {
                                // BitConverter reads in the machine's byte order; the offset moves
                                // 2 bytes per present parameter, the same skipping rule the
                                // encoder uses.
                                ushort ipAddressReceived = BitConverter.ToUInt16(deviceNameData, iPAddressIndex);
                                iPAddressIndex += 2;
                                UpdateAttributeValue(parameterAttribute, ipAddressReceived);
                            }
                        }
                    }
                }
            }
        }  
    }

}
