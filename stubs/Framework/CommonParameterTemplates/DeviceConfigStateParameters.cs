// Stand-in for the maker's DTM framework (parameter templates): the project's record of the
// drive's configuration state: the drive's configuration counters (reset, loaded, saved) and
// signatures as last seen, kept as attributes of this parameter.
using System.Globalization;
using ParametersManager.ValorizationsImpl;

namespace CommonParameterTemplates
{
    public class DeviceConfigStateParameters : ParameterElement
    {
        public DeviceConfigStateParameters(string id)
            : base(id)
        {
        }

        public string ConfigSignature { get { return GetAttributeValue("ConfigSignature"); } }

        public ushort ConfigResetCounter { get { return Counter("ConfigResetCounter"); } }

        public ushort ConfigLoadedCounter { get { return Counter("ConfigLoadedCounter"); } }

        public ushort ConfigSavedCounter { get { return Counter("ConfigSavedCounter"); } }

        public string EmbeddedEthSignature { get { return GetAttributeValue("EmbeddedEthSignature") ?? string.Empty; } }

        public string OptionEthSignature { get { return GetAttributeValue("OptionEthSignature") ?? string.Empty; } }

        /// <summary>State of the OEM configuration (a ConfigurationState value).</summary>
        public byte OEMConfState
        {
            get
            {
                byte value;
                return byte.TryParse(GetAttributeValue("OEMConfState"), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (byte)0;
            }
        }

        /// <summary>Whether the drive holds a stored configuration 1, 2, 3.</summary>
        public bool Conf1Stored { get { return Flag("Conf1Stored"); } }

        public bool Conf2Stored { get { return Flag("Conf2Stored"); } }

        public bool Conf3Stored { get { return Flag("Conf3Stored"); } }

        private bool Flag(string attributeId)
        {
            bool value;
            return bool.TryParse(GetAttributeValue(attributeId), out value) && value;
        }

        /// <summary>The drive's factory counters: reset 0, loaded 1, saved 0.</summary>
        public bool AreCountersAtDefaultValue()
        {
            return ConfigResetCounter == 0 && ConfigLoadedCounter == 1 && ConfigSavedCounter == 0;
        }

        /// <summary>Puts the counters back to the drive's factory values (reset 0, loaded 1, saved 0).</summary>
        public void ResetToDefaultValue()
        {
            SetAttributeValue("ConfigResetCounter", "0", true);
            SetAttributeValue("ConfigLoadedCounter", "1", true);
            SetAttributeValue("ConfigSavedCounter", "0", true);
        }

        private ushort Counter(string attributeId)
        {
            ushort value;
            return ushort.TryParse(GetAttributeValue(attributeId), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (ushort)0;
        }
    }
}
