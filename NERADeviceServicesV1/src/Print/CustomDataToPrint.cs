/*
 * Builds a parameter report as XML table markup for a Modbus TCP Ethernet setup, reading its
 * values from a device parameter manager. DoExecute stores the caller's title and data source id
 * in fields. Only for the "ModbusTCPCustom" source does it replace a default empty table with the
 * full report from GetModbusTCPCustom. That method writes a ParameterTable root with column
 * mappings and a two-column header, then a series of NestedTable sections. Each section is opened
 * by WriteGroupTable, filled with Parameter rows by WriteParameter and closed by
 * WriteGroupTableEnd, so every open must be matched by exactly one end call, in nesting order.
 * Values come from the RAM configuration and several named configurations of the DeviceParameters
 * model, and the I/O mapping section also uses a lookup of I/O scan parameters keyed by Modbus
 * address, built on first use and then cached.
 */
namespace NERADeviceServicesV1.Print
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
    using ArchitectureLayer.Services;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Groups;
    using ParametersManager.Valorizations.Model;
    using DD.SysDev.Architecture;

    /// <summary>
    /// Runs as a synchronous service registered under serviceId. The report inputs live in instance
    /// fields that DoExecute overwrites on each matching call before any output is built.
    /// </summary>
    internal class CustomDataToPrint : SynchronousService
    {
        /// <summary>
        /// Identifies FDT document variables for GetFdtDocumentVariableMapping. FdtDocVar_Unit has
        /// no case in that switch, so it maps to null and would be skipped when mappings are
        /// written.
        /// </summary>
        protected enum eFdtDocVariable
        {
            FdtDocVar_Name = 0,
            FdtDocVar_Descriptor = 1,
            FdtDocVar_Display = 2,
            FdtDocVar_Unit = 3,
            FdtDocVar_LowerRange = 4,
            FdtDocVar_UpperRange = 5,
            FdtDocVar_StatusFlag = 6
        }

        /// <summary>
        /// Element-id suffixes that the constructor appends to the kernel's DomainId to locate the
        /// system-level and the device-level parameter manager bricks.
        /// </summary>
        const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        const string DeviceParametersModel = "DeviceParameters";
        /// <summary>
        /// Element and attribute names used in the emitted XML. Each constant is written verbatim,
        /// so changing one changes the output format of every section that uses it.
        /// </summary>
        const string _XMLELEMENT_PARAMTABLE = "ParameterTable";

        const string _XMLELEMENT_FDTDOCVAR = "FdtDocumentVariables";
        const string _XMLELEMENT_FDTMAPPING = "FdtMapping";
        const string _XMLELEMENT_TABLEHEADER = "TableHeader";
        const string _XMLELEMENT_COLUMNHEADER = "ColumnHeader";
        const string _XMLELEMENT_NESTEDTABLE = "NestedTable";
        const string _XMLELEMENT_PARAMETER = "Parameter";
        const string _XMLELEMENT_ATTRIBUTE = "Attribute";
        const string _XMLELEMENTATTRIB_ID = "id";
        const string _XMLELEMENTATTRIB_LABEL = "label";
        const string _XMLELEMENTATTRIB_FDTID = "fdtId";
        const string _XMLELEMENTATTRIB_COLID = "colId";
        const string _XMLELEMENTATTRIB_VALUE = "value";
        const string _XMLELEMENTATTRIB_ALIGN = "align";
        const string _XMLELEMENTATTRIB_PREFIX = "prefix";
        const string _XMLELEMENTATTRIB_COLSPAN = "colspan";
        const string _XMLELEMENTATTRIB_BGCOLOR = "bgcolor";
        const string _XMLELEMENTATTRIB_FDTDESC = "descriptor";
        const string _XMLELEMENTATTRIB_FDTDISP = "display";
        /// <summary>
        /// Per-call inputs copied from DoExecute's arguments. The title becomes the root table's id
        /// and label in GetModbusTCPCustom, so it must be set before that method runs.
        /// </summary>
        bool online;
        string title;
        string representationId;
        string dataSourceId;

        const string serviceId = "CustomDataToPrint";

        /// <summary>
        /// devicePm is null when the device brick is not found. deviceModel and ramConfiguration
        /// are then left null too, and the configuration properties below must not be read.
        /// </summary>
        ParametersManagerBrick devicePm;
        IModel deviceModel;
        IConfiguration ramConfiguration;
        /// <summary>
        /// Name attributes of the two option-board slots, taken from the system parameter manager.
        /// Either stays null if that manager is missing or the element found is not an IAttribute.
        /// </summary>
        IAttribute _optionBoard1NameAttr;
        IAttribute _optionBoard2NameAttr;

        /// <summary>
        /// Cache of I/O scan parameters keyed by their mbAddress text. WriteIoProfileModbus builds
        /// it on first use and it is then kept for the life of the instance, so later executions
        /// reuse it without re-reading the group.
        /// </summary>
        Dictionary<string, DeviceParam> ioParameterList;
        /// <summary>
        /// Resolves both parameter managers once. A missing brick is tolerated: the null checks
        /// leave the dependent fields null, and GetModbusTCPCustom then emits only the mappings and
        /// the header.
        /// </summary>
        public CustomDataToPrint(IDeviceBrick serviceOwner)
            : base(serviceId, serviceOwner)
        {
            ParametersManagerBrick systemPm = serviceOwner.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(serviceOwner.Kernel.DomainId + SystemModuleElementId);
            devicePm = serviceOwner.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(serviceOwner.Kernel.DomainId + DeviceModuleElementId);

            if (devicePm != null)
            {
                deviceModel = devicePm.GetModel(DeviceParametersModel);
                ramConfiguration = deviceModel.GetConfiguration("RAM");
            }
            if (systemPm != null)
            {
                // Each path walks the Topology model through nested current configurations down to
                // the option board's Name attribute. The two paths differ only in the slot number.
                _optionBoard1NameAttr = systemPm.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name") as IAttribute;
                _optionBoard2NameAttr = systemPm.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name") as IAttribute;
            }
        }

        /// <summary>
        /// True when either option board's name starts with the given prefix, using a
        /// culture-sensitive, case-sensitive comparison. A null attribute counts as an absent
        /// board.
        /// </summary>
        private bool IsAdvancedBoardPresent
        {
            get
            {
                if ((_optionBoard1NameAttr != null && (_optionBoard1NameAttr.AsString().StartsWith("EtherNet/IP - ModbusTCP"))) ||
                   (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith("EtherNet/IP - ModbusTCP"))
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Each configuration property looks the model and configuration up again on every access
        /// instead of caching them. They dereference devicePm directly, and every use shown sits
        /// inside GetModbusTCPCustom's deviceModel check, which implies devicePm is non-null.
        /// </summary>
        private IConfiguration GenericInfomationConfiguration
        {
            get
            {
                string configurationId = "GenericInformation";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);
            }
        }

        private IConfiguration IoScanningConfiguration
        {
            get
            {
                string configurationId = "IOScanningConfiguration";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);
            }
        }

        private IConfiguration DnsConfiguration
        {
            get
            {
                string configurationId = "BasicDNS";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);
            }
        }

        private IConfiguration FdrConfiguration
        {
            get
            {

                string configurationId = "BasicFDRConfiguration";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);
            }
        }

        private IConfiguration SnmpConfiguration
        {
            get
            {
                string configurationId = "SNMP";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);
            }
        }

        private IConfiguration SntpConfiguration
        {
            get
            {
                string configurationId = "SNTP";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);
            }
        }
        /// <summary>
        /// Expects exactly five arguments: an online flag, the title, the data source id, the
        /// representation id and a fifth value. Any other count, or a null array, returns the empty
        /// table. A cast throws if an argument has the wrong type, and the result is a one-element
        /// array holding an XML string.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Built up front so that every path not matching a handled source still returns XML
            // with the same root element.
            string xmlData = GetXmlEmptyDataTable();
            if (arguments != null && arguments.Length == 5)
            {
                this.online = (bool)arguments[0];

                this.title = (string)arguments[1];

                // getting data source Id
                // e.g BasicFaults or Faults or Warnings or MF10_M1_ModbusTCP etc
                this.dataSourceId = (string)arguments[2];

                // getting dataPresentationManagerId e.g. PrintFaults
                this.representationId = (string)arguments[3];

                // Only this data source id is handled; for example "Faults" leaves xmlData as the
                // "Empty" table.
                if (dataSourceId == "ModbusTCPCustom")
                {
                    xmlData = GetModbusTCPCustom();
                }
            }
            return new object[1] { xmlData };
        }

        /// <summary>
        /// Writes the whole report into returnStringBuilder. ToString is called only after both
        /// writers are disposed, so buffered output has been flushed. No XML declaration is
        /// written, so the result is a single ParameterTable element.
        /// </summary>
        string GetModbusTCPCustom()
        {
            StringBuilder returnStringBuilder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(returnStringBuilder))
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
                {
                    // Only Descriptor and Display are listed, so at most two FdtMapping entries
                    // are written: descriptor to LongLabel and display to CurrentValue. These are
                    // the same ids as the two columns declared in the header below.
                    Dictionary<eFdtDocVariable, string> fdtDocVarNameDictionary = new Dictionary<eFdtDocVariable, string>()
                                            {
                                                { eFdtDocVariable.FdtDocVar_Descriptor, _XMLELEMENTATTRIB_FDTDESC },
                                                { eFdtDocVariable.FdtDocVar_Display, _XMLELEMENTATTRIB_FDTDISP }
                                            };

                    xmlWriter.WriteStartElement(_XMLELEMENT_PARAMTABLE);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, this.title);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, this.title);

                    xmlWriter.WriteStartElement(_XMLELEMENT_FDTDOCVAR);
                    foreach (var fdtDocVar in fdtDocVarNameDictionary.Keys)
                    {
                        var fdtDocVarName = GetFdtDocumentVariableMapping(fdtDocVar);

                        // A variable without a mapping yields null and is skipped rather than
                        // written with an empty id.
                        if (!string.IsNullOrEmpty(fdtDocVarName))
                        {
                            xmlWriter.WriteStartElement(_XMLELEMENT_FDTMAPPING);
                            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_FDTID, fdtDocVarNameDictionary[fdtDocVar]);
                            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, fdtDocVarName);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();

                    // Declares the two columns. WriteParameter refers back to them through colId
                    // "LongLabel" and "CurrentValue", so those ids must stay in step with these
                    // headers.
                    xmlWriter.WriteStartElement(_XMLELEMENT_TABLEHEADER);
                    xmlWriter.WriteStartElement(_XMLELEMENT_COLUMNHEADER);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, "LongLabel");
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, Properties.Resources.LongLabel);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement(_XMLELEMENT_COLUMNHEADER);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, "CurrentValue");
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, Properties.Resources.CurrentValue);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();

                    // Without a device model none of the sections below can be read, so the table
                    // is closed with only its mappings and header.
                    if (deviceModel != null)
                    {
                        // The basic Ethernet rows read the Value attribute of parameters in this
                        // group rather than a configuration.
                        IGroup ethernetParameterConfigurationGroup = deviceModel.GetGroup("EthernetParameterBasicGroup");

                        // Opens two nested sections, at level 0 and then level 1. The pair of
                        // WriteGroupTableEnd calls after the swap-word row closes both.
                        WriteGroupTable(xmlWriter, Properties.Resources.GenericEthernetSettings, 0);
                        WriteGroupTable(xmlWriter, Properties.Resources.IPAddress, 1);

                        // Read DeviceName value since it's composite and display our constructed string
                        string devicenameValue = ReadDeviceName();
                        WriteParameter(xmlWriter, "devicename", Properties.Resources.Devicename, devicenameValue);

                        // IM00 uses AsDisplayedValue, its display text, whereas the address octets
                        // below use AsString, the raw value text.
                        string ipassignmentValue = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IM00").GetAttribute("Value")).AsDisplayedValue();
                        WriteParameter(xmlWriter, "IPassignmentmode", Properties.Resources.IPassignmentmode, ipassignmentValue);

                        // Since 16 bits are not supported to be composted to 4 8 bit param, we need to create our own value to display
                        string C1 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IC01").GetAttribute("Value")).AsString(); ;
                        string C2 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IC02").GetAttribute("Value")).AsString(); ;
                        string C3 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IC03").GetAttribute("Value")).AsString(); ;
                        string C4 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IC04").GetAttribute("Value")).AsString(); ;

                        WriteParameter(xmlWriter, "ipaddress", Properties.Resources.IPAddress, string.Format("{0}.{1}.{2}.{3}", C1, C2, C3, C4));

                        // C1 to C4 are reassigned, first for the subnet mask and then for the
                        // gateway. Each block reads its 01 to 04 parameters into octet order
                        // before formatting.
                        C1 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IM01").GetAttribute("Value")).AsString(); ;
                        C2 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IM02").GetAttribute("Value")).AsString(); ;
                        C3 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IM03").GetAttribute("Value")).AsString(); ;
                        C4 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IM04").GetAttribute("Value")).AsString(); ;
                        WriteParameter(xmlWriter, "subnetmask", Properties.Resources.Subnetmask, string.Format("{0}.{1}.{2}.{3}", C1, C2, C3, C4));

                        C1 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IG01").GetAttribute("Value")).AsString(); ;
                        C2 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IG02").GetAttribute("Value")).AsString(); ;
                        C3 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IG03").GetAttribute("Value")).AsString(); ;
                        C4 = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("IG04").GetAttribute("Value")).AsString(); ;
                        WriteParameter(xmlWriter, "gatewayaddress", Properties.Resources.Gatewayaddress, string.Format("{0}.{1}.{2}.{3}", C1, C2, C3, C4));

                        // RDS1 and StormProtection also come from the Ethernet group and are shown
                        // as display text.
                        string RDS1Value = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("RDS1").GetAttribute("Value")).AsDisplayedValue();
                        WriteParameter(xmlWriter, "ratesettings", Properties.Resources.Ratesetting, RDS1Value);

                        string STP1Value = ((IAttribute)ethernetParameterConfigurationGroup.GetParameter("StormProtection").GetAttribute("Value")).AsDisplayedValue();
                        WriteParameter(xmlWriter, "StormProtection", Properties.Resources.Print_Storm_Protection, STP1Value);

                        // adding ram parameter also
                        // Writing TWOEValue parameter
                        string twoeValue = ((IAttribute)ramConfiguration.GetParameter("TWOE").GetAttribute("Value")).AsDisplayedValue();
                        // Swap word order is read from the RAM configuration rather than the
                        // Ethernet group, yet it is listed inside the IP Address section.
                        WriteParameter(xmlWriter, "Swapwordorder", Properties.Resources.Swapwordorder, twoeValue);

                        // Closes the IP Address section first, then Generic Ethernet Settings.
                        WriteGroupTableEnd(xmlWriter);
                        WriteGroupTableEnd(xmlWriter);

                        // The remaining sections are siblings at level 0 and appear in this order.
                        // Each opens and closes its own NestedTable.
                        WriteProtocolAndProfileInformation(xmlWriter);

                        WriteFDRInformation(xmlWriter);

                        WriteDNSInformation(xmlWriter);

                        // Writing SNTP Configuration group
                        WriteSNTPInformation(xmlWriter);

                        // Writing SNMP Configuration group
                        WriteSNMPInformation(xmlWriter);


                        WriteSecurityInformation(xmlWriter);
                    }
                    // Closes the ParameterTable root element.
                    xmlWriter.WriteEndElement();
                }
            }
            return returnStringBuilder.ToString();
        }

        /// <summary>
        /// Writes a level-0 section whose protocol row holds a fixed resource string rather than a
        /// device parameter. The Modbus TCP profile is nested inside it before the section closes.
        /// </summary>
        private void WriteProtocolAndProfileInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Properties.Resources.Print_Protocols_and_Drive_Profiles, 0);
            WriteParameter(xmlWriter, "DriveProtocol", Properties.Resources.Print_Ethernet_Protocol, Properties.Resources.Print_Profile_Modbus_TCP);
            WriteIoProfileModbus(xmlWriter);

            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// Opens the Modbus TCP and the Drive I/O Profile sections and leaves both open while the
        /// inputs and outputs sections are written inside them. The final two WriteGroupTableEnd
        /// calls close them in reverse order. All four sections pass level 1, so they share one
        /// prefix indent even though the elements nest deeper.
        /// </summary>
        private void WriteIoProfileModbus(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Properties.Resources.Print_Profile_Modbus_TCP, 1);

            // The I/O profile comes from a freshly fetched IoScanningConfiguration, while TTOB and
            // CLL come from the RAM configuration.
            string IOProfileValue = ((IAttribute)IoScanningConfiguration.GetParameter("ModbusTCPIOProfile").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "IOProfile", Properties.Resources.Print_IO_Profile, IOProfileValue);

            string ttobValue = ((IAttribute)ramConfiguration.GetParameter("TTOB").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "TTOB", Properties.Resources.Print_Holdup_Time, ttobValue);

            string cllValue = ((IAttribute)ramConfiguration.GetParameter("CLL").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "CLL", Properties.Resources.Print_Fallback_Mode, cllValue);

            WriteGroupTable(xmlWriter, Properties.Resources.Print_Drive_I_O_Profile, 1);

            // Built once and cached. GetIoParameterList also assigns the field itself, so this
            // assignment only stores the same reference again.
            if (ioParameterList == null)
            {
                ioParameterList = GetIoParameterList();
            }

            // Inputs use the 32 RAM parameters P051 to P082, and outputs use P001 to P032. Each
            // slot's value text is looked up as an mbAddress key. The channel counter i restarts
            // at 1 for each list, so P051 is channel 1 and P082 is channel 32.
            WriteGroupTable(xmlWriter, Properties.Resources.Print_Inputs_Drive_to_Controller, 1);
            int i = 1;
            for (int loopCount = 51; loopCount <= 82; loopCount++)
            {
                string writeValue = string.Empty;

                // ToString("000") zero-pads the number, so 51 gives "P051" and 5 would give
                // "P005".
                string parameterArrayID = "P" + loopCount.ToString("000");
                string uint16Value = ((IAttribute)ramConfiguration.GetParameter(parameterArrayID).GetAttribute("Value")).AsString();

                // A slot whose value matches no mbAddress produces no row. The counter i still
                // advances, so channel numbers stay tied to slot positions.
                if (ioParameterList.ContainsKey(uint16Value))
                {
                    // Row text is Code : Description : LogicalAddress; a parameter with code X,
                    // label Y and address 8501 gives "X : Y : 8501".
                    writeValue = string.Format("{0} : {1} : {2}", ioParameterList[uint16Value].Code, ioParameterList[uint16Value].Description, ioParameterList[uint16Value].LogicalAddress);
                }

                if (!string.IsNullOrEmpty(writeValue))
                {
                    // The row id is the bare loop number, such as "51", and the label fills i into
                    // the Print_Channel format string.
                    WriteParameter(xmlWriter, loopCount.ToString(), string.Format(Properties.Resources.Print_Channel, i), writeValue);
                }
                i++;
            }
            WriteGroupTableEnd(xmlWriter);



            WriteGroupTable(xmlWriter, Properties.Resources.Print_Outputs_Controller_to_Drive, 1);
            i = 1;
            // Output rows get ids "1" to "32", which do not overlap the inputs' "51" to "82".
            for (int loopCount = 1; loopCount <= 32; loopCount++)
            {
                string writeValue = string.Empty;

                string parameterArrayID = "P" + loopCount.ToString("000");
                string uint16Value = ((IAttribute)ramConfiguration.GetParameter(parameterArrayID).GetAttribute("Value")).AsString();

                if (ioParameterList.ContainsKey(uint16Value))
                {
                    writeValue = string.Format("{0} : {1} : {2}", ioParameterList[uint16Value].Code, ioParameterList[uint16Value].Description, ioParameterList[uint16Value].LogicalAddress);
                }

                if (!string.IsNullOrEmpty(writeValue))
                {
                    WriteParameter(xmlWriter, loopCount.ToString(), string.Format(Properties.Resources.Print_Channel, i), writeValue);
                }
                i++;
            }
            WriteGroupTableEnd(xmlWriter);

            WriteGroupTableEnd(xmlWriter);
            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// Maps the mbAddress text of each parameter in IOScanParametersGroup to its code, long
        /// label and address. Code falls back to the parameter id when there is no Mnemo attribute.
        /// Description stays unset when there is no LongLabel. Parameters without mbAddress are
        /// left out. Returns null when devicePm or the group is missing.
        /// </summary>
        private Dictionary<string, DeviceParam> GetIoParameterList()
        {
            if (devicePm != null)
            {
                var group = devicePm.GetModel(DeviceParametersModel).GetGroup("IOScanParametersGroup");
                if (group != null)
                {
                    this.ioParameterList = new Dictionary<string, DeviceParam>();
                    foreach (var parameter in group.GetParameters())
                    {
                        DeviceParam deviceParam = new DeviceParam();
                        var attribute = parameter.GetAttribute("Mnemo");
                        if (attribute != null)
                        { deviceParam.Code = (attribute as IAttribute).AsString(); }
                        else
                        {
                            deviceParam.Code = parameter.Id;
                        }
                        attribute = parameter.GetAttribute("LongLabel");
                        if (attribute != null)
                        { deviceParam.Description = (attribute as IAttribute).AsDisplayedValue(); }
                        attribute = parameter.GetAttribute("mbAddress");
                        if (attribute != null)
                        {
                            deviceParam.LogicalAddress = (attribute as IAttribute).AsString();
                            // Dictionary.Add throws ArgumentException on a repeated key, so every
                            // mbAddress in the group must be distinct.
                            this.ioParameterList.Add(deviceParam.LogicalAddress, deviceParam);
                        }
                    }
                    return ioParameterList;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a level-0 SNMP section with four level-1 subsections: manager addresses, agent
        /// identity, community names and enabled traps. Text values are read with
        /// GetAttributeValue, and the agent and community values have NUL padding trimmed. Trap
        /// flags are the AsString text of each TrapEnable attribute.
        /// </summary>
        private void WriteSNMPInformation(XmlTextWriter xmlWriter)
        {
            // Exceptions raised inside this block are caught and discarded, so they do not
            // propagate to GetModbusTCPCustom, and the security section is still written
            // afterwards.
            try
            {
                WriteGroupTable(xmlWriter, "SNMP Configuration", 0);

                // Write Manager IP Addresses Group
                WriteGroupTable(xmlWriter, Properties.Resources.Print_Manager_IP_Address, 1);
                // Manager addresses are not trimmed here; WriteParameter still cuts each value at
                // its first NUL.
                string snmpValue = SnmpConfiguration.GetParameter("SnmpManager1").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "Manager1", Properties.Resources.Print_Manager_1, snmpValue);

                snmpValue = SnmpConfiguration.GetParameter("SnmpManager2").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "Manager2", Properties.Resources.Print_Manager_2, snmpValue);

                WriteGroupTableEnd(xmlWriter);

                // Writing Agent group which contatins the 3 parameters
                WriteGroupTable(xmlWriter, "Agent", 1);

                snmpValue = SnmpConfiguration.GetParameter("SystemName").GetAttributeValue("Value");
                // Trim('\0') removes NUL padding from both ends, so "Drive1\0\0" becomes "Drive1".
                // A null value is written as an empty string rather than leaving the value
                // attribute out.
                WriteParameter(xmlWriter, "SystemName", Properties.Resources.Print_System_Name, snmpValue != null ? snmpValue.Trim('\0') : "");

                snmpValue = SnmpConfiguration.GetParameter("SystemLocation").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "SystemLocation", "System Location", snmpValue != null ? snmpValue.Trim('\0') : "");

                snmpValue = SnmpConfiguration.GetParameter("SystemContact").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "SystemContact", Properties.Resources.Print_System_Contact, snmpValue != null ? snmpValue.Trim('\0') : "");

                WriteGroupTableEnd(xmlWriter);

                // Writing Community Names group
                WriteGroupTable(xmlWriter, "Comunity Names", 1);

                snmpValue = SnmpConfiguration.GetParameter("GetCommunityName").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "GetCommunityName", Properties.Resources.Print_Get, snmpValue != null ? snmpValue.Trim('\0') : "");

                snmpValue = SnmpConfiguration.GetParameter("SetCommunityName").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "SetCommunityName", Properties.Resources.Print_Set, snmpValue != null ? snmpValue.Trim('\0') : "");

                snmpValue = SnmpConfiguration.GetParameter("TrapCommunityName").GetAttributeValue("Value");
                WriteParameter(xmlWriter, "TrapCommunityName", Properties.Resources.Print_Trap, snmpValue != null ? snmpValue.Trim('\0') : "");
                WriteGroupTableEnd(xmlWriter);

                // Writing Traps Group
                WriteGroupTable(xmlWriter, "Enabled Traps", 1);
                snmpValue = ((IAttribute)SnmpConfiguration.GetParameter("ColdStartTrap").GetAttribute("TrapEnable")).AsString();
                WriteParameter(xmlWriter, "ColdStartTrap", Properties.Resources.Print_Cold_Start_Trap, snmpValue);

                snmpValue = ((IAttribute)SnmpConfiguration.GetParameter("LinkDownTrap").GetAttribute("TrapEnable")).AsString();
                WriteParameter(xmlWriter, "LinkDownTrap", Properties.Resources.Print_Link_Down_Trap, snmpValue);

                snmpValue = ((IAttribute)SnmpConfiguration.GetParameter("LinkUpTrap").GetAttribute("TrapEnable")).AsString();
                WriteParameter(xmlWriter, "LinkUpTrap", Properties.Resources.Print_Link_Up_Trap, snmpValue);

                snmpValue = ((IAttribute)SnmpConfiguration.GetParameter("AuthenticationFailureTrap").GetAttribute("TrapEnable")).AsString();
                WriteParameter(xmlWriter, "AuthenticationFailureTrap", Properties.Resources.Print_Authentication_Failure_Trap, snmpValue);

                WriteGroupTableEnd(xmlWriter);

                WriteGroupTableEnd(xmlWriter);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Writes the raw Value text of the enable flag, both server addresses and the polling
        /// interval inside a level-1 subsection. There is no try block here, so if GetParameter
        /// returns null the dereference throws out to DoExecute's caller.
        /// </summary>
        private void WriteSNTPInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Properties.Resources.Print_SNTP_Configuration, 0);

            WriteGroupTable(xmlWriter, Properties.Resources.Print_SNTP_Settings, 1);
            var attributeValue = SntpConfiguration.GetParameter("EnableSNTP").GetAttributeValue("Value");

            WriteParameter(xmlWriter, "EnableSNTP", Properties.Resources.Print_SNTP, attributeValue);

            attributeValue = SntpConfiguration.GetParameter("SntpPrimaryServer").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "PrimaryServerIP", Properties.Resources.Print_Server_1_IP_Address, attributeValue);

            attributeValue = SntpConfiguration.GetParameter("SntpSecondaryServer").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "SecondaryServerIP", Properties.Resources.Print_Server_2_IP_Address, attributeValue);

            attributeValue = SntpConfiguration.GetParameter("PollingInterval").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "PollingInterval", Properties.Resources.Print_Polling_Interval, attributeValue);

            WriteGroupTableEnd(xmlWriter);
            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// Writes the HTTP enable row, the IP master enable row and three IP master addresses. EWEE
        /// shows Enabled only when its text is exactly "1". EnableIPMaster shows Enabled when its
        /// text equals "true" ignoring case, so "True" counts, while null or any other text shows
        /// Disabled.
        /// </summary>
        private void WriteSecurityInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Properties.Resources.Print_Security, 0);

            // Reading EWEE value from RAM Configuration
            string eweeValue = ((IAttribute)ramConfiguration.GetParameter("EWEE").GetAttribute("Value")).AsString();
            WriteParameter(xmlWriter, "EWEE", Properties.Resources.Print_Enable_HTTP, eweeValue == "1" ? Properties.Resources.Enabled : Properties.Resources.Disabled);

            WriteGroupTable(xmlWriter, Properties.Resources.IPMaster, 1);
            string ipmasterEnabled = GenericInfomationConfiguration.GetParameter("EnableIPMaster").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "EnableIPMaster", Properties.Resources.EnableIPMaster, (string.Compare(ipmasterEnabled, "true", true, CultureInfo.InvariantCulture) == 0) ? Properties.Resources.Enabled : Properties.Resources.Disabled);

            // Getting individual values for M1 address
            string c1 = GenericInfomationConfiguration.GetParameter("Master1IPAddress1").GetAttributeValue("Value");
            string c2 = GenericInfomationConfiguration.GetParameter("Master1IPAddress2").GetAttributeValue("Value");
            string c3 = GenericInfomationConfiguration.GetParameter("Master1IPAddress3").GetAttributeValue("Value");
            string c4 = GenericInfomationConfiguration.GetParameter("Master1IPAddress4").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "IPMasteraddress1", Properties.Resources.IPMasteraddress1, string.Format("{0}.{1}.{2}.{3}", c1, c2, c3, c4));

            c1 = GenericInfomationConfiguration.GetParameter("Master2IPAddress1").GetAttributeValue("Value");
            c2 = GenericInfomationConfiguration.GetParameter("Master2IPAddress2").GetAttributeValue("Value");
            c3 = GenericInfomationConfiguration.GetParameter("Master2IPAddress3").GetAttributeValue("Value");
            c4 = GenericInfomationConfiguration.GetParameter("Master2IPAddress4").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "IPMasteraddress2", Properties.Resources.IPMasteraddress2, string.Format("{0}.{1}.{2}.{3}", c1, c2, c3, c4));

            c1 = GenericInfomationConfiguration.GetParameter("Master3IPAddress1").GetAttributeValue("Value");
            c2 = GenericInfomationConfiguration.GetParameter("Master3IPAddress2").GetAttributeValue("Value");
            c3 = GenericInfomationConfiguration.GetParameter("Master3IPAddress3").GetAttributeValue("Value");
            c4 = GenericInfomationConfiguration.GetParameter("Master3IPAddress4").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "IPMasteraddress3", Properties.Resources.IPMasteraddress3, string.Format("{0}.{1}.{2}.{3}", c1, c2, c3, c4));

            WriteGroupTableEnd(xmlWriter);

            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// All four FDR values are shown as display text and sit directly in one level-0 section
        /// with no subsection.
        /// </summary>
        private void WriteFDRInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Properties.Resources.FDRConfiguration, 0);

            string enableFdrValue = ((IAttribute)FdrConfiguration.GetParameter("EnableFDR").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "EnableFDR", Properties.Resources.Print_Fast_drive_replacement, enableFdrValue);

            string SynchroDirection = ((IAttribute)FdrConfiguration.GetParameter("SynchroDirection").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "SynchroDirection", Properties.Resources.Print_Control_configuration, SynchroDirection);

            string syncmode = ((IAttribute)FdrConfiguration.GetParameter("SynchroMode").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "syncmode", Properties.Resources.Print_Synchronization_mode, syncmode);

            string AutomaticSynchroCycle = ((IAttribute)FdrConfiguration.GetParameter("AutomaticSynchroCycle").GetAttribute("Value")).AsDisplayedValue();
            WriteParameter(xmlWriter, "AutomaticSynchroCycle", Properties.Resources.Print_Automatic_synchro_cycle, AutomaticSynchroCycle);

            WriteGroupTableEnd(xmlWriter);
        }


        /// <summary>
        /// DNSEnabled is written as raw Value text. The preferred and alternate servers are each
        /// assembled from four octet parameters, as the Ethernet addresses are.
        /// </summary>
        private void WriteDNSInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Properties.Resources.DNSConfiguration, 0);

            string dnsValue = DnsConfiguration.GetParameter("DNSEnabled").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "DNSEnabled", Properties.Resources.ObtainDNSserveraddressautomatically, dnsValue);

            string c1 = DnsConfiguration.GetParameter("PreferredDNSServerIP1").GetAttributeValue("Value");
            string c2 = DnsConfiguration.GetParameter("PreferredDNSServerIP2").GetAttributeValue("Value");
            string c3 = DnsConfiguration.GetParameter("PreferredDNSServerIP3").GetAttributeValue("Value");
            string c4 = DnsConfiguration.GetParameter("PreferredDNSServerIP4").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "PreferredDNSServerIP", Properties.Resources.PreferredDNSServer, string.Format("{0}.{1}.{2}.{3}", c1, c2, c3, c4));

            c1 = DnsConfiguration.GetParameter("AlternateDNSServerIP1").GetAttributeValue("Value");
            c2 = DnsConfiguration.GetParameter("AlternateDNSServerIP2").GetAttributeValue("Value");
            c3 = DnsConfiguration.GetParameter("AlternateDNSServerIP3").GetAttributeValue("Value");
            c4 = DnsConfiguration.GetParameter("AlternateDNSServerIP4").GetAttributeValue("Value");
            WriteParameter(xmlWriter, "AlternateDNSServerIP", Properties.Resources.AlternateDNSServer, string.Format("{0}.{1}.{2}.{3}", c1, c2, c3, c4));

            WriteGroupTableEnd(xmlWriter);
        }
        /// <summary>
        /// Writes one Parameter row with two Attribute children whose colId values match the
        /// header's column ids. When value is null the CurrentValue child gets no value attribute
        /// at all. Otherwise only the text before the first NUL is kept, so "abc\0def" becomes
        /// "abc".
        /// </summary>
        private void WriteParameter(XmlTextWriter xmlWriter, string parameterId, string longLabel, string value)
        {
            // writting parameter
            xmlWriter.WriteStartElement(_XMLELEMENT_PARAMETER);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, parameterId);

            // writting longlable attributes
            xmlWriter.WriteStartElement(_XMLELEMENT_ATTRIBUTE);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_COLID, "LongLabel");
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_VALUE, longLabel);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ALIGN, "left");
            xmlWriter.WriteEndElement();

            // writting currentvalue attribute
            xmlWriter.WriteStartElement(_XMLELEMENT_ATTRIBUTE);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_COLID, "CurrentValue");

            if (value != null)
            {
                if (value.Contains("\0"))
                {
                    string[] strSplitted = value.Split('\0');
                    if (strSplitted.Length > 0)
                    {
                        value = strSplitted[0];
                    }
                }

                xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_VALUE, value);
            }

            // align is written even when value is null, so the CurrentValue cell element is always
            // present.
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ALIGN, "left");
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Closes whatever element is innermost without checking which one it is, so each call must
        /// pair with an earlier WriteGroupTable.
        /// </summary>
        private void WriteGroupTableEnd(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Opens a NestedTable and writes its attributes but leaves it open, so rows and
        /// subsections written next become its children until WriteGroupTableEnd. The label is also
        /// used as the id, so two sections with the same label get the same id.
        /// </summary>
        private void WriteGroupTable(XmlWriter xmlWriter, string label, int level)
        {
            // "\xa0" => non-breaking space char; every level there is an 6-space shift
            string indent = new string('\xa0', level * 6) + ">" + new string('\xa0', 2);
            // ToArgb formatted as X8 gives AARRGGBB, and Substring(2) drops the alpha pair to
            // leave "#RRGGBB". For level 1, the indent above is six non-breaking spaces, then '>',
            // then two more.
            string bgColor = "#" + System.Drawing.Color.LightGray.ToArgb().ToString("X8").Substring(2);

            xmlWriter.WriteStartElement(_XMLELEMENT_NESTEDTABLE);

            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, label);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_PREFIX, indent);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, label);
            // Every section spans three columns, a fixed count that does not depend on the two
            // header columns.
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_COLSPAN, (3).ToString(CultureInfo.InvariantCulture));
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_BGCOLOR, bgColor);
        }

        /// <summary>
        /// Produces a minimal ParameterTable with id and label "Empty" and empty
        /// FdtDocumentVariables and TableHeader children, keeping the root shape of the full
        /// report.
        /// </summary>
        private string GetXmlEmptyDataTable()
        {
            StringBuilder returnStringBuilder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(returnStringBuilder))
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
                {
                    xmlWriter.WriteStartElement(_XMLELEMENT_PARAMTABLE);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, "Empty");
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, "Empty");
                    xmlWriter.WriteStartElement(_XMLELEMENT_FDTDOCVAR);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement(_XMLELEMENT_TABLEHEADER);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
            }
            return returnStringBuilder.ToString();
        }



        /// <summary>
        /// Maps each FDT variable to a column id. FdtDocVar_Unit, and any value not listed, return
        /// null, which the caller treats as having no mapping.
        /// </summary>
        private string GetFdtDocumentVariableMapping(eFdtDocVariable fdtDocVariable)
        {
            string variableName = null;

            switch (fdtDocVariable)
            {
                case eFdtDocVariable.FdtDocVar_Name:
                    variableName = "Code";
                    break;
                case eFdtDocVariable.FdtDocVar_Descriptor:
                    variableName = "LongLabel";
                    break;
                case eFdtDocVariable.FdtDocVar_Display:
                    variableName = "CurrentValue";
                    break;
                case eFdtDocVariable.FdtDocVar_LowerRange:
                    variableName = "MinValue";
                    break;
                case eFdtDocVariable.FdtDocVar_UpperRange:
                    variableName = "MaxValue";
                    break;
                case eFdtDocVariable.FdtDocVar_StatusFlag:
                    variableName = "Modified";
                    break;
            }

            return variableName;
        }

        /// <summary>
        /// Read the Parameters related to device name
        /// each param is parsed into UINT values DeviceName values are store ascii value
        /// </summary>
        /// <returns></returns>
        private string ReadDeviceName()
        {
            // Reads PAN0 to PAN7 from the RAM configuration, each holding two ASCII characters,
            // for at most 16 characters. A missing parameter reads as 0 and contributes nothing,
            // and the modified flag is discarded.
            ushort[] device_name_param = new ushort[8];
            for (int DEV_Pos = 0; DEV_Pos <= 7; DEV_Pos++)
            {
                bool paramModified;
                device_name_param[DEV_Pos] = ReadUintValue("PAN" + DEV_Pos.ToString(), out paramModified);
            }
            return GetUintToString(device_name_param);
        }

        /// <summary>
        /// Returns 0 when deviceModel is null, the parameter is absent, or its Value attribute is
        /// not a UInt16Attribute. paramModifiedFs is set to false on every path.
        /// </summary>
        private ushort ReadUintValue(string paramId, out bool paramModifiedFs)
        {
            paramModifiedFs = false;
            if (deviceModel != null)
            {
                // ramConfiguration is assigned in the same constructor branch as deviceModel,
                // which is why deviceModel serves as the guard.
                var parameter = ramConfiguration.GetParameter(paramId);
                if (parameter != null)
                {
                    UInt16Attribute uintAttribute = parameter.GetAttribute("Value") as UInt16Attribute;
                    ushort parameterValue = 0;
                    if (uintAttribute != null)
                    {
                        parameterValue = uintAttribute.Value;
                    }
                    return parameterValue;
                }
            }
            return 0;
        }

        /// <summary>
        /// Turns each 16-bit value into two characters, high byte first, drops zero bytes, and
        /// decodes the remaining bytes as ASCII.
        /// </summary>
        private string GetUintToString(ushort[] nameArray)
        {
            List<byte> byteArray = new List<byte>();

            for (int nameEntries = 0; nameEntries < nameArray.Length; nameEntries++)
            {
                //Convert 16bit value into 2 ASCII Characters
                byte[] asciiBytes = BitConverter.GetBytes((short)nameArray[nameEntries]);
                // BitConverter returns bytes in machine order, low byte first on a little-endian
                // host, so reversing puts the high byte first. For example 0x4142 becomes 41 42,
                // which is "AB", and 0x4100 gives only "A" because its zero byte is dropped.
                Array.Reverse(asciiBytes);

                if (asciiBytes != null)
                {
                    if (asciiBytes[0] != 0)
                    {
                        byteArray.Add(asciiBytes[0]);
                    }
                    if (asciiBytes[1] != 0)
                    {
                        byteArray.Add(asciiBytes[1]);
                    }
                }
            }
            // Encoding.ASCII decodes any byte above 0x7F as '?'.
            return System.Text.Encoding.ASCII.GetString(byteArray.ToArray());
        }
    }
}
