/*
 * Applies ethernet control parameters, given as XML, to a device parameter model and to the system
 * topology and environment models. ExecuteService takes the XML from its first argument or,
 * failing that, from the ControlParameters attribute of the environment model;
 * ReadControlParameters turns the EthernetParameters group into an id-to-value dictionary.
 * Initialize then finds the RAM configuration, topology fieldbus attributes and device-name
 * attribute and caches them in fields, and UpdateParameterModel chooses between the embedded and
 * ADV option-board parameter sets. Initialize must run before any update method, since every write
 * goes through those cached fields. The ethernetOptionBoardPresent field carries state from the
 * board-specific writers back to UpdateParameterModel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DD.SysDev.System;
using DD.SysDev.Architecture;
using NERADeviceServicesV1.Properties;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations;
using ParametersManager.Architecture;
using System.Xml;
using System.Xml.XPath;
using ParametersManager.Valorizations.Configurations;

namespace NERADeviceServicesV1.Common
{
    class SetCurrentControlParameters : InputService
    {
        #region Variables

        /// <summary>
        /// Identifier passed to the base service in the constructor.
        /// </summary>
        private const string ServiceId = "SetCurrentControlParameters";

        /// <summary>
        /// Each element id below is appended to the inherited kernel's DomainId to look up a model.
        /// This one holds the device parameter model, whose RAM configuration receives every IC,
        /// IG, IM, PAN and DHCP write.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// Environment model: the source of the ControlParameters XML when no argument is given,
        /// and the home of the DeviceName attribute.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// System model, from which the current and new topology fieldbus attributes are read.
        /// </summary>
        private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        private const string GENERIC_INFORMATION = "GenericInformation";
        private const string VALUE_ATTRIBUTE = "Value";
        /// <summary>
        /// A parameter is written only when it has both a Value and an editing attribute; the
        /// editing attribute is checked for presence but never changed.
        /// </summary>
        private const string EDITING_ATTRIBUTE = "editing";

        private ParametersManager.Architecture.ParametersManagerBrick devicePM = null;
        /// <summary>
        /// RAM configuration of the DeviceParameters model; when it is null, every write helper
        /// returns without changing anything.
        /// </summary>
        private IConfiguration ramConfiguration = null;

        private IAttribute deviceNameAttribute = null;
        /// <summary>
        /// Value attributes of parameters O1CT and O2CT; a value of "ADV" in either one selects the
        /// option-board branch of UpdateParameterModel.
        /// </summary>
        private IAttribute o1ctAttribute = null;
        private IAttribute o2ctAttribute = null;

        /// <summary>
        /// Set by each board-specific writer and read afterwards by UpdateParameterModel; it
        /// persists between service calls, but every path that reads it rewrites it first.
        /// </summary>
        private bool ethernetOptionBoardPresent = false;

        /// <summary>
        /// Fieldbus name and address for the embedded card in the System_Current topology. The
        /// fields ending in 1 point to the same attributes under System_New, so each change is made
        /// to both.
        /// </summary>
        private IAttribute embeddedFieldBus = null;
        private IAttribute embeddedFieldBusAddress = null;
        private IAttribute embeddedFieldBus1 = null;
        private IAttribute embeddedFieldBusAddress1 = null;

        /// <summary>
        /// Same pairing for option board 1; these stay null when the system model is missing, and
        /// each write checks for null first.
        /// </summary>
        private IAttribute ob1FieldBus = null;
        private IAttribute ob1FieldBusAddress = null;
        private IAttribute ob1FieldBus1 = null;
        private IAttribute ob1FieldBusAddress1 = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Passes the fixed ServiceId and the owning device brick to the base service; all model
        /// lookups wait until ExecuteService.
        /// </summary>
        public SetCurrentControlParameters(DeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {

        }
        #endregion

        #region Service methods

        /// <summary>
        /// Arguments pass through unchanged, so ExecuteService receives the caller's array as
        /// given.
        /// </summary>
        protected override object[] DecodeParameters(object[] parameters)
        {
            return parameters;
        }

        /// <summary>
        /// The result array passes through unchanged.
        /// </summary>
        protected override object[] EncodeResult(object[] parameters)
        {
            return parameters;
        }

        /// <summary>
        /// Returns a one-element array holding true even when no XML was found or Initialize
        /// failed; exceptions from XML parsing or dictionary lookups propagate to the caller
        /// instead.
        /// </summary>
        protected override object[] ExecuteService(object[] parameters)
        {
            Dictionary<string, string> ethernetParameters = null;
            string controlParametersAsText = null;
            // Path of the environment-model attribute that holds stored XML, used only when no
            // string argument is supplied.
            string controlParameterConfigurationElementId = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters";
            string environmmentModelElementName = EnvironmentModuleElementId;

            // A string first argument takes priority; a missing or non-string argument falls back
            // to the stored attribute.
            if (parameters != null && parameters.Length > 0 && parameters[0] is string)
            {
                controlParametersAsText = parameters[0].ToString();
            }
            else if (kernel != null && kernel.DomainId != null)
            {
                // The cast uses as, so an element of another type is handled the same as a missing
                // one and leaves the text null.
                ParametersManager.Architecture.ParametersManagerBrick pmManager =
                    kernel.ElementsProvider.GetElement(kernel.DomainId + environmmentModelElementName)
                        as ParametersManager.Architecture.ParametersManagerBrick;

                if (pmManager != null)
                {
                    ParametersManager.Valorizations.Attributes.IAttribute controlParamsAttribute =
                        pmManager.GetElement(controlParameterConfigurationElementId)
                            as ParametersManager.Valorizations.Attributes.IAttribute;

                    // An empty stored value is treated like a missing one, so nothing is applied.
                    if (controlParamsAttribute != null && !string.IsNullOrEmpty(controlParamsAttribute.AsString()))
                    {
                        controlParametersAsText = controlParamsAttribute.AsString();
                    }
                }
            }

            if (!string.IsNullOrEmpty(controlParametersAsText))
            {
                // Parsing happens before Initialize, so malformed XML throws before any model is
                // looked up or changed.
                ethernetParameters = ReadControlParameters(controlParametersAsText);

                // Writes happen only when the device model was found; the topology and device-name
                // attributes are cached either way.
                if (Initialize())
                {
                    UpdateParameterModel(ethernetParameters);
                }
            }
            
            return new object[] { true };
        }

        /// <summary>
        /// Looks up the three models through the elements provider and caches attributes in fields
        /// for the writer methods. Returns true only when the device model exists, even if its RAM
        /// configuration or the system model is missing.
        /// </summary>
        private bool Initialize()
        {
            bool initialized = false;

            ParametersManager.Architecture.ParametersManagerBrick deviceModel =
                kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);

            IParametersManagerPort envParameterModel =
                kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId).parameterManagerPort;

            IParametersManagerPort sysParameterModel =
                kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + SystemModuleElementId).parameterManagerPort;

            if (deviceModel != null)
            {
                devicePM = deviceModel;
                // Replaced on every call, so each service run that has XML looks the configuration
                // up afresh.
                ramConfiguration = devicePM.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("RAM");

                if (ramConfiguration != null)
                {
                    o1ctAttribute = ramConfiguration.GetParameter("O1CT").GetAttribute(VALUE_ATTRIBUTE);
                    o2ctAttribute = ramConfiguration.GetParameter("O2CT").GetAttribute(VALUE_ATTRIBUTE);
                }

                initialized = true;
            }

            // Without the system model, the eight fieldbus fields keep their earlier values or
            // null, and the writers' null checks skip them.
            if (sysParameterModel != null)
            {
                // Current System card/Topology/Embded card Field Bus
                embeddedFieldBus = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Embedded Card Fieldbus");                
                embeddedFieldBusAddress = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Embedded Card Fieldbus Address");

                embeddedFieldBus1 = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Embedded Card Fieldbus");                
                embeddedFieldBusAddress1 = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Embedded Card Fieldbus Address");

                ob1FieldBus = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Fieldbus");                
                ob1FieldBusAddress = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Fieldbus Address");

                ob1FieldBus1 = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Option Board 1 Fieldbus");                
                ob1FieldBusAddress1 = sysParameterModel.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Option Board 1 Fieldbus Address");
            }

            // Cached whether or not the device model was found.
            deviceNameAttribute = envParameterModel.GetAttribute("MDL#Environment|CFG#ProjectInformation|ATB#DeviceName");

            return initialized;
        }

        private Dictionary<string, string> ReadControlParameters(string controlParameters)
        {
            Dictionary<string, string> ethernetParameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(controlParameters))
            {
                // Load the XML text in XmlDocument.
                XmlDocument xmlDocument = new XmlDocument();
                // Disables resolution of external resources such as DTDs during loading; LoadXml
                // still throws XmlException on malformed text.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(controlParameters);

                // Cheap check that any ParameterGroup exists before running the XPath query, which
                // searches the whole document.
                if (xmlDocument.GetElementsByTagName("ParameterGroup").Count > 0)
                {
                    XmlNode ethernetParametersNode = xmlDocument.SelectSingleNode("//ParameterGroup[@id='EthernetParameters']");
                    if (ethernetParametersNode != null)
                    {
                        // Child elements of any name are accepted; text and comment nodes have a
                        // null Attributes collection and are skipped below.
                        XmlNodeList parameterNodes = ethernetParametersNode.ChildNodes;
                        if (parameterNodes.Count > 0)
                        {
                            for (int indx = 0; indx < parameterNodes.Count; indx++)
                            {
                                string paramId = null;
                                string paramValue = null;

                                XmlNode parameterNode = parameterNodes[indx];
                                if (parameterNode.Attributes != null)
                                {
                                    // Iterate through the attributes of the node
                                    foreach (XmlAttribute xmlAttribute in parameterNode.Attributes)
                                    {
                                        // Attribute names are matched case-sensitively, and any
                                        // other attributes are ignored.
                                        if (xmlAttribute.Name == "id")
                                        {
                                            paramId = xmlAttribute.Value;
                                        }
                                        else if (xmlAttribute.Name == "value")
                                        {
                                            paramValue = xmlAttribute.Value;
                                        }
                                    }

                                    // A child is kept only if it has both id and value; for a
                                    // repeated id the first occurrence wins and later ones are
                                    // dropped.
                                    if (paramId != null && !ethernetParameters.ContainsKey(paramId) && paramValue != null)
                                    {
                                        ethernetParameters.Add(paramId, paramValue);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ethernetParameters;
        }

        /// <summary>
        /// Picks which board's addresses to write based on O1CT and O2CT. When an option board was
        /// written and the ADV and embedded addresses and DHCP values in RAM are then identical, it
        /// calls UpdateDhcpEnabled for IM00 with "true" and zeroes the embedded addresses. Does
        /// nothing on an empty map and always returns true.
        /// </summary>
        private bool UpdateParameterModel(Dictionary<string, string> ethernetParameters)
        {
            if (ethernetParameters != null && ethernetParameters.Count > 0)
            {
                // The comparison is exact and case-sensitive against "ADV"; a null attribute
                // counts as not ADV.
                if ((o1ctAttribute != null && o1ctAttribute.AsString().Equals("ADV")) ||
                    (o2ctAttribute != null && o2ctAttribute.AsString().Equals("ADV")))
                {
                    // The ADV writer runs first because it clears the embedded fieldbus entries.
                    // The embedded writer below sets them again when Embedded_ keys are supplied,
                    // so swapping the two calls would leave them cleared.
                    UpdateEthAdvBoardParameters(ethernetParameters);

                    if (ethernetParameters.ContainsKey("Embedded_IPAddress")
                       && ethernetParameters.ContainsKey("Embedded_Subnet")
                       && ethernetParameters.ContainsKey("Embedded_GatewayAddress"))
                    {
                        // When ADV board is the only ethernet board we need default ip address configured in embedded controlcard also
                        UpdateEthEmbBoardParametersWithAdv(ethernetParameters);
                    }
                }
                else
                {
                    // Without an ADV board, the plain IPAddress, GatewayAddress, Subnet and
                    // DHCPEnabled keys go to the embedded card parameters.
                    UpdateEthEmbBoardParameters(ethernetParameters);
                }

                // if current ADV ethernet board DHCP and fixed IP parameters and embedded DHCP and fixed parameters are same set default values in Embedded
                if (ethernetOptionBoardPresent && IsEmbeddedAndAdvancedIpAddressParametersSame())
                {
                    // Whenever OB1CT is ADV with default Ip and EMB with same IP address, need to change EMB DHCP based to true and IP, subnet, gateway also will be in default state.
                    UpdateDhcpEnabled("IM00", "true");
                    SetDefaultIpAddressToEmbedded();
                }
            }

            return true;
        }

        /// <summary>
        /// Used in the ADV case when Embedded_ keys are present. Writes the Embedded_ addresses to
        /// IC0x, IG0x and IM0x and the DHCP value to IM00, and sets both embedded fieldbus entries
        /// to the Modbus_TCP resource at that address. It rewrites both option-board entries using
        /// the plain IPAddress key and writes the device name a second time with the same value.
        /// </summary>
        private void UpdateEthEmbBoardParametersWithAdv(Dictionary<string, string> ethernetParameters)
        {
            List<string> ipAddressIDs = null;
            List<string> gatewayIDs = null;
            List<string> subnetIDs = null;
            string dhcpID = null;

            string ipAddress = ethernetParameters["Embedded_IPAddress"];
            string gatewayAddress = ethernetParameters["Embedded_GatewayAddress"];
            string subnet = ethernetParameters["Embedded_Subnet"];
            // Every key read here must be in the map; the dictionary indexer throws
            // KeyNotFoundException otherwise.
            string dhcpEnabled = ethernetParameters["Embedded_DHCPEnabled"];
            string deviceName = ethernetParameters["DeviceName"];

            // Embedded ethernet board --- IC01, IC02, IC03, IC04
            ipAddressIDs = new List<string>() { "IC01", "IC02", "IC03", "IC04" };
            // Embedded ethernet board --- IG01, IG02, IG03, IG04
            gatewayIDs = new List<string>() { "IG01", "IG02", "IG03", "IG04" };
            // Embedded ethernet board --- IM01, IM02, IM03, IM04
            subnetIDs = new List<string>() { "IM01", "IM02", "IM03", "IM04" };
            // Embedded ethernet board --- IM00
            dhcpID = "IM00";

            // The ADV option board keeps its ethernet settings
            ethernetOptionBoardPresent = true;

            // Field Bus 'Embedded_FieldBus' and Address Are Current         
            if (embeddedFieldBus != null)
            {
                // Fieldbus is set to Modbus TCP at the embedded IP. The option-board fieldbus
                // entries keep the ADV board values.
                embeddedFieldBus.ChangeFrom(this, Resources.Modbus_TCP, true);
            }
            if (embeddedFieldBusAddress != null)
            {
                embeddedFieldBusAddress.ChangeFrom(this, ipAddress, true);
            }

            //Field Bus 'Embedded_FieldBus' and Address Are New
            if (embeddedFieldBus1 != null)
            {
                embeddedFieldBus1.ChangeFrom(this, Resources.Modbus_TCP, true);
            }
            if (embeddedFieldBusAddress1 != null)
            {
                embeddedFieldBusAddress1.ChangeFrom(this, ipAddress, true);
            }

            // Field Bus 'Option_Board' and Address Are Current
            if (ob1FieldBus != null)
            {
                // The option-board fieldbus text is the EtherNetIP and Modbus_TCP resources joined
                // by a slash, the same value that UpdateEthAdvBoardParameters writes.
                ob1FieldBus.ChangeFrom(this, Resources.EtherNetIP + "/" + Resources.Modbus_TCP, true);
            }
            if (ob1FieldBusAddress != null)
            {
                ob1FieldBusAddress.ChangeFrom(this, ethernetParameters["IPAddress"], true);
            }

            //Field Bus 'Option_Board' and Address Are New
            if (ob1FieldBus1 != null)
            {
                ob1FieldBus1.ChangeFrom(this, Resources.EtherNetIP + "/" + Resources.Modbus_TCP, true);
            }
            if (ob1FieldBusAddress1 != null)
            {
                ob1FieldBusAddress1.ChangeFrom(this, ethernetParameters["IPAddress"], true);
            }

            // Each address is split into octets and written to the four parameters of its list in
            // list order.
            WriteIpAddressParameters(ipAddressIDs, ipAddress);
            WriteIpAddressParameters(gatewayIDs, gatewayAddress);
            WriteIpAddressParameters(subnetIDs, subnet);
            UpdateDeviceName(deviceName);

            // DHCP is written last; an empty value leaves IM00 unchanged.
            UpdateDhcpEnabled(dhcpID, dhcpEnabled);
        }

        /// <summary>
        /// Used when neither O1CT nor O2CT is ADV. The embedded card takes the plain keys, its
        /// fieldbus entries are set to the Modbus_TCP resource at IPAddress, and all four
        /// option-board fieldbus entries are set to empty strings.
        /// </summary>
        private void UpdateEthEmbBoardParameters(Dictionary<string, string> ethernetParameters)
        {
            List<string> ipAddressIDs = null;
            List<string> gatewayIDs = null;
            List<string> subnetIDs = null;
            string dhcpID = null;

            string ipAddress = ethernetParameters["IPAddress"];
            string gatewayAddress = ethernetParameters["GatewayAddress"];
            string subnet = ethernetParameters["Subnet"];
            string dhcpEnabled = ethernetParameters["DHCPEnabled"];
            string deviceName = ethernetParameters["DeviceName"];

            // Embedded ethernet board --- IC01, IC02, IC03, IC04
            ipAddressIDs = new List<string>() { "IC01", "IC02", "IC03", "IC04" };
            // Embedded ethernet board --- IG01, IG02, IG03, IG04
            gatewayIDs = new List<string>() { "IG01", "IG02", "IG03", "IG04" };
            // Embedded ethernet board --- IM01, IM02, IM03, IM04
            subnetIDs = new List<string>() { "IM01", "IM02", "IM03", "IM04" };
            // Embedded ethernet board --- IM00
            dhcpID = "IM00";

            // Cleared so that UpdateParameterModel skips the ADV/embedded comparison.
            ethernetOptionBoardPresent = false;

            //Field Bus 'Embedded_FieldBus' and Address Are Current
            if (embeddedFieldBus != null)
            {
                embeddedFieldBus.ChangeFrom(this, Resources.Modbus_TCP, true);
            }
            if (embeddedFieldBusAddress != null)
            {
                embeddedFieldBusAddress.ChangeFrom(this, ipAddress, true);
            }

            //Field Bus 'Embedded_FieldBus' and Address Are New
            if (embeddedFieldBus1 != null)
            {
                embeddedFieldBus1.ChangeFrom(this, Resources.Modbus_TCP, true);
            }
            if (embeddedFieldBusAddress1 != null)
            {
                embeddedFieldBusAddress1.ChangeFrom(this, ipAddress, true);
            }

            //Field Bus 'Option_Board' and Address Are Current
            if (ob1FieldBus != null)
            {
                ob1FieldBus.ChangeFrom(this, string.Empty, true);
            }
            if (ob1FieldBusAddress != null)
            {
                ob1FieldBusAddress.ChangeFrom(this, string.Empty, true);
            }

            //Field Bus 'Option_Board' and Address Are New
            if (ob1FieldBus1 != null)
            {
                ob1FieldBus1.ChangeFrom(this, string.Empty, true);
            }
            if (ob1FieldBusAddress1 != null)
            {
                ob1FieldBusAddress1.ChangeFrom(this, string.Empty, true);
            }

            WriteIpAddressParameters(ipAddressIDs, ipAddress);
            WriteIpAddressParameters(gatewayIDs, gatewayAddress);
            WriteIpAddressParameters(subnetIDs, subnet);
            UpdateDeviceName(deviceName);

            UpdateDhcpEnabled(dhcpID, dhcpEnabled);
        }

        /// <summary>
        /// Writes the plain keys to the option-board set IC1x, IG1x and IM1x and the DHCP value to
        /// IM10. Sets both option-board fieldbus entries to EtherNetIP/Modbus_TCP at IPAddress and
        /// empties all four embedded fieldbus entries.
        /// </summary>
        private void UpdateEthAdvBoardParameters(Dictionary<string, string> ethernetParameters)
        {
            List<string> ipAddressIDs = null;
            List<string> gatewayIDs = null;
            List<string> subnetIDs = null;
            string dhcpID = null;

            string ipAddress = ethernetParameters["IPAddress"];
            string gatewayAddress = ethernetParameters["GatewayAddress"];
            string subnet = ethernetParameters["Subnet"];
            string dhcpEnabled = ethernetParameters["DHCPEnabled"];
            string deviceName = ethernetParameters["DeviceName"];

            // Option board ethernet board --- IC11, IC12, IC13, IC14
            ipAddressIDs = new List<string>() { "IC11", "IC12", "IC13", "IC14" };
            // Option board ethernet board --- IG11, IG12, IG13, IG14
            gatewayIDs = new List<string>() { "IG11", "IG12", "IG13", "IG14" };
            // Option board ethernet board --- IM11, IM12, IM13, IM14
            subnetIDs = new List<string>() { "IM11", "IM12", "IM13", "IM14" };
            // Option board ethernet board --- IM10
            dhcpID = "IM10";

            // Read by UpdateParameterModel.
            ethernetOptionBoardPresent = true;

            //Field Bus 'Option_Board' and Address Are Current
            if (ob1FieldBus != null)
            {
                ob1FieldBus.ChangeFrom(this, Resources.EtherNetIP + "/" + Resources.Modbus_TCP, true);
            }
            if (ob1FieldBusAddress != null)
            {
                ob1FieldBusAddress.ChangeFrom(this, ipAddress, true);
            }

            //Field 'Option_Board' and Address Are New
            if (ob1FieldBus1 != null)
            {
                ob1FieldBus1.ChangeFrom(this, Resources.EtherNetIP + "/" + Resources.Modbus_TCP, true);
            }
            if (ob1FieldBusAddress1 != null)
            {
                ob1FieldBusAddress1.ChangeFrom(this, ipAddress, true);
            }

            //Field Bus 'Embedded_FieldBus' and Address Are Current
            if (embeddedFieldBus != null)
            {
                embeddedFieldBus.ChangeFrom(this, string.Empty, true);
            }
            if (embeddedFieldBusAddress != null)
            {
                embeddedFieldBusAddress.ChangeFrom(this, string.Empty, true);
            }

            //Field Bus 'Embedded_FieldBus' and Address Are New
            if (embeddedFieldBus1 != null)
            {
                embeddedFieldBus1.ChangeFrom(this, string.Empty, true);
            }
            if (embeddedFieldBusAddress1 != null)
            {
                embeddedFieldBusAddress1.ChangeFrom(this, string.Empty, true);
            }

            WriteIpAddressParameters(ipAddressIDs, ipAddress);
            WriteIpAddressParameters(gatewayIDs, gatewayAddress);
            WriteIpAddressParameters(subnetIDs, subnet);
            UpdateDeviceName(deviceName);

            UpdateDhcpEnabled(dhcpID, dhcpEnabled);
        }

        /// <summary>
        /// Zeroes all twelve embedded address octets; the caller sets the DHCP parameter IM00
        /// separately.
        /// </summary>
        private void SetDefaultIpAddressToEmbedded()
        {
            // Embedded ethernet board params --- IC01, IC02, IC03, IC04
            List<string> ipAddressIDs = new List<string>() { "IC01", "IC02", "IC03", "IC04" };
            // Embedded ethernet board params --- IG01, IG02, IG03, IG04
            List<string> gatewayIDs = new List<string>() { "IG01", "IG02", "IG03", "IG04" };
            // Embedded ethernet board params --- IM01, IM02, IM03, IM04
            List<string> subnetIDs = new List<string>() { "IM01", "IM02", "IM03", "IM04" };

            // Write Default Ip Address '0.0.0.0' for IC01, IC02, IC03, IC04
            WriteIpAddressParameters(ipAddressIDs, "0.0.0.0");

            // Write Default Gateway '0.0.0.0' for IG01, IG02, IG03, IG04
            WriteIpAddressParameters(gatewayIDs, "0.0.0.0");

            // Write Default Subnet mask '0.0.0.0' for IM01, IM02, IM03, IM04
            WriteIpAddressParameters(subnetIDs, "0.0.0.0");
        }

        // Compares the ADV board IP, gateway, subnet and DHCP parameters with the embedded ones.
        private bool IsEmbeddedAndAdvancedIpAddressParametersSame()
        {
            // The lists pair by position: IC11 with IC01 through IC14 with IC04, and likewise for
            // the gateway and subnet lists.
            List<string> advIpAddressIds = new List<string>() { "IC11", "IC12", "IC13", "IC14" };
            List<string> advGatewayIds = new List<string>() { "IG11", "IG12", "IG13", "IG14" };
            List<string> advSubnetIds = new List<string>() { "IM11", "IM12", "IM13", "IM14" };

            List<string> embIpAddressIds = new List<string>() { "IC01", "IC02", "IC03", "IC04" };
            List<string> embGatewayIds = new List<string>() { "IG01", "IG02", "IG03", "IG04" };
            List<string> embSubnetIds = new List<string>() { "IM01", "IM02", "IM03", "IM04" };

            // Thirteen comparisons joined by &&: four IP, four gateway and four subnet octets,
            // then DHCP IM00 against IM10. Evaluation stops at the first difference and returns
            // false.
            return (IsSameParameters(advIpAddressIds[0], embIpAddressIds[0]) &&
                IsSameParameters(advIpAddressIds[1], embIpAddressIds[1]) &&
                IsSameParameters(advIpAddressIds[2], embIpAddressIds[2]) &&
                IsSameParameters(advIpAddressIds[3], embIpAddressIds[3])) &&
                (IsSameParameters(advGatewayIds[0], embGatewayIds[0]) &&
                IsSameParameters(advGatewayIds[1], embGatewayIds[1]) &&
                IsSameParameters(advGatewayIds[2], embGatewayIds[2]) &&
                IsSameParameters(advGatewayIds[3], embGatewayIds[3])) &&
                (IsSameParameters(advSubnetIds[0], embSubnetIds[0]) &&
                IsSameParameters(advSubnetIds[1], embSubnetIds[1]) &&
                IsSameParameters(advSubnetIds[2], embSubnetIds[2]) &&
                IsSameParameters(advSubnetIds[3], embSubnetIds[3]) && 
                IsSameParameters("IM00", "IM10"));
        }

        /// <summary>
        /// Method to compare the parameters of the parameters ids
        /// </summary>
        /// <param name="parameter1Id">Parameter 1 id</param>
        /// <param name="parameter2Id">Parameter 2 id</param>
        /// <returns>True, if parameter id values are same otherwise false</returns>
        private bool IsSameParameters(string parameter1Id, string parameter2Id)
        {
            // Compares the displayed form of both Value attributes in the RAM configuration;
            // returns false when that configuration is null.
            return (ramConfiguration != null && ramConfiguration.GetParameter(parameter1Id).GetAttribute(VALUE_ATTRIBUTE).AsDisplayedValue() ==
            ramConfiguration.GetParameter(parameter2Id).GetAttribute(VALUE_ATTRIBUTE).AsDisplayedValue());            
        }

        /// <summary>
        /// Method to iterate through the each IP address and configure the individual octets to the model.
        /// </summary>
        /// <param name="codes">List of parameter ids</param>
        /// <param name="ipAddress">IP address</param>
        private void WriteIpAddressParameters(List<string> codes, string ipAddress)
        {   
            string[] ipAddressParsed = ipAddress.Split('.');
            int index = 0;

            if (ramConfiguration == null)
            {
                return;
            }

            foreach (string code in codes)
            {
                IParameter oParameter = ramConfiguration.GetParameter(code);

                // Codes without a Value or editing attribute are skipped, and the octet index
                // advances only on a write, so the next written code receives the skipped octet.
                if (oParameter != null && oParameter.GetAttribute(VALUE_ATTRIBUTE) != null && oParameter.GetAttribute(EDITING_ATTRIBUTE) != null)
                {
                    oParameter.GetAttribute(VALUE_ATTRIBUTE).ChangeFrom(this, ipAddressParsed[index++], true);
                }
            }
        }

        /// <summary>
        /// Packs up to sixteen ASCII characters into eight 16-bit values, two characters each with
        /// the first in the high byte, and writes them to PAN0 through PAN7. It then rebuilds the
        /// text from those values for the environment model.
        /// </summary>
        private void UpdateDeviceName(string devName)
        {
            ushort[] uintNameArray = new ushort[8];
            byte[] byteNameArray = new byte[16];

            // Names longer than sixteen characters are cut to sixteen; shorter ones leave the rest
            // of the buffer as zero bytes.
            Encoding.ASCII.GetBytes(devName, 0, Math.Min(devName.Length, byteNameArray.Length), byteNameArray, 0);
            int index = 0;

            for (int i = 0; i < 8; i++)
            {
                byte[] arr = new byte[2];
                // The pair is filled in reverse so that BitConverter on a little-endian platform
                // puts the first character in the high byte. For "AB", arr[1] is 0x41, arr[0] is
                // 0x42, and PAN0 becomes 0x4142 = 16706.
                for (int j = 1; j >= 0; j--)
                {
                    arr[j] = byteNameArray[index];
                    index++;
                }

                ushort Val;
                Val = BitConverter.ToUInt16(arr, 0);

                uintNameArray[i] = Val;
                // PAN parameters are written one at a time; UpdatePANIdToModel skips a missing one
                // without stopping the loop.
                UpdatePANIdToModel("PAN" + i.ToString(), Val);
            }

            // The environment name is decoded from the packed values rather than taken from
            // devName, so it reflects the sixteen-character cut.
            UpdateDeviceNameInEnvironmentModel(GetUintToString(uintNameArray));
        }

        private void UpdateDeviceNameInEnvironmentModel(string deviceName)
        {
            deviceNameAttribute.ChangeFrom(this, deviceName, true);
        } 

        /// <summary>
        /// Reverses the packing done by UpdateDeviceName: each value's bytes are put high byte
        /// first and zero bytes are dropped, so 0x4142 followed by 0x0000 gives "AB". Zero bytes
        /// are dropped wherever they occur, not only as trailing padding.
        /// </summary>
        private string GetUintToString(ushort[] nameArray)
        {
            List<byte> tempNameArray = new List<byte>();

            for (int indx = 0; indx < nameArray.Length; indx++)
            {
                // The cast to short keeps the same sixteen bits; on a little-endian platform
                // GetBytes returns them low byte first, hence the reverse below.
                byte[] uintToByte = BitConverter.GetBytes((short)nameArray[indx]);

                Array.Reverse(uintToByte);

                if (uintToByte != null)
                {
                    if (uintToByte[0] != 0)
                    {
                        tempNameArray.Add(uintToByte[0]);
                    }

                    if (uintToByte[1] != 0)
                    {
                        tempNameArray.Add(uintToByte[1]);
                    }
                }
            }

            return ASCIIEncoding.ASCII.GetString(tempNameArray.ToArray());
        }

        /// <summary>
        /// Writes one PAN value to the RAM configuration and returns the result of ChangeFrom.
        /// Returns false when the configuration, the parameter, or its Value or editing attribute
        /// is missing.
        /// </summary>
        private bool UpdatePANIdToModel(string paramId, ushort paramValue)
        {
            bool isValueUpdated = false;

            if (ramConfiguration != null)
            {
                IParameter oParameter = ramConfiguration.GetParameter(paramId);

                if (oParameter != null && oParameter.GetAttribute(VALUE_ATTRIBUTE) != null && oParameter.GetAttribute(EDITING_ATTRIBUTE) != null)
                {
                    isValueUpdated = oParameter.GetAttribute(VALUE_ATTRIBUTE).ChangeFrom(this, paramValue, true);
                }
            }

            return isValueUpdated;
        }

        /// <summary>
        /// Maps the text flag to the enumerator value of the given DHCP parameter: exactly "true"
        /// gives 2 and any other non-empty text gives 0. Null or empty text writes nothing and
        /// returns false.
        /// </summary>
        private bool UpdateDhcpEnabled(string paramId, string dhcpEnabled)
        {
            bool isValueUpdated = false;

            if (!string.IsNullOrEmpty(dhcpEnabled))
            {
                if (dhcpEnabled.Equals("true"))
                {
                    isValueUpdated = UpdateEnumeratorParamValueToModel(paramId, 2);
                }
                else
                {
                    isValueUpdated = UpdateEnumeratorParamValueToModel(paramId, 0);
                }
            }

            return isValueUpdated;
        }

        /// <summary>
        /// This method will update the enumerator type of parameter value to the model.
        /// </summary>
        /// <param name="enumerableParameterId">Enumerable parameter</param>
        /// <param name="paramValueToUpdate">Parameter value to update</param>
        /// <returns>True, if the value was updated otherwise false</returns>
        protected bool UpdateEnumeratorParamValueToModel(string enumerableParameterId, short paramValueToUpdate)
        {
            // Returns the ChangeFrom result, or false when the RAM configuration, the parameter,
            // or its Value or editing attribute is missing.
            bool isValueUpdated = false;

            if (ramConfiguration != null)
            {
                IParameter oParameter = ramConfiguration.GetParameter(enumerableParameterId);

                if (oParameter != null && oParameter.GetAttribute(VALUE_ATTRIBUTE) != null && oParameter.GetAttribute(EDITING_ATTRIBUTE) != null)
                {
                    isValueUpdated = oParameter.GetAttribute(VALUE_ATTRIBUTE).ChangeFrom(this, paramValueToUpdate, true);
                }
            }

            return isValueUpdated;
        }
#endregion
    }
}
