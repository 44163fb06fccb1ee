/*
 * Packs the DNS section of the EtherNet configuration into Data and unpacks it back into the
 * "BasicDNS" model configuration. The section is 82 bytes: a two-byte control word whose bit 0
 * carries DNSEnabled, then two 40-byte fields for the preferred and alternate server. Each field
 * holds a NUL-terminated dotted-decimal ASCII address and is passed through SwapAlternateBytes.
 * Encoding builds each address from four per-octet parameters. Decoding parses the text back into
 * those octets; in the "OnlineCompare" use case it instead matches the text against a
 * whole-address string parameter and records any difference in sibling CompareValue and
 * IsDifferentFromValue attributes.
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
    /// Specifically use for controlling the Dns
    /// </summary>
    public class DNS : EtherNetSection
    {
        #region Constants

        /// <summary>
        /// The DNS server address obtaining bit location
        /// </summary>
        private const ushort DNS_SERVER_ADDRESS_OBTAINING_BIT_LOCATION = 0;

        #endregion Constants

        #region Constructors

        public DNS(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <returns></returns>
        protected virtual IConfiguration GetConfiguration()
        {
            // Virtual, so a derived section can reuse this byte layout against another
            // configuration. When this returns null, encoding still writes a section with the
            // control word and both server fields all zero, and decoding reads the bytes but
            // changes no model value.
            return deviceParametersModel.GetConfiguration("BasicDNS");
        }

        /// <summary>
        /// Gets the name of the preferred DNS server.
        /// </summary>
        /// <value>
        /// The name of the preferred DNS server.
        /// </value>
        protected virtual string PreferredDNSServer { get { return "PreferredDNSServer"; } }

        /// <summary>
        /// Gets the alternate DNS server.
        /// </summary>
        /// <value>
        /// The alternate DNS server.
        /// </value>
        protected virtual string AlternateDNSServer { get { return "AlternateDNSServer"; } }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Encode individual data segments to form the complete configuration data
        /// </summary>
        /// <param name="datatoEncode">
        /// The datato Encode.
        /// </param>
        public override void EncodeData(ref byte[] datatoEncode)
        {
            int offset = 0;

            // Both 40-byte buffers start zeroed, so a server that is never filled in goes out as
            // 40 zero bytes, which DecodeData reads back as an empty string.
            byte[] primaryDNSServer = new byte[40];
            byte[] secondaryDNSServer = new byte[40];
            // GetBytes of a zero ushort gives two zero bytes, so every control bit starts cleared;
            // this method only ever sets bit 0.
            byte[] controlInformation = BitConverter.GetBytes((ushort)offset);

            IConfiguration dnsConfiguration = GetConfiguration();

            // Without a configuration, the zeroed control word and server fields are still copied
            // into Data below.
            if (dnsConfiguration != null)
            {
                IParameter dnsEnableParameter = dnsConfiguration.GetParameter("DNSEnabled");

                // If DNSEnabled or its Value attribute is missing, bit 0 stays cleared but the
                // server fields are still encoded.
                if (dnsEnableParameter != null)
                {
                    IExtendedAttribute attribute = dnsEnableParameter.GetAttribute("Value");

                    if (attribute != null)
                    {
                        bool dnsEnabled = attribute.AsBoolean();

                        // BitArray numbers bits from the least significant bit of the first byte,
                        // so index 0 is the low bit of controlInformation[0]; DNS enabled gives
                        // the bytes {0x01, 0x00}.
                        BitArray controlBitArray = new BitArray(controlInformation);
                        controlBitArray[DNS_SERVER_ADDRESS_OBTAINING_BIT_LOCATION] = dnsEnabled;

                        // BitArray keeps its own copy of the bits, so without this CopyTo the
                        // change would not reach controlInformation.
                        controlBitArray.CopyTo(controlInformation, 0);
                    }
                }

                EncodePreferredDNSServerDetails(ref primaryDNSServer, dnsConfiguration);
                EncodeAlternateDNSServerDetails(ref secondaryDNSServer, dnsConfiguration);

                // Applied after the text has been written into each buffer; DecodeData calls the
                // same helper on the raw bytes before turning them back into text.
                SwapAlternateBytes(primaryDNSServer);
                SwapAlternateBytes(secondaryDNSServer);
            }

            // Layout written here: bytes 0-1 control, 2-41 preferred server, 42-81 alternate
            // server. DecodeData reads from the same offsets, so a change to any field size must
            // be made on both sides.
            Array.Copy(controlInformation, 0, Data, 0, controlInformation.Length);
            offset = controlInformation.Length;

            Array.Copy(primaryDNSServer, 0, Data, offset, primaryDNSServer.Length);
            offset = offset + primaryDNSServer.Length;

            Array.Copy(secondaryDNSServer, 0, Data, offset, secondaryDNSServer.Length);
            // Data is completely filled before the base encoder is called.
            base.EncodeData(ref datatoEncode);
        }

        /// <summary>
        /// Decode the configuration string into individual Config model attributes
        /// </summary>
        /// <param name="uploadedData">
        /// The data.
        /// </param>
        /// <param name="currentUsecase">
        /// The current usecase.
        /// </param>
        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // The base call comes before any read of Data or CurrentUsecase in this method.
            base.DecodeData(ref uploadedData, currentUsecase);

            byte[] primaryDNSServer = new byte[40];
            byte[] secondaryDNSServer = new byte[40];
            int offset = 0;

            // Only the two control bytes are wrapped, so index 0 is the DNSEnabled bit written by
            // EncodeData.
            BitArray controlBitArray = new BitArray(new[] { Data[offset], Data[offset + 1] });
            offset = 2;

            // Offsets mirror EncodeData: the preferred field starts at byte 2 and the alternate
            // field at byte 42.
            Array.Copy(Data, offset, primaryDNSServer, 0, primaryDNSServer.Length);
            offset = offset + primaryDNSServer.Length;

            Array.Copy(Data, offset, secondaryDNSServer, 0, secondaryDNSServer.Length);
            offset = offset + secondaryDNSServer.Length;

            IConfiguration dnsConfiguration = GetConfiguration();

            // With no configuration, the bytes are read but no model value is changed.
            if (dnsConfiguration != null)
            {
                DecodeDnsEnabled(dnsConfiguration, controlBitArray);

                // The same helper EncodeData used, applied here before the bytes are read as ASCII
                // text.
                SwapAlternateBytes(primaryDNSServer);
                SwapAlternateBytes(secondaryDNSServer);

                DecodePreferredDnsServerDetails(primaryDNSServer, dnsConfiguration);
                DecodeAlternateDnsServerDetails(secondaryDNSServer, dnsConfiguration);
            }
        }

        /// <summary>
        /// Encodes the alternate Dns server details.
        /// </summary>
        /// <param name="secondaryDNSServer">The secondary dns server.</param>
        /// <param name="dnsConfiguration">The DNS configuration.</param>
        private static void EncodeAlternateDNSServerDetails(ref byte[] secondaryDNSServer,
            IConfiguration dnsConfiguration)
        {
            // All four octet parameters and all four Value attributes must exist; if any one is
            // missing, the buffer is left all zero.
            IParameter altDNSServerIp1Param = dnsConfiguration.GetParameter("AlternateDNSServerIP1");
            IParameter altDNSServerIp2Param = dnsConfiguration.GetParameter("AlternateDNSServerIP2");
            IParameter altDNSServerIp3Param = dnsConfiguration.GetParameter("AlternateDNSServerIP3");
            IParameter altDNSServerIp4Param = dnsConfiguration.GetParameter("AlternateDNSServerIP4");

            if (altDNSServerIp1Param != null && altDNSServerIp2Param != null && altDNSServerIp3Param != null
                && altDNSServerIp4Param != null)
            {
                IExtendedAttribute altDNSServerIp1ParamValue = altDNSServerIp1Param.GetAttribute("Value");
                IExtendedAttribute altDNSServerIp2ParamValue = altDNSServerIp2Param.GetAttribute("Value");
                IExtendedAttribute altDNSServerIp3ParamValue = altDNSServerIp3Param.GetAttribute("Value");
                IExtendedAttribute altDNSServerIp4ParamValue = altDNSServerIp4Param.GetAttribute("Value");

                if (altDNSServerIp1ParamValue != null && altDNSServerIp2ParamValue != null
                    && altDNSServerIp3ParamValue != null && altDNSServerIp4ParamValue != null)
                {
                    // Each AsBytes result is indexed at 0 on little-endian hosts and at 1 on
                    // big-endian ones, so only one byte per octet is used and each value is in the
                    // range 0 to 255.
                    int endian = 0;

                    if (!BitConverter.IsLittleEndian)
                    {
                        endian = 1;
                    }

                    ushort ip1Value = altDNSServerIp1ParamValue.AsBytes()[endian];
                    ushort ip2Value = altDNSServerIp2ParamValue.AsBytes()[endian];
                    ushort ip3Value = altDNSServerIp3ParamValue.AsBytes()[endian];
                    ushort ip4Value = altDNSServerIp4ParamValue.AsBytes()[endian];

                    if ((ip1Value != 0) || (ip2Value != 0) || (ip3Value != 0) || (ip4Value != 0))
                    {
                        string altDnsServerIp = ip1Value + "." + ip2Value + "." + ip3Value + "." + ip4Value + "\0";

                        byte[] secondaryDNSServerBytes = System.Text.Encoding.ASCII.GetBytes(altDnsServerIp);

                        Array.Copy(secondaryDNSServerBytes, 0, secondaryDNSServer, 0, secondaryDNSServerBytes.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the preferred Dns server details. 
        /// </summary>
        /// <param name="primaryDNSServer">The primary DNS server.</param>
        /// <param name="dnsConfiguration">The DNS configuration.</param>
        private static void EncodePreferredDNSServerDetails(ref byte[] primaryDNSServer,
            IConfiguration dnsConfiguration)
        {
            // Same steps as EncodeAlternateDNSServerDetails, reading the PreferredDNSServerIP1 to
            // IP4 parameters into the preferred field.
            IParameter prefDNSServerIp1Param = dnsConfiguration.GetParameter("PreferredDNSServerIP1");
            IParameter prefDNSServerIp2Param = dnsConfiguration.GetParameter("PreferredDNSServerIP2");
            IParameter prefDNSServerIp3Param = dnsConfiguration.GetParameter("PreferredDNSServerIP3");
            IParameter prefDNSServerIp4Param = dnsConfiguration.GetParameter("PreferredDNSServerIP4");

            if (prefDNSServerIp1Param != null && prefDNSServerIp2Param != null && prefDNSServerIp3Param != null
                && prefDNSServerIp4Param != null)
            {
                IExtendedAttribute prefDNSServerIp1ParamValue = prefDNSServerIp1Param.GetAttribute("Value");
                IExtendedAttribute prefDNSServerIp2ParamValue = prefDNSServerIp2Param.GetAttribute("Value");
                IExtendedAttribute prefDNSServerIp3ParamValue = prefDNSServerIp3Param.GetAttribute("Value");
                IExtendedAttribute prefDNSServerIp4ParamValue = prefDNSServerIp4Param.GetAttribute("Value");

                if (prefDNSServerIp1ParamValue != null && prefDNSServerIp2ParamValue != null
                    && prefDNSServerIp3ParamValue != null && prefDNSServerIp4ParamValue != null)
                {
                    int endian = 0;

                    if (!BitConverter.IsLittleEndian)
                    {
                        endian = 1;
                    }

                    ushort ip1Value = prefDNSServerIp1ParamValue.AsBytes()[endian];
                    ushort ip2Value = prefDNSServerIp2ParamValue.AsBytes()[endian];
                    ushort ip3Value = prefDNSServerIp3ParamValue.AsBytes()[endian];
                    ushort ip4Value = prefDNSServerIp4ParamValue.AsBytes()[endian];

                    if ((ip1Value != 0) || (ip2Value != 0) || (ip3Value != 0) || (ip4Value != 0))
                    {
                        string preferredDnsServerIp = ip1Value + "." + ip2Value + "." + ip3Value + "." + ip4Value + "\0";

                        byte[] primaryDNSServerBytes = System.Text.Encoding.ASCII.GetBytes(preferredDnsServerIp);

                        Array.Copy(primaryDNSServerBytes, 0, primaryDNSServer, 0, primaryDNSServerBytes.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the dns enabled.
        /// </summary>
        /// <param name="dnsConfiguration">The DNS configuration.</param>
        /// <param name="controlBitArray">The control bit array.</param>
        private void DecodeDnsEnabled(IConfiguration dnsConfiguration, BitArray controlBitArray)
        {
            // Leaves the model untouched if DNSEnabled or its Value attribute is absent.
            IParameter dnsEnableParameter = dnsConfiguration.GetParameter("DNSEnabled");

            if (dnsEnableParameter != null)
            {
                IExtendedAttribute attribute = dnsEnableParameter.GetAttribute("Value");

                if (attribute != null)
                {
                    // In OnlineCompare the model Value is never overwritten; the device bit is
                    // only compared with it, and the outcome is stored in sibling attributes.
                    if ("OnlineCompare".Equals(CurrentUsecase))
                    {
                        // Despite its name, this flag is true when the model value equals the
                        // device bit. For example, a model value of true with bit 0 set gives
                        // true, which clears IsDifferentFromValue below.
                        bool differenceFlag = attribute.AsBoolean() == controlBitArray[DNS_SERVER_ADDRESS_OBTAINING_BIT_LOCATION];

                        // Both compare attributes are looked up as siblings of Value under its
                        // parent, and either may be missing.
                        IAttribute compareValueAttribute =
                            attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;

                        IAttribute isDifferentFromValueAttribute =
                            attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;

                        if (differenceFlag && (isDifferentFromValueAttribute != null))
                        {
                            isDifferentFromValueAttribute.ChangeFrom(this, false, true);
                        }
                        else if (compareValueAttribute != null && isDifferentFromValueAttribute != null) 
                        {
                            // Reached only when the values differ and both attributes exist; if
                            // either attribute is missing, nothing is recorded.
                            compareValueAttribute.ChangeFrom(this, controlBitArray[DNS_SERVER_ADDRESS_OBTAINING_BIT_LOCATION], true);
                            isDifferentFromValueAttribute.ChangeFrom(this,true,true);
                        }
                    }
                    else
                    {
                            // Any other use case writes the device bit straight into the model
                            // Value.
                            attribute.ChangeFrom(this, controlBitArray[DNS_SERVER_ADDRESS_OBTAINING_BIT_LOCATION], true);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the alternate Dns server details.
        /// </summary>
        /// <param name="alternateDnsServer">The alternate Dns server.</param>
        /// <param name="dnsConfiguration">The DNS configuration.</param>
        private void DecodeAlternateDnsServerDetails(byte[] alternateDnsServer, IConfiguration dnsConfiguration)
        {
            string altDnsServerIp = System.Text.Encoding.ASCII.GetString(alternateDnsServer).Trim('\0');

            if ("OnlineCompare".Equals(CurrentUsecase))
            {
                // OnlineCompare reads the whole-address string parameter named by
                // AlternateDNSServer, not the four octet parameters.
                string dcuAltDnsServerIp = dnsConfiguration.GetParameter(this.AlternateDNSServer).GetAttribute("Value").AsString();

                bool isSame = dcuAltDnsServerIp.Equals(altDnsServerIp) || ("0.0.0.0".Equals(dcuAltDnsServerIp) && string.IsNullOrEmpty(altDnsServerIp));

                var attribute = dnsConfiguration.GetParameter(this.AlternateDNSServer).GetAttribute("Value");

                IAttribute compareValueAttribute =
                    attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;

                IAttribute isDifferentFromValueAttribute =
                    attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;

                // Equal values clear the flag. Otherwise, when both attributes exist, the device
                // text becomes CompareValue and the flag is raised.
                if (isSame && isDifferentFromValueAttribute != null)
                {
                    isDifferentFromValueAttribute.ChangeFrom(this, false, true);
                }
                else if (compareValueAttribute != null && isDifferentFromValueAttribute != null)
                {
                    compareValueAttribute.ChangeFrom(this, altDnsServerIp, true);

                    isDifferentFromValueAttribute.ChangeFrom(this, true, true);
                }
                
            }
            else
            {
                // Outside OnlineCompare the four octet parameters are written; if any parameter or
                // Value attribute is missing, nothing changes.
                IParameter altDNSServerIp1Param = dnsConfiguration.GetParameter("AlternateDNSServerIP1");
                IParameter altDNSServerIp2Param = dnsConfiguration.GetParameter("AlternateDNSServerIP2");
                IParameter altDNSServerIp3Param = dnsConfiguration.GetParameter("AlternateDNSServerIP3");
                IParameter altDNSServerIp4Param = dnsConfiguration.GetParameter("AlternateDNSServerIP4");

                if (altDNSServerIp1Param != null && altDNSServerIp2Param != null && altDNSServerIp3Param != null
                    && altDNSServerIp4Param != null)
                {
                    IExtendedAttribute altDNSServerIp1ParamValue = altDNSServerIp1Param.GetAttribute("Value");
                    IExtendedAttribute altDNSServerIp2ParamValue = altDNSServerIp2Param.GetAttribute("Value");
                    IExtendedAttribute altDNSServerIp3ParamValue = altDNSServerIp3Param.GetAttribute("Value");
                    IExtendedAttribute altDNSServerIp4ParamValue = altDNSServerIp4Param.GetAttribute("Value");

                    if (altDNSServerIp1ParamValue != null && altDNSServerIp2ParamValue != null
                        && altDNSServerIp3ParamValue != null && altDNSServerIp4ParamValue != null)
                    {
                        System.Net.IPAddress altDnsIpAddress;

                        if (!string.IsNullOrEmpty(altDnsServerIp) &&
                            System.Net.IPAddress.TryParse(altDnsServerIp, out altDnsIpAddress))
                        {
                            byte[] addressBytes = altDnsIpAddress.GetAddressBytes();

                            altDNSServerIp1ParamValue.ChangeFrom(this, addressBytes[0], true);
                            altDNSServerIp2ParamValue.ChangeFrom(this, addressBytes[1], true);
                            altDNSServerIp3ParamValue.ChangeFrom(this, addressBytes[2], true);
                            altDNSServerIp4ParamValue.ChangeFrom(this, addressBytes[3], true);
                        }
                        else
                        {
                            //shows zero, if valid IP address is not available on DCU.
                            altDNSServerIp1ParamValue.ChangeFrom(this, 0, true);
                            altDNSServerIp2ParamValue.ChangeFrom(this, 0, true);
                            altDNSServerIp3ParamValue.ChangeFrom(this, 0, true);
                            altDNSServerIp4ParamValue.ChangeFrom(this, 0, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the preferred Dns server details.
        /// </summary>
        /// <param name="preferredDnsServer">The preferred Dns server.</param>
        /// <param name="dnsConfiguration">The DNS configuration.</param>
        private void DecodePreferredDnsServerDetails(byte[] preferredDnsServer, IConfiguration dnsConfiguration)
        {
            // Mirrors DecodeAlternateDnsServerDetails for the preferred field: NUL trimming, then
            // OnlineCompare against the PreferredDNSServer string, otherwise the
            // PreferredDNSServerIP1 to IP4 octets.
            string prefDnsServerIp = System.Text.Encoding.ASCII.GetString(preferredDnsServer).Trim('\0');

            if ("OnlineCompare".Equals(CurrentUsecase))
            {
                 string dcuPrefDnsServer = dnsConfiguration.GetParameter(this.PreferredDNSServer).GetAttribute("Value").AsString();

                bool isSame = dcuPrefDnsServer.Equals(prefDnsServerIp) || ("0.0.0.0".Equals(dcuPrefDnsServer) && string.IsNullOrEmpty(prefDnsServerIp));

                var attribute = dnsConfiguration.GetParameter(this.PreferredDNSServer).GetAttribute("Value");

                IAttribute compareValueAttribute =
                    attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;

                IAttribute isDifferentFromValueAttribute =
                    attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;

                if (isSame && isDifferentFromValueAttribute != null)
                {
                    isDifferentFromValueAttribute.ChangeFrom(this, false, true);
                }
                else if(compareValueAttribute != null && isDifferentFromValueAttribute != null)
                {
                    compareValueAttribute.ChangeFrom(this, prefDnsServerIp, true);

                    isDifferentFromValueAttribute.ChangeFrom(this, true, true);
                }
            }
            else
            {
                // Nothing changes unless all four octet parameters and their Value attributes
                // exist.
                IParameter prefDNSServerIp1Param = dnsConfiguration.GetParameter("PreferredDNSServerIP1");
                IParameter prefDNSServerIp2Param = dnsConfiguration.GetParameter("PreferredDNSServerIP2");
                IParameter prefDNSServerIp3Param = dnsConfiguration.GetParameter("PreferredDNSServerIP3");
                IParameter prefDNSServerIp4Param = dnsConfiguration.GetParameter("PreferredDNSServerIP4");

                if (prefDNSServerIp1Param != null && prefDNSServerIp2Param != null && prefDNSServerIp3Param != null
                    && prefDNSServerIp4Param != null)
                {
                    IExtendedAttribute prefDNSServerIp1ParamValue = prefDNSServerIp1Param.GetAttribute("Value");
                    IExtendedAttribute prefDNSServerIp2ParamValue = prefDNSServerIp2Param.GetAttribute("Value");
                    IExtendedAttribute prefDNSServerIp3ParamValue = prefDNSServerIp3Param.GetAttribute("Value");
                    IExtendedAttribute prefDNSServerIp4ParamValue = prefDNSServerIp4Param.GetAttribute("Value");

                    if (prefDNSServerIp1ParamValue != null && prefDNSServerIp2ParamValue != null
                        && prefDNSServerIp3ParamValue != null && prefDNSServerIp4ParamValue != null)
                    {
                        System.Net.IPAddress prefDnsIpAddress;

                        // Empty or unparsable text falls through to the else branch, which writes
                        // zero into all four octets.
                        if (!string.IsNullOrEmpty(prefDnsServerIp) && System.Net.IPAddress.TryParse(prefDnsServerIp, out prefDnsIpAddress))
                        {
                            byte[] addressBytes = prefDnsIpAddress.GetAddressBytes();

                            prefDNSServerIp1ParamValue.ChangeFrom(this, addressBytes[0], true);
                            prefDNSServerIp2ParamValue.ChangeFrom(this, addressBytes[1], true);
                            prefDNSServerIp3ParamValue.ChangeFrom(this, addressBytes[2], true);
                            prefDNSServerIp4ParamValue.ChangeFrom(this, addressBytes[3], true);
                        }
                        else
                        {
                            //shows zero, if valid IP address is not available on DCU.
                            prefDNSServerIp1ParamValue.ChangeFrom(this, 0, true);
                            prefDNSServerIp2ParamValue.ChangeFrom(this, 0, true);
                            prefDNSServerIp3ParamValue.ChangeFrom(this, 0, true);
                            prefDNSServerIp4ParamValue.ChangeFrom(this, 0, true);
                        }
                    }
                }
            }
        }

        #endregion Methods
    }
}
