using System;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// An IPv4 address held in a section as four octets in reading order, and in the model as four
    /// octet parameters named prefix + 1..4 (for example IC01..IC04) or as one dotted text parameter.
    /// </summary>
    internal static class AddressField
    {
        /// <summary>
        /// Writes the four octet parameters at offset; a missing parameter leaves its byte as it was.
        /// </summary>
        public static void Encode(IConfiguration configuration, string prefix, byte[] data, int offset)
        {
            for (int i = 0; i < 4; i++)
            {
                IExtendedAttribute attribute = configuration.GetParameter(prefix + (i + 1))?.GetAttribute("Value");
                byte octet;
                if (attribute != null && byte.TryParse(attribute.AsString(), out octet))
                {
                    data[offset + i] = octet;
                }
            }
        }

        /// <summary>
        /// Updates the four octet parameters from the bytes at offset.
        /// </summary>
        public static void Decode(EtherNetSection section, IConfiguration configuration, string prefix, byte[] data, int offset)
        {
            for (int i = 0; i < 4; i++)
            {
                IExtendedAttribute attribute = configuration.GetParameter(prefix + (i + 1))?.GetAttribute("Value");
                if (attribute != null)
                {
                    section.UpdateAttributeValue(attribute, data[offset + i]);
                }
            }
        }

        /// <summary>
        /// Online compare: the dotted text of the device address against the dotted text parameter.
        /// </summary>
        public static void Compare(EtherNetSection section, IConfiguration configuration, string parameterId, byte[] data, int offset)
        {
            IExtendedAttribute attribute = configuration.GetParameter(parameterId)?.GetAttribute("Value");
            if (attribute != null)
            {
                section.UpdateAttributeStringValue(attribute, ToText(data, offset));
            }
        }

        public static string ToText(byte[] data, int offset)
        {
            return data[offset] + "." + data[offset + 1] + "." + data[offset + 2] + "." + data[offset + 3];
        }
    }
}
