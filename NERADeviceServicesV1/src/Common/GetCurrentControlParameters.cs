/*
 * Builds an XML document of the drive's Ethernet settings (IP address, subnet, gateway, DHCP flag
 * and device name) from the RAM configuration of the device parameter model, and returns it as the
 * service result. ExecuteService first loads that configuration into the shared ramConfiguration
 * field, which every reader below depends on. It then chooses the '1x' or '0x' parameter codes
 * depending on whether an option slot reports ADV, reads and formats each value, and assembles the
 * XML. When the XML is non-empty and the ControlParameters attribute is found, the XML is also
 * written into that attribute unless the factory-settings service is running. A missing piece
 * leaves the result as one empty string.
 */
using ArchitectureLayer.Architecture.Attributes;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using System;
using System.Collections.Generic;
using System.Text;

namespace NERADeviceServicesV1.Common
{
    [DefaultServiceAttribute(true)]
    class GetCurrentControlParameters : InputService
    {
        private const string ServiceId = "GetCurrentControlParameters";

        private const string VALUE = "Value";

        /// <summary>
        /// Shared by all read helpers and set by GetRamConfiguration at the start of each
        /// execution, so the helpers must only be called after that step.
        /// </summary>
        private ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration;

        public GetCurrentControlParameters(DeviceBrick serviceOwner) : 
            base(ServiceId, serviceOwner)
        { }

        ///<inheritdoc/>
        protected override object[] DecodeParameters(object[] parameters)
        {
            // Arguments and results pass through unchanged in both directions, so ExecuteService
            // receives the caller's array as it is.
            return parameters;
        }

        ///<inheritdoc/>
        protected override object[] EncodeResult(object[] parameters)
        {
            return parameters;
        }

        ///<inheritdoc/>
        protected override object[] ExecuteService(object[] parameters)
        {
            // Default result is one empty string, returned whenever a step below fails to find its
            // data.
            var results = new object[] { "" };

            // This must run first because it sets the field that every helper called below reads.
            ramConfiguration = GetRamConfiguration();

            if(ramConfiguration != null)
            {
                var ethernetOptionCardPresent = IsEthernetOptionCardPresent();
                var ethernetParameters = ReadParametersForControlParameters(ethernetOptionCardPresent);

                // The map built by ReadParametersForControlParameters always holds its five keys,
                // so this passes whenever that call returns.
                if(ethernetParameters != null && ethernetParameters.Count == 5)
                {
                    var value = BuildControlParametersXml(ethernetParameters);

                    if (!string.IsNullOrEmpty(value))
                    {
                        var controlParam = GetControlParametersAttribute();

                        if (controlParam != null)
                        {
                            // While the factory-settings service runs, the attribute is left
                            // unchanged, but the XML is still returned to the caller.
                            if (!kernel.ServicesManager.IsRunning("ExecuteFactorySettingService"))
                            controlParam.ChangeFrom(this, value, true);

                            results = new object[] { value };
                        }
                    }
                }
            }

            return results;
        }


        /// <summary>
        /// Looks up the ControlParameters attribute in the system device module's extra-data
        /// parameter model, addressed as the kernel's domain id plus a fixed suffix. Returns null
        /// if the kernel, domain id, brick or attribute is missing or has a different type.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute GetControlParametersAttribute()
        {
            var controlParameters = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";
            var modelPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

            ParametersManager.Valorizations.Attributes.IAttribute controlParamAttr = null;

            if (kernel != null && kernel.DomainId != null)
            {
                var extraDataModel = kernel.ElementsProvider.GetElement(kernel.DomainId + modelPath) as ParametersManager.Architecture.ParametersManagerBrick;
                if (extraDataModel != null)
                {
                    controlParamAttr = extraDataModel.GetElement(controlParameters) as ParametersManager.Valorizations.Attributes.IAttribute;
                }
            }

            return controlParamAttr;
        }

