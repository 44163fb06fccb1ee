/*
 * Keeps the StormProtection flag of the GenericInformation configuration in step with bit 0 of
 * Data. Encoding sets the bit from the parameter and then calls the base; decoding calls the base
 * first and then updates the parameter from the bit. A missing configuration, parameter or Value
 * attribute leaves both Data and the parameter unchanged.
 */
using System;
using System.Collections;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// Packet storm protection section: one word, bit 0 set when the protection is on; the other
    /// bits keep what was last read.
    /// </summary>
    public class StormProtection : EtherNetSection
    {
        private const int STORM_PROTECTION_BIT = 0;

        public StormProtection(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformation");
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IExtendedAttribute attribute = GetConfiguration()?.GetParameter("StormProtection")?.GetAttribute("Value");
            if (attribute != null)
            {
                // BitArray over Data[0] and Data[1] makes bit 0 the low bit of Data[0]; e.g. 0x81
                // with protection off becomes 0x80.
                BitArray control = new BitArray(new[] { Data[0], Data[1] });
                control[STORM_PROTECTION_BIT] = attribute.AsBoolean();
                control.CopyTo(Data, 0);
            }

            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);

            IExtendedAttribute attribute = GetConfiguration()?.GetParameter("StormProtection")?.GetAttribute("Value");
            if (attribute != null)
            {
                UpdateAttributeValue(attribute, new BitArray(new[] { Data[0], Data[1] })[STORM_PROTECTION_BIT]);
            }
        }
    }
}
