/*
 * Builds an XML parameter table, as a string, that describes the Ethernet option board settings
 * for printing. The constructor caches the name attributes of the two option-board slots.
 * DoExecute resolves the device parameter manager, its model and its RAM configuration into
 * fields, then returns either an empty table or, for one data source id, the full Ethernet table.
 * GetEtherNetIPModbusTCPCustom writes the root element and column headers, then calls one section
 * writer per topic; each writer opens and closes nested tables with
 * WriteGroupTable/WriteGroupTableEnd and writes rows through WriteParameter. The board names
 * choose between basic and advanced configuration names and I/O channel ranges, and the I/O
 * parameter lookup is built once and reused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Globalization;
using DD.SysDev.Architecture;
using NeraDtm.OB.EtherNet.ServicesV1.Properties;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Configurations;
using ArchitectureLayer.Services;

namespace NeraDtm.OB.EtherNet.ServicesV1.Print
{
	/// <summary>
	/// This service retrieve custom data for printing device.
	/// </summary>
	class CustomDataToPrint : SynchronousService
	{
		/// <summary>
		/// Kept for kernel access after construction: DoExecute and WriteRstpInformation both
		/// resolve elements through its Kernel, using its DomainId as the prefix of every element
		/// id.
		/// </summary>
		private IDeviceBrick serviceOwner;

		/// <summary>
		/// Constructor
		/// </summary>
		public CustomDataToPrint(IDeviceBrick serviceOwner)
			: base("CustomDataToPrint", (IServiceOwner)serviceOwner)
		{
			// Both name attributes start null and stay null when the system module's parameter
			// manager is not found; every check below treats a null attribute as "no matching
			// board in that slot".
			this.serviceOwner = serviceOwner;
            _optionBoard1NameAttr = null;
            _optionBoard2NameAttr = null;

            // The element id is the kernel's domain id with SystemModuleElementId appended, so the
            // lookup is scoped to this device's domain.
            ParametersManagerBrick pmb = serviceOwner.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(serviceOwner.Kernel.DomainId + SystemModuleElementId);
            if (pmb != null)
            {
                // Only the attribute object is cached here; its text is read through AsString each
                // time a board check runs, so later checks see the name as it is then. The `as`
                // cast leaves the field null when the path resolves to something other than an
                // IAttribute.
                _optionBoard1NameAttr = pmb.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name") as IAttribute;
                // Same path as slot 1, for the second option-board slot.
                _optionBoard2NameAttr = pmb.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name") as IAttribute;
            }
		}

		#region Define attributes

		// static
		private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
		/// <summary>
		/// Element id of the device parameter manager resolved on every DoExecute call;
		/// DeviceParametersModel names the model taken from it.
		/// </summary>
		private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
		private const string DeviceParametersModel = "DeviceParameters";

		/// <summary>
		/// Element and attribute names of the printed table format. The id values "LongLabel" and
		/// "CurrentValue" written as column headers must match the colId values written by
		/// WriteParameter, because each row cell is tied to its column through that id.
		/// </summary>
		private const string _XMLELEMENT_PARAMTABLE = "ParameterTable";
		private const string _XMLELEMENT_FDTDOCVAR = "FdtDocumentVariables";
		private const string _XMLELEMENT_FDTMAPPING = "FdtMapping";
		private const string _XMLELEMENT_TABLEHEADER = "TableHeader";
		private const string _XMLELEMENT_COLUMNHEADER = "ColumnHeader";
		private const string _XMLELEMENT_NESTEDTABLE = "NestedTable";
		private const string _XMLELEMENT_PARAMETER = "Parameter";
		private const string _XMLELEMENT_ATTRIBUTE = "Attribute";
		private const string _XMLELEMENTATTRIB_ID = "id";
		private const string _XMLELEMENTATTRIB_LABEL = "label";
		private const string _XMLELEMENTATTRIB_FDTID = "fdtId";
		private const string _XMLELEMENTATTRIB_COLID = "colId";
		private const string _XMLELEMENTATTRIB_VALUE = "value";
		private const string _XMLELEMENTATTRIB_ALIGN = "align";
		private const string _XMLELEMENTATTRIB_PREFIX = "prefix";
		private const string _XMLELEMENTATTRIB_COLSPAN = "colspan";
		private const string _XMLELEMENTATTRIB_BGCOLOR = "bgcolor";

		/// <summary>
		/// Values written as fdtId in the FdtMapping rows; they pair FDT document variables with
		/// table columns.
		/// </summary>
		private const string _XMLELEMENTATTRIB_FDTDESC = "descriptor";
		private const string _XMLELEMENTATTRIB_FDTDISP = "display";

        /// <summary>
        /// Inclusive parameter index ranges for the I/O channels, each covering 32 channels (for
        /// example 51 to 82 is 32 values). An index becomes a parameter id as "P" plus three
        /// digits, so 1 gives "P001" and 151 gives "P151".
        /// </summary>
        private const int BASIC_INPUT_START = 51;
        private const int BASIC_INPUT_END = 82;
        private const int BASIC_OUTPUT_START = 1;
        private const int BASIC_OUTPUT_END = 32;

        /// <summary>
        /// Advanced ranges are used instead of the basic ones whenever IsAdvancedBoardPresent is
        /// true; each is the basic range plus 100.
        /// </summary>
        private const int ADVANCED_INPUT_START = 151;
        private const int ADVANCED_INPUT_END = 182;
        private const int ADVANCED_OUTPUT_START = 101;
        private const int ADVANCED_OUTPUT_END = 132;

        /// <summary>
        /// Reassigned on every WriteRstpInformation call; its text decides which RSTP state rows
        /// are printed.
        /// </summary>
        protected IAttribute supportRstpNewPanel = null;
        /// <summary>
        /// Path read through the environment parameter manager's port; the value RstpPanelNew
        /// selects the newer set of RSTP state rows.
        /// </summary>
        private const string SupportRstpFunction = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#SupportRstpFunction|ATB#value";

        /// <summary>
        /// Element id of the environment parameter manager, used both to get that manager and as
        /// the prefix of the Synchronized attribute path.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        protected const string RstpPanelNew = "NEW";

        private const string SystemExtraPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Starts with "|" because it is appended directly to the domain id and
        /// EnvironmentModuleElementId to form one full path for ElementPath.GetAttribute.
        /// </summary>
        private const string SynchronizedPath = "|MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// Compared with the Synchronized attribute text; only an exact "YES" prints the live RSTP
        /// service and request states.
        /// </summary>
        private const string SynchronizedYes = "YES";
        private const string SynchronizedNo = "NO";

		#endregion

        #region Method/Overrides

        /// <summary>
		/// Service identifier.
		/// </summary>
		private const string serviceId = "CustomDataToPrint";



        /// <summary>
        /// RSTP parameter ids in RstpConfiguration; WriteRstpInformation also uses them as row ids.
        /// </summary>
        public const string RstpCurrentStateAdvanced = "ST1A";
        public const string RstpRequestStatusAdvanced = "ST1V";
        public const string RstpServiceStateAdvanced = "ST1S";
        public const string RstpReuestedStateAdvanced = "ST1C";
        /// <summary>
        /// Parameter holding the configured RSTP state; it is printed in both the new and the old
        /// RSTP layout.
        /// </summary>
        public const string RstpStatus = "RSTPState";
        /// <summary>
        /// Attribute name used for almost every parameter value read in this class.
        /// </summary>
        public const string Value = "Value";

        /// <summary>
        /// Board name prefixes matched with StartsWith. The EtherNet/IP prefix counts in either
        /// slot, while the dPAC name is checked only in slot 1.
        /// </summary>
        private const string OB_NAME_PREFIX_EIP = "EtherNet/IP - ModbusTCP";
        private const string OB_NAME_DPAC = "ATV dPAC (VW3A3530D)";

		/// <summary>
		/// This method is the implementation of the service.
		/// </summary>
		/// <param name="arguments">Arguments needed to create the result.</param>
		/// <returns>Outputs of the service implementation.</returns>
		protected override object[] DoExecute(params object[] arguments)
		{
			// Resolved again on every call. If the manager is not found, deviceModel and
			// ramConfiguration keep what an earlier call set, and they are null on the first call.
			devicePm = serviceOwner.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(serviceOwner.Kernel.DomainId + DeviceModuleElementId);
			if (devicePm != null)
			{
				// Every section writer depends on these two fields, so they must be set before
				// GetEtherNetIPModbusTCPCustom runs.
				deviceModel = devicePm.GetModel(DeviceParametersModel);
				ramConfiguration = deviceModel.GetConfiguration("RAM");
			}

			// Default result, returned unchanged when the arguments do not match or the data
			// source id is not the Ethernet one.
			string strXmlDataTable = GetXmlEmptyDataTable();

			// Exactly five arguments are required; the first four are read. Each cast throws
			// InvalidCastException if its element has another type.
			if ((arguments != null) && (arguments.Length == 5))
			{
				online = (bool)arguments[0];
				// The title becomes both the id and the label of the root ParameterTable element.
				title = (string)arguments[1];
				dataSourceId = (string)arguments[2];
				representationId = (string)arguments[3];

				// Exact, case-sensitive match; any other data source id yields the empty table.
				if (dataSourceId == "EtherNetIPModbusTCPCustom")
				{
					strXmlDataTable = GetEtherNetIPModbusTCPCustom();
				}
			}

			// The service output is a single-element array that holds the XML text.
			return new object[] { strXmlDataTable };
		}


        /// <summary>
        /// True when slot 1's name starts with the EtherNet/IP prefix or the dPAC name, or slot 2's
        /// name starts with the EtherNet/IP prefix. It is evaluated afresh on each access, and the
        /// same condition is repeated inline in five configuration properties below, so a change to
        /// the rule has to be made in each of them.
        /// </summary>
        private bool IsAdvancedBoardPresent
        {
            get
            {
                // The null checks come first in each clause, so a missing attribute never reaches
                // AsString.
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)) ||
                    (_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC)) ||
                    (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// For example, with no advanced board the input loop runs from 51 to 82, and with one it
        /// runs from 151 to 182.
        /// </summary>
        private int InputStart
        {
            get
            {
                // The I/O loops evaluate InputEnd and OutputEnd in their loop condition, so the
                // board names are read again on every iteration.
                if (!IsAdvancedBoardPresent)
                {
                    return BASIC_INPUT_START;
                }

                return ADVANCED_INPUT_START;
            }
        }

        /// <summary>
        /// Upper bound, inclusive, of the input channel loop.
        /// </summary>
        private int InputEnd
        {
            get
            {
                if (!IsAdvancedBoardPresent)
                {
                    return BASIC_INPUT_END;
                }

                return ADVANCED_INPUT_END;
            }
        }

        /// <summary>
        /// First parameter index of the output channel loop: 1 on a basic board, 101 on an advanced
        /// one.
        /// </summary>
        private int OutputStart
        {
            get
            {
                if (!IsAdvancedBoardPresent)
                {
                    return BASIC_OUTPUT_START;
                }

                return ADVANCED_OUTPUT_START;
            }
        }

        /// <summary>
        /// Upper bound, inclusive, of the output channel loop: 32 or 132.
        /// </summary>
        private int OutputEnd
        {
            get
            {
                if (!IsAdvancedBoardPresent)
                {
                    return BASIC_OUTPUT_END;
                }

                return ADVANCED_OUTPUT_END;
            }
        }

        /// <summary>
        /// Returns the "GenericInformationAdvanced" configuration when an advanced board is present
        /// and "GenericInformation" otherwise. Each access fetches the model again, so devicePm
        /// must already have been resolved by DoExecute.
        /// </summary>
        private IConfiguration GenericInfomationConfiguration
        {

            get
            {
                string configName = "GenericInformation";

                // Same board condition as IsAdvancedBoardPresent, written out inline.
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)) ||
                    (_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC)) ||
                    (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)))
                {
                    configName = "GenericInformationAdvanced";
                }

                // The model and configuration are looked up on each property read and are not
                // cached.
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// The same configuration name is used for every board type.
        /// </summary>
        private IConfiguration IoScanningConfiguration
        {
            get
            {
                string configName = "IOScanningConfiguration";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// Chooses "AdvanceDNS" when an advanced board is present, otherwise "BasicDNS".
        /// </summary>
        private IConfiguration DnsConfiguration
        {
            get
            {
                string configName = "BasicDNS";
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)) ||
                    (_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC)) ||
                    (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)))
                {
                    configName = "AdvanceDNS";
                }

                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// Chooses "AdvanceFDRConfiguration" when an advanced board is present, otherwise
        /// "BasicFDRConfiguration".
        /// </summary>
        private IConfiguration FdrConfiguration
        {
            get
            {
                string configName = "BasicFDRConfiguration";
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)) ||
                    (_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC)) ||
                    (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)))
                {
                    configName = "AdvanceFDRConfiguration";
                }

                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// Chooses "SNMPAdvanced" when an advanced board is present, otherwise "SNMP".
        /// </summary>
        private IConfiguration SnmpConfiguration
        {
            get
            {
                string configName = "SNMP";
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)) ||
                    (_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC)) ||
                    (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)))
                {
                    configName = "SNMPAdvanced";
                }

                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// A single RSTP configuration serves every board type.
        /// </summary>
        private IConfiguration RstpConfiguration
        {
            get
            {
                string configName = "RSTP";
                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// Chooses "SNTPAdvanced" when an advanced board is present, otherwise "SNTP".
        /// </summary>
        private IConfiguration SntpConfiguration
        {
            get
            {
                string configName = "SNTP";
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)) ||
                    (_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC)) ||
                    (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith(OB_NAME_PREFIX_EIP)))
                {
                    configName = "SNTPAdvanced";
                }

                return devicePm.GetModel(DeviceParametersModel).GetConfiguration(configName);
            }
        }

        /// <summary>
        /// FDT document variables that GetFdtDocumentVariableMapping can map to column ids; only
        /// Descriptor and Display are placed in the map that GetEtherNetIPModbusTCPCustom writes.
        /// </summary>
        private enum eFdtDocVariable
        {
            FdtDocVar_Name,
            FdtDocVar_Descriptor,
            FdtDocVar_Display,
            FdtDocVar_Unit,
            FdtDocVar_LowerRange,
            FdtDocVar_UpperRange,
            FdtDocVar_StatusFlag
        }

#endregion
#region Print Ethernet Custom

#region Get Data

		/// <summary>
		/// Copied from the service arguments on each matching DoExecute call.
		/// </summary>
		private bool online;
		private string title;
		private string representationId;
		private string dataSourceId;

		/// <summary>
		/// Set by DoExecute and read by the configuration properties and section writers.
		/// </summary>
		private ParametersManagerBrick devicePm;
		private IModel deviceModel;
		private IConfiguration ramConfiguration;
        /// <summary>
        /// Set once in the constructor; null when the option board element cannot be resolved.
        /// </summary>
        private IAttribute _optionBoard1NameAttr;
        private IAttribute _optionBoard2NameAttr;

        /// <summary>
        /// Lookup from a parameter's mbAddress text to its code, label and address. It is built on
        /// first use by an I/O profile writer and then reused by later calls on this service
        /// instance.
        /// </summary>
        private Dictionary<string, DeviceParam> ioParameterList;

		/// <summary>
		/// Writes the whole Ethernet table: the root ParameterTable, FDT mappings, two column
		/// headers, then, when deviceModel is set, the generic settings block and each section in a
		/// fixed order. Each section must close every NestedTable it opens so that the root end at
		/// the bottom closes the root itself.
		/// </summary>
		private string GetEtherNetIPModbusTCPCustom()
		{
			// The builder is read only after both writers are disposed, so any buffered output has
			// been flushed into it.
			StringBuilder xmlDataTable = new StringBuilder();
			using (StringWriter stringWriter = new StringWriter(xmlDataTable))
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
				{
					// Selects which FDT variables get a mapping row and gives the fdtId text for
					// each one.
					Dictionary<eFdtDocVariable, string> fdtDocVarMap = new Dictionary<eFdtDocVariable, string>
                    {
                        { eFdtDocVariable.FdtDocVar_Descriptor, _XMLELEMENTATTRIB_FDTDESC },
                        { eFdtDocVariable.FdtDocVar_Display, _XMLELEMENTATTRIB_FDTDISP }
                    };

					// The root element stays open until the last WriteEndElement below; every
					// nested table is written inside it.
					xmlWriter.WriteStartElement(_XMLELEMENT_PARAMTABLE);
					xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, this.title);
					xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, this.title);

					xmlWriter.WriteStartElement(_XMLELEMENT_FDTDOCVAR);
					// For example, Descriptor maps to "LongLabel" and yields FdtMapping
					// fdtId="descriptor" id="LongLabel". A variable whose mapping is null or empty
					// gets no row.
					foreach (eFdtDocVariable fdtDocVar in fdtDocVarMap.Keys)
					{
						string mappingId = GetFdtDocumentVariableMapping(fdtDocVar);
						if (!string.IsNullOrEmpty(mappingId))
						{
							xmlWriter.WriteStartElement(_XMLELEMENT_FDTMAPPING);
							xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_FDTID, fdtDocVarMap[fdtDocVar]);
							xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, mappingId);
							xmlWriter.WriteEndElement();
						}
					}
					xmlWriter.WriteEndElement();

					// The ids written here are the colId values that WriteParameter uses for its
					// two cells.
					xmlWriter.WriteStartElement(_XMLELEMENT_TABLEHEADER);

					xmlWriter.WriteStartElement(_XMLELEMENT_COLUMNHEADER);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, "LongLabel");
					xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, Resources.LongLabel);
					xmlWriter.WriteEndElement();
					xmlWriter.WriteStartElement(_XMLELEMENT_COLUMNHEADER);
                    xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, "CurrentValue");
					xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, Resources.CurrentValue);
					xmlWriter.WriteEndElement();

					xmlWriter.WriteEndElement();

					// With no device model the output contains only the root, the mappings and the
					// header.
					if (deviceModel != null)
					{
						// Used without a null check, and each named parameter below is
						// dereferenced directly, so the group and every parameter must exist or
						// the call throws.
						IGroup ethernetParamGroup = deviceModel.GetGroup("EthernetParameterAdvancedGroup");
						// Opens two nested tables, level 0 and then level 1; the two
						// WriteGroupTableEnd calls further down close them, so every row up to
						// Swapwordorder sits in the inner table.
						WriteGroupTable(xmlWriter, Resources.GenericEthernetSettings, 0);
						WriteGroupTable(xmlWriter, Resources.IPAddress, 1);
                        

						// Decoded from eight PAN registers of the RAM configuration, two
						// characters each.
						var deviceName = this.ReadDeviceName();

                        WriteParameter(xmlWriter, "devicename", Resources.Devicename, deviceName);

						// AsDisplayedValue gives the display text of the value rather than its raw
						// value.
						string ipMethod = ethernetParamGroup.GetParameter("IM10").GetAttribute(Value).AsDisplayedValue();
						WriteParameter(xmlWriter, "IPassignmentmode", Resources.IPassignmentmode, ipMethod);

						string ip1 = ethernetParamGroup.GetParameter("IC11").GetAttribute(Value).AsString();
						string ip2 = ethernetParamGroup.GetParameter("IC12").GetAttribute(Value).AsString();
						string ip3 = ethernetParamGroup.GetParameter("IC13").GetAttribute(Value).AsString();
						string ip4 = ethernetParamGroup.GetParameter("IC14").GetAttribute(Value).AsString();
						// The four parts are joined with dots in order, so the first of IC11 to
						// IC14 is the leftmost part; an empty part leaves two dots next to each
						// other.
						WriteParameter(xmlWriter, "ipaddress", Resources.IPAddress, string.Format("{0}.{1}.{2}.{3}", ip1, ip2, ip3, ip4));
						
						ip1 = ethernetParamGroup.GetParameter("IM11").GetAttribute(Value).AsString();
						ip2 = ethernetParamGroup.GetParameter("IM12").GetAttribute(Value).AsString();
						ip3 = ethernetParamGroup.GetParameter("IM13").GetAttribute(Value).AsString();
						ip4 = ethernetParamGroup.GetParameter("IM14").GetAttribute(Value).AsString();
						WriteParameter(xmlWriter, "subnetmask", Resources.Subnetmask, string.Format("{0}.{1}.{2}.{3}", ip1, ip2, ip3, ip4));
						
						ip1 = ethernetParamGroup.GetParameter("IG11").GetAttribute(Value).AsString();
						ip2 = ethernetParamGroup.GetParameter("IG12").GetAttribute(Value).AsString();
						ip3 = ethernetParamGroup.GetParameter("IG13").GetAttribute(Value).AsString();
						ip4 = ethernetParamGroup.GetParameter("IG14").GetAttribute(Value).AsString();
						WriteParameter(xmlWriter, "gatewayaddress", Resources.Gatewayaddress, string.Format("{0}.{1}.{2}.{3}", ip1, ip2, ip3, ip4));

                        // Both rate rows use the same row id "ratesettings"; only their labels
                        // tell them apart.
                        string rateControl = ethernetParamGroup.GetParameter("RDS1").GetAttribute(Value).AsDisplayedValue();
						WriteParameter(xmlWriter, "ratesettings", Resources.Ratesetting1, rateControl);
						rateControl = ethernetParamGroup.GetParameter("RDS2").GetAttribute(Value).AsDisplayedValue();
						WriteParameter(xmlWriter, "ratesettings", Resources.Ratesetting2, rateControl);

                        // Read from the same Ethernet group as the address parameters.
                        string stormProtection =
                            ethernetParamGroup.GetParameter("StormProtection").GetAttribute(Value).AsDisplayedValue();
                        WriteParameter(xmlWriter, "StormProtection", Resources.Print_Storm_Protection,
                          stormProtection);


                        // Read from the RAM configuration rather than the Ethernet group, so it
                        // relies on ramConfiguration being set.
                        string word = ramConfiguration.GetParameter("TWOE").GetAttribute(Value).AsDisplayedValue();
						WriteParameter(xmlWriter, "Swapwordorder", Resources.Swapwordorder, word);
						
						// These two calls close the inner and then the outer table opened before
						// the device name row.
						WriteGroupTableEnd(xmlWriter);
						
						WriteGroupTableEnd(xmlWriter);

						// Each section writer opens its own level 0 table and closes it before
						// returning, so the order here is the order of the printed sections.
						WriteProtocolAndProfileInformation(xmlWriter);
						WriteFDRInformation(xmlWriter);
						WriteRstpInformation(xmlWriter);
						WriteDNSInformation(xmlWriter);
						WriteSNTPInformation(xmlWriter);
						WriteSNMPInformation(xmlWriter);
						WriteSecurityInformation(xmlWriter);
					}


					xmlWriter.WriteEndElement();
				}
			}
			return xmlDataTable.ToString();
		}

        /// <summary>
        /// Writes the protocol row, then the I/O profile block for that protocol, all inside one
        /// level 0 table that is closed at the end.
        /// </summary>
        private void WriteProtocolAndProfileInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Resources.Print_Protocols_and_Drive_Profiles, 0);
            // Protocol & Profile Display
            string protocol = IoScanningConfiguration.GetParameter("DriveProtocol").GetAttribute(Value).AsString();

            // Modbus TCP is the default, so any protocol text other than "EthernetIP", including
            // null, prints the Modbus profile.
            bool bModbusTCP = true;
            string profile = Resources.Print_Profile_Modbus_TCP;
            // Case-sensitive comparison made on the literal, so a null protocol simply gives
            // false.
            if ("EthernetIP".Equals(protocol))
            {
                bModbusTCP = false;
                profile = Resources.Print_Profile_EtherNet_IP;
            }
            WriteParameter(xmlWriter, "DriveProtocol", Resources.Print_Ethernet_Protocol, profile);

            if (bModbusTCP)
            {
                WriteIoProfileModbus(xmlWriter);
            }
            else
            {
                WriteIoProfileEtherNetIp(xmlWriter);
            }

            WriteGroupTableEnd(xmlWriter);
        }


        /// <summary>
        /// Opens the EtherNet/IP profile table, then, for boards other than dPAC, the input and
        /// output timing tables, then the Drive I/O Profile table with its input and output channel
        /// tables. The two ends at the bottom close the Drive I/O Profile table and then the
        /// profile table.
        /// </summary>
        private void WriteIoProfileEtherNetIp(XmlTextWriter xmlWriter)
        {
            string value;
            WriteGroupTable(xmlWriter, Resources.Print_Profile_EtherNet_IP, 1);

            // IO profile
            value = ramConfiguration.GetParameter("CIO2").GetAttribute(Value).AsDisplayedValue();
            // CIO2 and CLL are read from the RAM configuration, the connection values from the IO
            // scanning configuration.
            WriteParameter(xmlWriter, "IOProfile", Resources.Print_IO_Connected_Profile, value);

            // CLL
            value = ramConfiguration.GetParameter("CLL").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "CLL", Resources.Print_Fallback_Mode, value);


            // Connection Type
            value = IoScanningConfiguration.GetParameter("ConnectionType").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "ConnectionType", Resources.Print_Connection_Type, value);

            // The RPI and size tables are skipped only when slot 1's name starts with the dPAC
            // name; a missing slot 1 attribute still prints them.
            if (_optionBoard1NameAttr == null || !_optionBoard1NameAttr.AsString().StartsWith(OB_NAME_DPAC))
            {
                // Input T=>O
                WriteGroupTable(xmlWriter, Resources.Print_Input_T_O, 1);
                // Each of these two subtables is opened and closed within this block, so skipping
                // the block keeps the nesting balanced.
                value = IoScanningConfiguration.GetParameter("IOScanning_RPI").GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, "Input_RPI", Resources.Print_RPI, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("InputSize").AsDisplayedValue();
                WriteParameter(xmlWriter, "InputSize", Resources.Print_Input_Size, value);

                value = IoScanningConfiguration.GetParameter("InputPriority").GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, "InputPriority", Resources.Print_Input_Priority, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("InputType").AsDisplayedValue();
                WriteParameter(xmlWriter, "InputType", Resources.Print_Input_Type, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("InputMode").AsDisplayedValue();
                WriteParameter(xmlWriter, "InputMode", Resources.Print_Input_Mode, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("InputTrigger").AsDisplayedValue();
                WriteParameter(xmlWriter, "InputTrigger", Resources.Print_Input_Trigger, value);
                WriteGroupTableEnd(xmlWriter);

                // Output O=>T
                WriteGroupTable(xmlWriter, Resources.Print_Output_O_T, 1);
                value = IoScanningConfiguration.GetParameter("IOScanning_RPI2").GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, "Output_RPI", Resources.Print_RPI, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("OutputSize").AsDisplayedValue();
                WriteParameter(xmlWriter, "OutputSize", Resources.Print_Output_Size, value);

                value = IoScanningConfiguration.GetParameter("OutputPriority").GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, "OutputPriority", Resources.Print_Output_Priority, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("OutputType").AsDisplayedValue();
                WriteParameter(xmlWriter, "InputType", Resources.Print_Output_Type, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("OutputMode").AsDisplayedValue();
                WriteParameter(xmlWriter, "InputMode", Resources.Print_Output_Mode, value);

                value = IoScanningConfiguration.GetParameter("AdvanceIoScanParameter").GetAttribute("OutputTrigger").AsDisplayedValue();
                WriteParameter(xmlWriter, "OutputTrigger", Resources.Print_Output_Trigger, value);
                WriteGroupTableEnd(xmlWriter);
            }

            // Drive I/O Profile Group
            WriteGroupTable(xmlWriter, Resources.Print_Drive_I_O_Profile, 1);

            // The lookup is built lazily on first use. GetIoParameterList returns null when the
            // device manager or the IO scan group is missing, and the loops below then fail on
            // ContainsKey, so that group must exist.
            if (ioParameterList == null)
            {
                ioParameterList = GetIoParameterList();
            }

            // Input Group

            WriteGroupTable(xmlWriter, Resources.Print_Inputs_Drive_to_Controller, 1);
            // i is the 1-based channel number shown in the label, independent of the parameter
            // index: advanced input index 151 is channel 1 and 182 is channel 32.
            int i = 1;

            // Both bounds come from the board check, so the loop covers exactly 32 indices on
            // either board type.
            for (int inputIndex = InputStart; inputIndex <= InputEnd; inputIndex++)
            {
                string displayValue = string.Empty;
                // For example, index 51 gives "P051".
                string paramId = ("P" + inputIndex.ToString("000"));
                // The parameter's value is used as a key into the lookup built from mbAddress, so
                // it names the address of the parameter mapped to this channel.
                string paramValue = ramConfiguration.GetParameter(paramId).GetAttribute(Value).AsString();
                // A value with no matching address leaves displayValue empty and no row is written
                // for this channel.
                if (ioParameterList.ContainsKey(paramValue))
                {
                    // Row text is "code : description : address"; code or description may print as
                    // empty when that attribute is missing.
                    displayValue = string.Format("{0} : {1} : {2}", ioParameterList[paramValue].Code, ioParameterList[paramValue].Description, ioParameterList[paramValue].LogicalAddress);
                }

                if (!string.IsNullOrEmpty(displayValue))
                {
                    WriteParameter(xmlWriter, inputIndex.ToString(), string.Format(Resources.Print_Channel, i), displayValue);
                }
                // Incremented even when no row is written, so later channels keep numbers that
                // match their position.
                i++;
            }
            WriteGroupTableEnd(xmlWriter);

            // Output Group
            WriteGroupTable(xmlWriter, Resources.Print_Outputs_Controller_to_Drive, 1);
            i = 1;
            // Same lookup as the input loop, over the output parameter range.
            for (int outputIndex = OutputStart; outputIndex <= OutputEnd; outputIndex++)
            {
                string displayValue = string.Empty;
                string paramId = ("P" + outputIndex.ToString("000"));
                string paramValue = ramConfiguration.GetParameter(paramId).GetAttribute(Value).AsString();
                if (ioParameterList.ContainsKey(paramValue))
                {
                    displayValue = string.Format("{0} : {1} : {2}", ioParameterList[paramValue].Code, ioParameterList[paramValue].Description, ioParameterList[paramValue].LogicalAddress);
                }

                if (!string.IsNullOrEmpty(displayValue))
                {
                    WriteParameter(xmlWriter, outputIndex.ToString(), string.Format(Resources.Print_Channel, i), displayValue);
                }
                i++;
            }
            WriteGroupTableEnd(xmlWriter);

            // The first end closes the Drive I/O Profile table, the second the EtherNet/IP profile
            // table opened at the top.
            WriteGroupTableEnd(xmlWriter);
            WriteGroupTableEnd(xmlWriter);
        }


        /// <summary>
        /// Same layout as the EtherNet/IP writer, but with the Modbus profile, hold-up time and
        /// fallback rows and without the timing subtables. The two ends at the bottom close the
        /// Drive I/O Profile table and the Modbus profile table.
        /// </summary>
        private void WriteIoProfileModbus(XmlTextWriter xmlWriter)
        {
            string value;
            WriteGroupTable(xmlWriter, Resources.Print_Profile_Modbus_TCP, 1);

            // IO profile
            value = IoScanningConfiguration.GetParameter("ModbusTCPIOAdvanceProfile").GetAttribute(Value).AsDisplayedValue();
            // The IO profile comes from the IO scanning configuration; TTOB and CLL come from the
            // RAM configuration.
            WriteParameter(xmlWriter, "IOProfile", Resources.Print_IO_Profile, value);

            // Printed with the hold-up time label.
            value = this.ramConfiguration.GetParameter("TTOB").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "TTOB", Resources.Print_Holdup_Time, value);

            // CLL
            value = ramConfiguration.GetParameter("CLL").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "CLL", Resources.Print_Fallback_Mode, value);

            // Drive I/O Profile Group
            WriteGroupTable(xmlWriter, Resources.Print_Drive_I_O_Profile, 1);

            // Shares the cached lookup with the EtherNet/IP writer; whichever runs first builds
            // it.
            if (ioParameterList == null)
            {
                ioParameterList = GetIoParameterList();
            }

            // Input Group

            WriteGroupTable(xmlWriter, Resources.Print_Inputs_Drive_to_Controller, 1);

            // The channel numbering and row rules are the same as in WriteIoProfileEtherNetIp.
            int i = 1;
            for (int inputIndex = InputStart; inputIndex <= InputEnd; inputIndex++)
            {
                string displayValue = string.Empty;
                string paramId = ("P" + inputIndex.ToString("000"));
                string paramValue = ramConfiguration.GetParameter(paramId).GetAttribute(Value).AsString();
                if (ioParameterList.ContainsKey(paramValue))
                {
                    displayValue = string.Format("{0} : {1} : {2}", ioParameterList[paramValue].Code, ioParameterList[paramValue].Description, ioParameterList[paramValue].LogicalAddress);
                }

                if (!string.IsNullOrEmpty(displayValue))
                {
                    WriteParameter(xmlWriter, inputIndex.ToString(), string.Format(Resources.Print_Channel, i), displayValue);
                }
                i++;
            }
            WriteGroupTableEnd(xmlWriter);

            // Output Group
            WriteGroupTable(xmlWriter, Resources.Print_Outputs_Controller_to_Drive, 1);

            // The channel number restarts at 1 for the outputs.
            i=1;
            for (int outputIndex = OutputStart; outputIndex <= OutputEnd; outputIndex++)
            {
                string displayValue = string.Empty;
                string paramId = ("P" + outputIndex.ToString("000"));
                string paramValue = ramConfiguration.GetParameter(paramId).GetAttribute(Value).AsString();
                if (ioParameterList.ContainsKey(paramValue))
                {
                    displayValue = string.Format("{0} : {1} : {2}", ioParameterList[paramValue].Code, ioParameterList[paramValue].Description, ioParameterList[paramValue].LogicalAddress);
                }

                if (!string.IsNullOrEmpty(displayValue))
                {
                    WriteParameter(xmlWriter, outputIndex.ToString(), string.Format(Resources.Print_Channel, i), displayValue);
                }
                i++;
            }
            WriteGroupTableEnd(xmlWriter);

            WriteGroupTableEnd(xmlWriter);
            WriteGroupTableEnd(xmlWriter);
        }


        /// <summary>
        /// Builds the address lookup from every parameter of the IO scan group. It stores the new
        /// dictionary in the field as well as returning it, and returns null when the manager or
        /// the group is missing.
        /// </summary>
        private Dictionary<string, DeviceParam> GetIoParameterList()
        {
            if (devicePm != null)
            {
                // Takes the model by its literal name, which has the same text as
                // DeviceParametersModel.
                IGroup ioScanParamGroup = devicePm.GetModel("DeviceParameters").GetGroup("IOScanParametersGroup");
                if (ioScanParamGroup != null)
                {
                    // A fresh dictionary replaces any earlier one.
                    ioParameterList = new Dictionary<string, DeviceParam>();

                    foreach (IParameter param in ioScanParamGroup.GetParameters())
                    {
                        DeviceParam devParam = new DeviceParam();
                        // The null-conditional leaves a field null when that attribute does not
                        // exist on the parameter.
                        devParam.Code = param.GetAttribute("Mnemo")?.AsString();
                        devParam.Description = param.GetAttribute("LongLabel")?.AsDisplayedValue();
                        devParam.LogicalAddress = param.GetAttribute("mbAddress")?.AsString();

                        //code can be null
                        if (devParam.LogicalAddress != null)
                        {
                            // Add throws ArgumentException if two parameters share the same
                            // address text, which aborts the whole print.
                            ioParameterList.Add(devParam.LogicalAddress, devParam);
                        }
                    }

                    // The same instance is now also held in ioParameterList.
                    return ioParameterList;
                }
            }
            // Null here leaves the field unchanged, so a later call tries again.
            return null;
        }


        /// <summary>
        /// Writes manager addresses, agent text, community names and trap flags in four level 1
        /// tables under one level 0 table.
        /// </summary>
        private void WriteSNMPInformation(XmlTextWriter xmlWriter)
        {
            // Any exception from a read or a write is caught and discarded, so the remaining SNMP
            // rows are skipped and printing goes on with the next section.
            try
            {
                // The SNMP configuration name is chosen again on each property access below.
                WriteGroupTable(xmlWriter, "SNMP Configuration", 0);

                WriteGroupTable(xmlWriter, Resources.Print_Manager_IP_Address, 1);

                // GetAttributeValue returns the value as a string; it is written as it stands.
                string value = this.SnmpConfiguration.GetParameter("SnmpManager1").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "Manager1", Resources.Print_Manager_1, value);

                value = this.SnmpConfiguration.GetParameter("SnmpManager2").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "Manager2", Resources.Print_Manager_2, value);

                WriteGroupTableEnd(xmlWriter);

                WriteGroupTable(xmlWriter, "Agent", 1);
                value = this.SnmpConfiguration.GetParameter("SystemName").GetAttributeValue(Value);
                // Trim('\0') strips NUL padding from both ends, and a null value is printed as an
                // empty string.
                WriteParameter(xmlWriter, "SystemName", Resources.Print_System_Name, (value != null) ? value.Trim('\0') : "");

                value = this.SnmpConfiguration.GetParameter("SystemLocation").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "SystemLocation", "System Location", (value != null) ? value.Trim('\0') : "");

                value = this.SnmpConfiguration.GetParameter("SystemContact").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "SystemContact", Resources.Print_System_Contact, (value != null) ? value.Trim('\0') : "");
                WriteGroupTableEnd(xmlWriter);

                WriteGroupTable(xmlWriter, "Comunity Names", 1);
                value = this.SnmpConfiguration.GetParameter("GetCommunityName").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "GetCommunityName", Resources.Print_Get, (value != null) ? value.Trim('\0') : "");

                value = this.SnmpConfiguration.GetParameter("SetCommunityName").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "SetCommunityName", Resources.Print_Set, (value != null) ? value.Trim('\0') : "");

                value = this.SnmpConfiguration.GetParameter("TrapCommunityName").GetAttributeValue(Value);
                WriteParameter(xmlWriter, "TrapCommunityName", Resources.Print_Trap, (value != null) ? value.Trim('\0') : "");

                WriteGroupTableEnd(xmlWriter);

                WriteGroupTable(xmlWriter, "Enabled Traps", 1);

                // Trap flags come from the TrapEnable attribute rather than the Value attribute
                // and are printed as raw strings.
                value =
                 this.SnmpConfiguration.GetParameter("ColdStartTrap").GetAttribute("TrapEnable")
                     .AsString();
                WriteParameter(xmlWriter, "ColdStartTrap", Resources.Print_Cold_Start_Trap, value);

                value = this.SnmpConfiguration.GetParameter("LinkDownTrap").GetAttribute("TrapEnable").AsString();
                WriteParameter(xmlWriter, "LinkDownTrap", Resources.Print_Link_Down_Trap, value);

                value = this.SnmpConfiguration.GetParameter("LinkUpTrap").GetAttribute("TrapEnable").AsString();
                WriteParameter(xmlWriter, "LinkUpTrap", Resources.Print_Link_Up_Trap, value);

                value = this.SnmpConfiguration.GetParameter("AuthenticationFailureTrap").GetAttribute("TrapEnable").AsString();
                WriteParameter(xmlWriter, "AuthenticationFailureTrap", Resources.Print_Authentication_Failure_Trap, value);

                WriteGroupTableEnd(xmlWriter);

                WriteGroupTableEnd(xmlWriter);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// One level 1 table of SNTP settings inside a level 0 table, with values printed as
        /// returned by GetAttributeValue.
        /// </summary>
        private void WriteSNTPInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Resources.Print_SNTP_Configuration, 0);

            WriteGroupTable(xmlWriter, Resources.Print_SNTP_Settings, 1);

            // The SNTP configuration name is chosen again for each of these reads.
            string value = this.SntpConfiguration.GetParameter("EnableSNTP").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "EnableSNTP", Resources.Print_SNTP, value);

            value = this.SntpConfiguration.GetParameter("SntpPrimaryServer").GetAttributeValue(Value);

            WriteParameter(xmlWriter, "PrimaryServerIP", Resources.Print_Server_1_IP_Address, value);

            value = this.SntpConfiguration.GetParameter("SntpSecondaryServer").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "SecondaryServerIP", Resources.Print_Server_2_IP_Address, value);
            
            value = this.SntpConfiguration.GetParameter("PollingInterval").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "PollingInterval", Resources.Print_Polling_Interval, value);

            WriteGroupTableEnd(xmlWriter);

            WriteGroupTableEnd(xmlWriter);
        }

        
        /// <summary>
        /// Writes the HTTP enable row, then the IP master table with three dotted addresses built
        /// from four parts each.
        /// </summary>
        private void WriteSecurityInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Resources.Print_Security, 0);

            // Only the exact text "1" prints Enabled; any other value, including null, prints
            // Disabled.
            string value = ramConfiguration.GetParameter("EWEE").GetAttribute(Value).AsString();
            WriteParameter(xmlWriter, "EWEE", Resources.Print_Enable_HTTP, value == "1" ? Resources.Enabled : Resources.Disabled);

            WriteGroupTable(xmlWriter, Resources.IPMaster, 1);

            // Compared case-sensitively with "true", so a value such as "True" prints Disabled.
            string ipMasterEnabled = this.GenericInfomationConfiguration.GetParameter("EnableIPMaster").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "EnableIPMaster", Resources.EnableIPMaster,  ipMasterEnabled == "true" ? Resources.Enabled : Resources.Disabled);

            // Each read evaluates the board check and fetches the configuration again; the four
            // parts join with dots in order.
            string master1Ip1 = this.GenericInfomationConfiguration.GetParameter("Master1IPAddress1").GetAttributeValue(Value);
            string master1Ip2 = this.GenericInfomationConfiguration.GetParameter("Master1IPAddress2").GetAttributeValue(Value);
            string master1Ip3 = this.GenericInfomationConfiguration.GetParameter("Master1IPAddress3").GetAttributeValue(Value);
            string master1Ip4 = this.GenericInfomationConfiguration.GetParameter("Master1IPAddress4").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "IPMasteraddress1", Resources.IPMasteraddress1, string.Format("{0}.{1}.{2}.{3}", master1Ip1, master1Ip2, master1Ip3, master1Ip4));

            string master2Ip1 = this.GenericInfomationConfiguration.GetParameter("Master2IPAddress1").GetAttributeValue(Value);
            string master2Ip2 = this.GenericInfomationConfiguration.GetParameter("Master2IPAddress2").GetAttributeValue(Value);
            string master2Ip3 = this.GenericInfomationConfiguration.GetParameter("Master2IPAddress3").GetAttributeValue(Value);
            string master2Ip4 = this.GenericInfomationConfiguration.GetParameter("Master2IPAddress4").GetAttributeValue(Value);

            WriteParameter(xmlWriter, "IPMasteraddress2", Resources.IPMasteraddress2, string.Format("{0}.{1}.{2}.{3}", master2Ip1, master2Ip2, master2Ip3, master2Ip4));

            string master3Ip1 = this.GenericInfomationConfiguration.GetParameter("Master3IPAddress1").GetAttributeValue(Value);
            string master3Ip2 = this.GenericInfomationConfiguration.GetParameter("Master3IPAddress2").GetAttributeValue(Value);
            string master3Ip3 = this.GenericInfomationConfiguration.GetParameter("Master3IPAddress3").GetAttributeValue(Value);
            string master3Ip4 = this.GenericInfomationConfiguration.GetParameter("Master3IPAddress4").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "IPMasteraddress3", Resources.IPMasteraddress3, string.Format("{0}.{1}.{2}.{3}", master3Ip1, master3Ip2, master3Ip3, master3Ip4));

            WriteGroupTableEnd(xmlWriter);

            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// A single level 0 table with four rows and no subtables.
        /// </summary>
        private void WriteFDRInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Resources.FDRConfiguration, 0);

            // AsDisplayedValue gives the display text of each setting.
            string value = FdrConfiguration.GetParameter("EnableFDR").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "EnableFDR", Resources.Print_Fast_drive_replacement, value);
            
            value = FdrConfiguration.GetParameter("SynchroDirection").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "SynchroDirection", Resources.Print_Control_configuration, value);
            
            value = FdrConfiguration.GetParameter("SynchroMode").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "syncmode",Resources.Print_Synchronization_mode, value); 

            value = FdrConfiguration.GetParameter("AutomaticSynchroCycle").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "AutomaticSynchroCycle", Resources.Print_Automatic_synchro_cycle, value);
            
            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// Prints RSTP state rows whose layout depends on the panel support attribute, then a
        /// Bridge table and a Ports table, all inside one level 0 table.
        /// </summary>
        private void WriteRstpInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Resources.Print_RSTP, 0);
            string value;

            // Used without a null check, so the environment parameter manager must be resolvable.
            ParametersManagerBrick envPmb = serviceOwner.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(serviceOwner.Kernel.DomainId + EnvironmentModuleElementId);
            // Stored in a field and re-read on every call to this method.
            supportRstpNewPanel = envPmb.parameterManagerPort.GetAttribute(SupportRstpFunction);

            // Full path is domain id + environment element id + SynchronizedPath; the result may
            // be null and is checked before use.
            IAttribute isSynchrnonizedAttr = ElementPath.GetAttribute(serviceOwner.Kernel.DomainId + EnvironmentModuleElementId + SynchronizedPath, serviceOwner.Kernel);

            // The null-conditional makes a missing attribute select the older layout.
            if (supportRstpNewPanel?.AsString() == RstpPanelNew)
            {
                // The new layout prints the current state ST1A and then the configured state from
                // RSTPState, labelled as ST1C.
                value = RstpConfiguration.GetParameter(RstpCurrentStateAdvanced).GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, RstpCurrentStateAdvanced, Resources.Print_ST1A, value);

                // Written with the ST1C id and label while the value comes from RSTPState.
                value = RstpConfiguration.GetParameter(RstpStatus).GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, RstpReuestedStateAdvanced, Resources.Print_ST1C, value); // Configured state of RSTP

                // The live ST1S and ST1V values are printed only when the environment reports
                // exactly "YES"; otherwise both rows print the Offline text.
                if(isSynchrnonizedAttr != null && isSynchrnonizedAttr.AsString() == SynchronizedYes)
                {
                    value = RstpConfiguration.GetParameter(RstpServiceStateAdvanced).GetAttribute(Value).AsDisplayedValue();
                    WriteParameter(xmlWriter, RstpServiceStateAdvanced, Resources.Print_ST1S, value);

                    value = RstpConfiguration.GetParameter(RstpRequestStatusAdvanced).GetAttribute(Value).AsDisplayedValue();
                    WriteParameter(xmlWriter, RstpRequestStatusAdvanced, Resources.Print_ST1V, value);
                }
                else
                {
                    // Keeps the same two rows in the table while they have no live value.
                    WriteParameter(xmlWriter, RstpServiceStateAdvanced, Resources.Print_ST1S, Resources.Offline);

                    WriteParameter(xmlWriter, RstpRequestStatusAdvanced, Resources.Print_ST1V, Resources.Offline);
                }
            }
            else
            {
                // Older layout: a single row showing the configured RSTP state under the enable
                // label.
                value = RstpConfiguration.GetParameter(RstpStatus).GetAttribute(Value).AsDisplayedValue();
                WriteParameter(xmlWriter, RstpStatus, Resources.Print_Enable_RSTP, value);                       // Configured state of RSTP
            }


            // These tables are written in both layouts.
            WriteGroupTable(xmlWriter, "Bridge", 1);
            value = RstpConfiguration.GetParameter("BridgePriority").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "BridgePriority", Resources.Print_Bridge_Priority, value);

            value = RstpConfiguration.GetParameter("HelloTime").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "HelloTime", Resources.Print_Hello_Time, value);
            
            value = RstpConfiguration.GetParameter("MaxAgeTime").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "MaxAgeTime", Resources.Print_Max_age_time, value);
            
            WriteGroupTableEnd(xmlWriter);

            // Six rows, three per port, in port order.
            WriteGroupTable(xmlWriter, Resources.Prints_Ports        , 1);
            
            value = RstpConfiguration.GetParameter("Port1Priority").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "Port1Priority", Resources.Print_Port_1_priority, value);

            value = RstpConfiguration.GetParameter("Port1PathCost").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "Port1PathCost", Resources.Print_Port_1_path_cost, value);
            
            value = RstpConfiguration.GetParameter("Port1Select").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "Port1Select", Resources.Print_Port_1_select, value);
            
            value = RstpConfiguration.GetParameter("Port2Priority").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "Port2Priority", Resources.Print_Port_2_priority, value);
            
            value = RstpConfiguration.GetParameter("Port2PathCost").GetAttribute(Value).AsDisplayedValue();
            WriteParameter(xmlWriter, "Port2PathCost", Resources.Print_Port_2_path_cost, value);
            
            value = RstpConfiguration.GetParameter("Port2Select").GetAttribute(Value).AsDisplayedValue();            
            WriteParameter(xmlWriter, "Port2Select", Resources.Print_Port_2_select, value);
            
            WriteGroupTableEnd(xmlWriter);
            
            WriteGroupTableEnd(xmlWriter);
        }

        /// <summary>
        /// One level 0 table with the automatic-DNS row and two dotted server addresses.
        /// </summary>
        private void WriteDNSInformation(XmlTextWriter xmlWriter)
        {
            WriteGroupTable(xmlWriter, Resources.DNSConfiguration, 0);

            // The DNS configuration name is chosen again on each property access.
            string value = DnsConfiguration.GetParameter("DNSEnabled").GetAttributeValue(Value);
            WriteParameter(xmlWriter, "DNSEnabled", Resources.ObtainDNSserveraddressautomatically, value);


            // The four parts join with dots in order; each read repeats the board check.
            string ip1 = this.DnsConfiguration.GetParameter("PreferredDNSServerIP1").GetAttributeValue(Value);
            string ip2 = this.DnsConfiguration.GetParameter("PreferredDNSServerIP2").GetAttributeValue(Value);
            string ip3 = this.DnsConfiguration.GetParameter("PreferredDNSServerIP3").GetAttributeValue(Value);
            string ip4 = this.DnsConfiguration.GetParameter("PreferredDNSServerIP4").GetAttributeValue(Value);

            WriteParameter(xmlWriter, "PreferredDNSServerIP", Resources.PreferredDNSServer, string.Format("{0}.{1}.{2}.{3}", ip1, ip2, ip3, ip4));

            ip1 = this.DnsConfiguration.GetParameter("AlternateDNSServerIP1").GetAttributeValue(Value);
            ip2 = this.DnsConfiguration.GetParameter("AlternateDNSServerIP2").GetAttributeValue(Value);
            ip3 = this.DnsConfiguration.GetParameter("AlternateDNSServerIP3").GetAttributeValue(Value);
            ip4 = this.DnsConfiguration.GetParameter("AlternateDNSServerIP4").GetAttributeValue(Value);

            WriteParameter(xmlWriter, "AlternateDNSServerIP", Resources.AlternateDNSServer, string.Format("{0}.{1}.{2}.{3}", ip1, ip2, ip3, ip4));

            WriteGroupTableEnd(xmlWriter);
        }


		/// <summary>
		/// Writes one complete Parameter element with two Attribute cells, label then value, whose
		/// colIds match the column headers; it closes everything it opens, so it does not change
		/// the table nesting.
		/// </summary>
		private void WriteParameter(XmlTextWriter xmlWriter, string parameterId, string longLabel, string value)
		{
			xmlWriter.WriteStartElement(_XMLELEMENT_PARAMETER);
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, parameterId);

			// The label cell uses column id "LongLabel" and is left-aligned.
			xmlWriter.WriteStartElement(_XMLELEMENT_ATTRIBUTE);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_COLID, "LongLabel");
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_VALUE, longLabel);
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ALIGN, "left");
			xmlWriter.WriteEndElement();

			// The value cell uses column id "CurrentValue".
			xmlWriter.WriteStartElement(_XMLELEMENT_ATTRIBUTE);
            xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_COLID, "CurrentValue");
            // A null value skips the truncation and is passed to the writer as it is.
            if (value != null)
            {
                if (value.Contains("\0"))
                {
                    // Keeps only the text before the first NUL, for example "ABC\0\0" gives "ABC";
                    // Split always returns at least one element, so array[0] exists.
                    string[] array = value.Split('\0');
                    if (array.Length > 0)
                    {
                        value = array[0];
                    }
                }
            }
			// After the truncation no NUL character remains in the written value.
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_VALUE, value);
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ALIGN, "left");
			xmlWriter.WriteEndElement();

			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Closes whatever element is open at the moment, so each call must match one earlier
		/// WriteGroupTable and the calls must stay in nesting order.
		/// </summary>
		private void WriteGroupTableEnd(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Opens a NestedTable element and leaves it open for rows and subtables; the caller closes
		/// it with WriteGroupTableEnd. The label is used both as id and as label.
		/// </summary>
		private void WriteGroupTable(XmlWriter xmlWriter, string label, int level)
		{
			// Indentation grows by six non-breaking spaces per level: level 0 gives ">" followed
			// by two, and level 1 gives six, then ">", then two, nine characters in all.
			string prefix = new String('\u00A0', (level * 6)) + ">" + new String('\u00A0', 2);
			// ToArgb packs alpha, red, green and blue; "X8" gives eight hex digits, and
			// Substring(2) drops the alpha pair, so LightGray becomes "#D3D3D3".
			string color = "#" + Color.LightGray.ToArgb().ToString("X8").Substring(2);

			xmlWriter.WriteStartElement(_XMLELEMENT_NESTEDTABLE);
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_ID, label);
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_PREFIX, prefix);
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_LABEL, label);

			// The colspan value is formatted with the invariant culture, so it is always the plain
			// digit 3.
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_COLSPAN, Convert.ToString(3, CultureInfo.InvariantCulture));
			xmlWriter.WriteAttributeString(_XMLELEMENTATTRIB_BGCOLOR, color);
		}

		#endregion

		#endregion
		#region Print Custom(Generic)

		/// <summary>
		/// Produces a ParameterTable with id and label "Empty", an empty FdtDocumentVariables
		/// element and an empty TableHeader; it is used when the arguments do not select the
		/// Ethernet table.
		/// </summary>
		private string GetXmlEmptyDataTable()
		{
			StringBuilder xmlDataTable = new StringBuilder();
			using (StringWriter stringWriter = new StringWriter(xmlDataTable))
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
				{
					// Same root element name as the full table, so consumers see the same
					// structure with no rows.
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
			return xmlDataTable.ToString();
		}

		/// <summary>
		/// Maps an FDT document variable to the column id it refers to; Unit, or any value not
		/// listed, returns null, which the caller skips.
		/// </summary>
		private string GetFdtDocumentVariableMapping(eFdtDocVariable fdtDocVariable)
		{
			string mappingId = null;
			switch (fdtDocVariable)
			{
				case eFdtDocVariable.FdtDocVar_Name:
					mappingId = ("Code");
					break;
				case eFdtDocVariable.FdtDocVar_Descriptor:
					mappingId = ("LongLabel");
					break;
				case eFdtDocVariable.FdtDocVar_Display:
					mappingId = ("CurrentValue");
					break;
				case eFdtDocVariable.FdtDocVar_LowerRange:
					mappingId = ("MinValue");
					break;
				case eFdtDocVariable.FdtDocVar_UpperRange:
					mappingId = ("MaxValue");
					break;
				case eFdtDocVariable.FdtDocVar_StatusFlag:
					mappingId = ("Modified");
					break;
				// Leaves mappingId null.
				default:
					break;
			}
			return mappingId;
		}

        /// <summary>
        /// Reads registers PAN0 to PAN7 and decodes them into at most 16 ASCII characters.
        /// </summary>
        private string ReadDeviceName()
        {
            ushort[] nameArray = new ushort[8];
            for (int i = 0; i < 8; i++)
            {
                bool paramModifiedFs;
                // The modified flag is always returned false and is not used here.
                nameArray[i] = ReadUintValue("PAN" + i, out paramModifiedFs);
            }

            return GetUintToString(nameArray);
        }
        // method to read
        private ushort ReadUintValue(string paramId, out bool paramModifiedFs)
        {
            // Returns 0 when there is no device model, the parameter is missing, or its value
            // attribute is not a UInt16Attribute; ramConfiguration is set together with
            // deviceModel in DoExecute.
            paramModifiedFs = false;
            UInt16 valueInt = 0;

            if (deviceModel != null)
            {
                IParameter param = ramConfiguration.GetParameter(paramId);
                if (param != null)
                {
                    UInt16Attribute value = param.GetAttribute(Value) as UInt16Attribute;
                    if (value != null)
                    {
                        valueInt = value.Value;
                    }
                }
            }

            return valueInt;
        }
        /// <summary>
        /// Converts an array of unsigned int to a string.
        /// Each unsigned int contains actually two 8-bit ascii characters.
        /// </summary>
        /// <param name="nameArray">
        /// An array of unsigned int where each unsigned int holds two 8-bit ascii characters.
        /// </param>
        /// <returns>The resulting string (ascii encoded).</returns>
        private string GetUintToString(UInt16[] nameArray)
        {
            // Zero bytes are dropped wherever they occur, so a name padded with zeros, or one with
            // an odd length, loses no characters.
            List<byte> bytes = new List<byte>();

            for (int i = 0; i < nameArray.Length; i++)
            {
                // On a little-endian host GetBytes puts the low byte first, and the reversal puts
                // the high byte first. For example 0x4142 gives [0x42, 0x41], reversed to [0x41,
                // 0x42], which decodes to "AB"; 0x4100 gives only "A".
                byte[] shortChar = BitConverter.GetBytes((Int16)nameArray[i]);
                // Byte is in inverse order
                Array.Reverse(shortChar);

                if (shortChar != null)
                {
                    if (shortChar[0] != 0)
                    {
                        bytes.Add(shortChar[0]);
                    }

                    if (shortChar[1] != 0)
                    {
                        bytes.Add(shortChar[1]);
                    }
                }
            }

            // Encoding.ASCII replaces any byte above 127 with '?'.
            return Encoding.ASCII.GetString(bytes.ToArray());
        }

		#endregion
	}
}