        /// <summary>
        /// Stores the RAM configuration of the model in the shared field and returns it. If the
        /// device parameter model isn't found, the field keeps whatever value it already held.
        /// </summary>
        private ParametersManager.Valorizations.Configurations.IConfiguration GetRamConfiguration()
        {
            var params_model = GetDeviceParameterModel();
            if(params_model != null)
                ramConfiguration = params_model.GetConfiguration("RAM");


            return ramConfiguration;
        }

        private ParametersManager.Valorizations.Model.IModel GetDeviceParameterModel()
        {
            // The drive's parameter model brick, addressed by domain id; its DeviceParameters
            // model holds the RAM configuration.
            var deviceParameterModel = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");

            if (deviceParameterModel != null)
                return deviceParameterModel.GetModel("DeviceParameters");

            return null;
        }

        /// <summary>
        /// True when either O1CT or O2CT has a Value that reads exactly ADV. False when the
        /// configuration is null.
        /// </summary>
        private bool IsEthernetOptionCardPresent()
        {
            var ethernetCardExists = false;

            if (ramConfiguration != null)
            {
                var slot1Ethernet = ramConfiguration.GetParameter("O1CT").GetAttribute(VALUE);
                var slot2Ethernet = ramConfiguration.GetParameter("O2CT").GetAttribute(VALUE);

                if ((slot1Ethernet != null && slot1Ethernet.AsString().Equals("ADV")) ||
                   (slot2Ethernet != null && slot2Ethernet.AsString().Equals("ADV")))
                    ethernetCardExists = true;
            }

            return ethernetCardExists;
        }

        private Dictionary<string, string> ReadParametersForControlParameters(bool ethernetOptionCardPresent)
        {
            var ethernetParameters = new Dictionary<string, string>();

            List<string> ipParams = null;
            List<string> gateWayParams = null;
            List<string> subnetParams = null;
            string dhcpParam = null;

            // With the card present, the '1x' codes are read (IC11 to IC14 and so on, DHCP flag
            // IM10); otherwise the '0x' codes are read (IC01 to IC04, DHCP flag IM00).
            if (ethernetOptionCardPresent)
            {
                ipParams = new List<string>() { "IC11", "IC12", "IC13", "IC14" };
                gateWayParams = new List<string>() { "IG11", "IG12", "IG13", "IG14" };
                subnetParams = new List<string>() { "IM11", "IM12", "IM13", "IM14" };
                dhcpParam = "IM10";
            }
            else
            {
                ipParams = new List<string>() { "IC01", "IC02", "IC03", "IC04" };
                gateWayParams = new List<string>() { "IG01", "IG02", "IG03", "IG04" };
                subnetParams = new List<string>() { "IM01", "IM02", "IM03", "IM04" };
                dhcpParam = "IM00";
            }

            // Each list holds four codes, one per octet, ordered from the first octet to the last.
            ethernetParameters.Add("IPAddress", ReadIpAddress(ipParams));
            ethernetParameters.Add("Subnet", ReadIpAddress(subnetParams));
            ethernetParameters.Add("GatewayAddress", ReadIpAddress(gateWayParams));
            ethernetParameters.Add("DeviceName", ReadDeviceName());

            var dhcpParameter = ReadParmeterFromModel(dhcpParam);
            string DhcpStatus;

            // Only a displayed value of exactly DHCP counts as enabled; anything else gives false,
            // including the empty string returned for a missing parameter.
            if (dhcpParameter == "DHCP")
                DhcpStatus = "true";
            else
                DhcpStatus = "false";

            ethernetParameters.Add("DHCPEnabled", DhcpStatus);

            return ethernetParameters;
        }

        /// <summary>
        /// Returns the displayed form of the parameter's Value attribute, or an empty string when
        /// the configuration, parameter or attribute is missing.
        /// </summary>
        private string ReadParmeterFromModel(string paramCode)
        {
            if (ramConfiguration != null)
            {
                var param = ramConfiguration.GetParameter(paramCode);

                if (param != null)
                {
                    var optionCard = param.GetAttribute(VALUE);

                    if (optionCard != null)
                        return optionCard.AsDisplayedValue();
                }
            }

            return "";
        }

        string ReadIpAddress(List<string> paramCodes)
        {
            var ipAddress = new StringBuilder();
            ipAddress.Append(string.Empty);

            foreach (var parameter in paramCodes)
            {
                var addrParam = new StringBuilder();
                addrParam.Append(ReadParmeterFromModel(parameter));

                if (string.IsNullOrEmpty(addrParam.ToString()))
                    addrParam.Append("0.");
                else
                    addrParam.Append(".");

                ipAddress.Append(addrParam);
            }

            return ipAddress.ToString().TrimEnd('.');
        }


        /// <summary>
        /// The name is read from eight 16-bit parameters, PAN0 to PAN7, each carrying two bytes. A
        /// missing parameter reads as 0 and adds nothing.
        /// </summary>
        protected string ReadDeviceName()
        {
            var nameChars = new UInt16[8];

            for (int index = 0; index <= 7; index++)
            {
                nameChars[index] = ReadUintValue("PAN" + index.ToString());
            }

            return GetUintToString(nameChars);
        }

        private UInt16 ReadUintValue(string paramId)
        {
            if (ramConfiguration != null)
            {
                var param = ramConfiguration.GetParameter(paramId);
                if (param != null)
                {
                    var uintAttr = param.GetAttribute(VALUE) as UInt16Attribute;

                    if (uintAttr != null)
                        return uintAttr.Value;

                }
            }

            return 0;
        }

        private string GetUintToString(UInt16[] nameArray)
        {
            var nameBytes = new List<byte> { };

            for (int i = 0; i < nameArray.Length; i++)
            {
                byte[] bytes = BitConverter.GetBytes((short)nameArray[i]);
                // BitConverter uses the machine's byte order. On a little-endian host, reversing
                // puts the high byte first, so 0x4142 yields 0x41 then 0x42.
                Array.Reverse(bytes);

                if (bytes != null)
                {
                    // Zero bytes are dropped wherever they occur, which strips the padding from a
                    // name shorter than 16 bytes.
                    if (bytes[0] != 0)
                        nameBytes.Add(bytes[0]);

                    if (bytes[1] != 0)
                        nameBytes.Add(bytes[1]);
                }
            }

            return System.Text.Encoding.ASCII.GetString(nameBytes.ToArray());
        }
        
        
        private string BuildControlParametersXml(Dictionary<string, string> ethernetParameters)
        {
            string value = "";

            if(ethernetParameters != null && ethernetParameters.Count == 5)
            {
                // Values are inserted as read, inside single quotes. The result stays empty unless
                // the map has exactly five entries.
                value = "<?xml version='1.0' encoding='UTF-8'?>" +
                    "<CetControlParameters xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'  xsi:noNamespaceSchemaLocation='CetControlParameters.xsd'>" +
                    "<ParameterGroup  id='EthernetParameters' lockedForChanges='true'>";

                value += " <Parameter id='IPAddress' lockedForChanges='true' value='" + ethernetParameters["IPAddress"] + "'/>";
                value += "<Parameter id='GatewayAddress' lockedForChanges='true' value='" + ethernetParameters["GatewayAddress"] + "'/>";
                value += "<Parameter id='Subnet' lockedForChanges='true' value='" + ethernetParameters["Subnet"] + "'/>";
                value += "<Parameter id='DHCPEnabled' lockedForChanges='true' value='" + ethernetParameters["DHCPEnabled"] + "'/>";
                value += "<Parameter id='DeviceName' lockedForChanges='true' value='" + ethernetParameters["DeviceName"] + "'/>";
                value += "</ParameterGroup></CetControlParameters>";
            }

            return value;
        }
    }
}
