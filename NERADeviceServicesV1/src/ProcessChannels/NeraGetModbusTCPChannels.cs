/*
 * Builds an XML document that lists ModbusTCP channels for the device's IO scanning setup and
 * returns it as the single string in the service result. BeforeExecute, or DoExecute if that did
 * not succeed, looks up the DeviceParameters model, the IOScanning group, the RAM configuration
 * and an index of IOScanParametersGroup parameters keyed by mbAddress; until that succeeds
 * DoExecute returns an empty string. DoExecute picks the embedded or the advanced input/output
 * subgroups from the root device's option board names. It then walks each subgroup, resolves each
 * stored address to a labelled parameter and writes a Channel element with consecutive register
 * offsets. One XmlWriter is shared by these calls and must be closed before the StringBuilder is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using ArchitectureLayer.Services;
using CommonDtmShared.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using DD.SysDev.Architecture;

namespace NERADeviceServicesV1.ProcessChannels
{
    public class NeraGetModbusTCPChannels : SynchronousService
    {
        /// <summary>
        /// Null when the owner is not a DeviceBrick; Initialize then never succeeds and DoExecute
        /// always returns an empty string.
        /// </summary>
        private readonly DD.SysDev.Architecture.DeviceBrick deviceBrick;
        /// <summary>
        /// Parent of the input and output subgroups; each of their parameters holds a Modbus
        /// address in its Value attribute.
        /// </summary>
        private IGroup ioScanningGroup;
        private IGroup ioScanParametersGroup;

        /// <summary>
        /// Searched when an address is not found in scanSupportedParameters.
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// Maps mbAddress text to the first IOScanParametersGroup parameter carrying it; rebuilt on
        /// every Initialize call.
        /// </summary>
        private Dictionary<string, IParameter> scanSupportedParameters;
        /// <summary>
        /// Once set to true it is never reset, so DoExecute stops calling Initialize.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Attribute name used both for a scan entry's address and for a resolved parameter's value
        /// and data type.
        /// </summary>
        private const string Value = "Value";

        /// <summary>
        /// Channel ids are a prefix plus a per-subgroup counter, e.g. "input_0" or "output_3".
        /// </summary>
        private const string InputId = "input_";
        private const string OutputId = "output_";
        /// <summary>
        /// An option board name that starts with either prefix switches processing to the Advance
        /// subgroups.
        /// </summary>
        private const string OB_NAME_PREFIX_EIP = "EtherNet/IP - ModbusTCP";
        private const string OB_NAME_PREFIX_DPAC = "ATV dPAC";

        /// <summary>
        /// Creates a new instance of the GetModbusTCPChannels service.
        /// </summary>
        public NeraGetModbusTCPChannels(IServiceOwner serviceOwner)
            : base("GetModbusTCPChannels", serviceOwner)
        {
            // The "as" cast yields null instead of throwing when the owner is some other kind of
            // service owner.
            deviceBrick = serviceOwner as DD.SysDev.Architecture.DeviceBrick;
        }

        /// <summary>
        /// The method executes right before the actual DoExecute method is called.
        /// It is used to retrieve any information required to perform the service.
        /// If the BeforeExecute method returns false then the Execute method will
        /// not call the DoExecute method.
        /// </summary>
        /// <returns>True, if the service should proceed to call the DoExecute method.  False, otherwise.</returns>
        public override bool BeforeExecute()
        {
            Initialize();
            // Initialize runs on every call, so the mbAddress index reflects the group's current
            // parameters before each execution.
            return this.initialized && base.BeforeExecute();
        }

        private void Initialize()
        {
            if (this.deviceBrick != null && this.deviceBrick.ParametersManager != null)
            {
                IModel model = this.deviceBrick.ParametersManager.GetModel("DeviceParameters");
                if (model != null)
                {
                    this.ioScanningGroup = model.GetGroup("IOScanning");
                    this.ramConfiguration = model.GetConfiguration("RAM");
                    this.ioScanParametersGroup = model.GetGroup("IOScanParametersGroup");
                    // IOScanParametersGroup is optional: without it the index stays empty and
                    // every nonzero address is looked up in the RAM configuration.
                    if (this.deviceBrick != null && this.ramConfiguration != null && this.ioScanningGroup != null)
                    {
                        this.initialized = true;
                    }

                    // Runs even when initialized stays false, so the index exists whenever the
                    // model was found.
                    LoadIOScanParametersGroupParameter();
                }
            }
        }

        private void LoadIOScanParametersGroupParameter()
        {
            scanSupportedParameters = new Dictionary<string, IParameter>();
            if (this.ioScanParametersGroup != null)
            {
                foreach (var par in this.ioScanParametersGroup.GetParameters())
                {
                    var ioAttr = par.GetAttribute("mbAddress");
                    // When several parameters share an mbAddress the first one wins; the
                    // ContainsKey check keeps Add from throwing on the duplicate.
                    if (ioAttr != null && !scanSupportedParameters.ContainsKey(ioAttr.AsString()))
                    {
                        scanSupportedParameters.Add(ioAttr.AsString(), par);
                    }
                }
            }
        }

        /// <summary>
        /// This method executes the service.
        /// </summary>
        /// <param name="arguments">Unused.</param>
        /// <returns>An array holding the channels XML.</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // An empty string is what callers get when the service cannot run.
            var outValue = new object[] { string.Empty };
            // Retries setup in case BeforeExecute was skipped or the model became available since.
            if (!this.initialized)
            {
                Initialize();
            }

            if (!this.initialized)
            {
                return outValue;
            }

            XmlWriter channelsDocumentWriter;
            var builder = PrePareXmlWriterForChannelBuilder(out channelsDocumentWriter);

            if (channelsDocumentWriter != null)
            {
                string inputIOScanGroupName = "InPutEmbbededScanningParameters";
                string outputIOScanGroupName = "OutPutEmbbededScanningParameters";

                // Defaults to the embedded subgroups and switches to the advanced ones only for
                // matching option boards.
                CheckAndUpdateTheIOScanGroupNamesToProcess(ref inputIOScanGroupName, ref outputIOScanGroupName);

                IGroup inputIOScanGroup = this.ioScanningGroup.GetSubgroup(inputIOScanGroupName);

                IGroup outputIOScanGroup = this.ioScanningGroup.GetSubgroup(outputIOScanGroupName);

                // If either subgroup is missing, no channels are written, but the result is still
                // a document with an empty ModbusTCPChannels root.
                if (inputIOScanGroup != null && outputIOScanGroup != null)
                {
                    // Each call numbers its channels from 0, so the two subgroups' channels differ
                    // only by id prefix and signalType; the output subgroup is passed IOType.Input
                    // and so yields the "input_" ids.
                    ProcessChannelParameters(outputIOScanGroup, channelsDocumentWriter, IOType.Input);

                    ProcessChannelParameters(inputIOScanGroup, channelsDocumentWriter, IOType.OutPut);
                }

                // WriteEndDocument closes the ModbusTCPChannels root left open by
                // PrePareXmlWriterForChannelBuilder; Close flushes buffered output into the
                // builder, which must happen before ToString.
                channelsDocumentWriter.WriteEndDocument();
                channelsDocumentWriter.Close();
            }

            if (builder != null)
            {
                outValue[0] = builder.ToString();
            }

            return outValue;
        }

        private void CheckAndUpdateTheIOScanGroupNamesToProcess(ref string inputIOScanGroupName, ref string outputIOScanGroupName)
        {
            if (this.deviceBrick != null)
            {
                // The option board names come from the root device's parameters, not from this
                // brick's.
                IDeviceBrick firstSlave = this.deviceBrick.GetRootDevice();

                if (firstSlave != null && firstSlave.ParametersManager != null)
                {
                    var OB1Name = firstSlave.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name");
                    var OB2Name = firstSlave.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name");
                    if (OB1Name != null && OB2Name != null)
                    {
                        var OB1Value = OB1Name.AsString();
                        var OB2Value = OB2Name.AsString();
                        // Both names must be present, but either one can trigger the switch; for
                        // example OB1 "ATV dPAC..." with any OB2 selects the Advance groups, while
                        // the dPAC prefix on OB2 alone does not.
                        if (OB1Value != null && OB2Value != null &&
                            (OB1Value.StartsWith(OB_NAME_PREFIX_EIP) || OB2Value.StartsWith(OB_NAME_PREFIX_EIP) || OB1Value.StartsWith(OB_NAME_PREFIX_DPAC)))
                        {
                            inputIOScanGroupName = "InPutAdvanceScanningParameters";
                            outputIOScanGroupName = "OutPutAdvanceScanningParameters";
                        }
                    }
                }
            }
        }

        private void ProcessChannelParameters(IGroup ioScanGroup, XmlWriter channelsDocumentWriter, IOType ioType)
        {
            // Counts only parameters that have a Value attribute; it forms the channel id suffix
            // and bounds processing against lastValidParameterFromEndIndex.
            ushort indexId = 0;
            // Running register offset written as each channel's address; it is not the parameter's
            // Modbus address.
            ushort MBAddressValue = 0;
            var parameters = ioScanGroup.GetParameters();
            //Find last valid parameter address in ioScanGroup
            int lastValidParameterFromEndIndex = 0;

            // First pass finds the index of the last entry with a nonzero address; for Values
            // "5","0","7","0" it ends at 2.
            for (int index = 0; index < parameters.Count; index++)
            {
                var valueAttribute = parameters[index].GetAttribute(Value);
                if (valueAttribute != null && ushort.TryParse(valueAttribute.AsString(), out MBAddressValue))
                {
                    if (MBAddressValue > 0)
                    {
                        lastValidParameterFromEndIndex = index;
                    }
                }
            }
            // The first pass left the last parsed value, or 0 after a failed parse, in this
            // variable, so the offset must restart at 0.
            MBAddressValue = 0;
            foreach (IParameter parameter in parameters)
            {
                var valueAttribute = parameter.GetAttribute(Value);
                if (valueAttribute != null)
                {
                    ushort parameterAddress;
                    // A failed parse leaves 0, which is treated the same as an unused slot.
                    ushort.TryParse(valueAttribute.AsString(), out parameterAddress); // get the modbusTCP address

                    //Check if used as a emebedded parameter
                    IParameter currentContextParameter;
                    // Addresses missing from the index are searched linearly in the RAM
                    // configuration by persisted mbAddress, first match wins; address 0 is looked
                    // up only in the index, under the key "0".
                    if (!this.scanSupportedParameters.TryGetValue(parameterAddress.ToString(CultureInfo.InvariantCulture), out currentContextParameter) && parameterAddress > 0)
                    {
                        foreach (IParameter ioParameter in this.ramConfiguration.GetParameters())
                        {
                            var parameterIOMbAddress = ioParameter.GetAttribute("mbAddress");
                            if (parameterIOMbAddress != null && parameterIOMbAddress.PersistedValueAsString() == parameterAddress.ToString(CultureInfo.InvariantCulture))
                            {
                                currentContextParameter = ioParameter;
                                break;
                            }
                        }
                    }

                    // Despite its name, true means a channel element is written for this entry and
                    // the offset advances.
                    bool stopProcessing = false;
                    string shortLabel = string.Empty;
                    string longLabel = null;
                    IDataType currentDataType = null;
                    if (currentContextParameter != null)
                    {
                        var mnemoAtt = currentContextParameter.GetAttribute("Mnemo");
                        var longLabelAtt = currentContextParameter.GetAttribute("LongLabel");
                        if (mnemoAtt != null && mnemoAtt.AsString() != null)
                        {
                            shortLabel = mnemoAtt.AsString();
                        }
                        else
                        {
                            shortLabel = currentContextParameter.Id;
                        }
                        if (longLabelAtt != null)
                        {
                            longLabel = longLabelAtt.AsString();
                        }
                        // A resolved parameter yields a channel only if it has a nonempty label
                        // and its own Value attribute; otherwise nothing is written and the offset
                        // is not advanced.
                        if (!string.IsNullOrEmpty(shortLabel))
                        {
                            var valueAtt = currentContextParameter.GetAttribute(Value);
                            if (valueAtt != null)
                            {
                                stopProcessing = true;
                                currentDataType = valueAtt.DataType;
                            }
                        }
                    }
                    else if (currentContextParameter == null && indexId < lastValidParameterFromEndIndex)
                    {
                        stopProcessing = true;
                        // A reserved slot takes its data type, and so its register width, from the
                        // scan entry itself rather than from a device parameter.
                        currentDataType = parameter.GetAttribute(Value).DataType;
                        shortLabel = "Reserved for future use";
                        longLabel = "Reserved for future use";
                    }

                    if (stopProcessing)
                    {
                        string outputChannelId, ioTypeStr;
                        if (ioType == IOType.Input)
                        {
                            outputChannelId = InputId + indexId;
                            ioTypeStr = "input";
                        }
                        else
                        {
                            outputChannelId = OutputId + indexId;
                            ioTypeStr = "output";
                        }

                        // The address passed is the running offset, so channels occupy contiguous
                        // registers in list order.
                        UpdateChannelAttributes(ioTypeStr, MBAddressValue, channelsDocumentWriter, shortLabel, longLabel, outputChannelId, currentDataType);

                        // 32-bit types occupy two registers; for Int16, UInt32, Int16 the
                        // addresses come out as 0, 1 and 3. The ushort cast wraps the offset past
                        // 65535.
                        if (currentDataType is Int32Type || currentDataType is UInt32Type
                            || currentDataType is RegisterDataTypeTemplate<int>
                            || currentDataType is RegisterDataTypeTemplate<uint>
                            || currentDataType is ParametersManager.Descriptors.DataTypes.Enums.EnumType<int>
                            || currentDataType is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<int>
                            || currentDataType is ParametersManager.Descriptors.DataTypes.Enums.EnumType<uint>
                            || currentDataType is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<uint>)
                        {
                            MBAddressValue = (ushort)(MBAddressValue + 2);
                        }
                        else
                        {
                            MBAddressValue++;
                        }
                    }

                    // Stops once the counter has passed the last valid index, so at most one entry
                    // beyond it is examined.
                    if (indexId > lastValidParameterFromEndIndex)
                    {
                        return;
                    }
                    ++indexId;
                }
            }
        }

        /// <summary>
        /// Returns the builder with the document started and the root element open; the caller must
        /// end the document and close the writer before reading the builder.
        /// </summary>
        private StringBuilder PrePareXmlWriterForChannelBuilder(out XmlWriter channelsDocumentWriter)
        {
            var builder = new StringBuilder();
            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                ConformanceLevel = ConformanceLevel.Auto
            };

            channelsDocumentWriter = XmlWriter.Create(builder, settings);
            channelsDocumentWriter.WriteStartDocument();
            channelsDocumentWriter.WriteStartElement("ModbusTCPChannels");
            return builder;
        }

        /// <summary>
        /// Writes one Channel element, choosing the data type attributes by first classifying the
        /// type as Word (GenericRegisterType), Int (signed 16- or 32-bit variants) or UInt
        /// (everything else, including null).
        /// </summary>
        private static void UpdateChannelAttributes(string ioType, ushort address, XmlWriter channelsDocumentWriter, string code, string longLabel, string channelId, IDataType type)
        {
            string modbusType = "Int";
            if (type is GenericRegisterType)
            {
                modbusType = "Word";
            }
            else if (type is Int16Type || type is Int32Type || type is ParametersManager.Descriptors.DataTypes.Enums.EnumType<Int16> ||
              type is ParametersManager.Descriptors.DataTypes.Enums.EnumType<Int32> || type is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<Int16> ||
              type is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<Int32> || type is GenericRegisterType)
            {
                modbusType = "Int";
            }
            else
            {
                modbusType = "UInt";
            }
            
            // Begin element 
            channelsDocumentWriter.WriteStartElement("Channel");

            // Write Id
            channelsDocumentWriter.WriteAttributeString("id", channelId);

            // Write Tag
            channelsDocumentWriter.WriteAttributeString("tag", code);

            // Write descriptor
            channelsDocumentWriter.WriteAttributeString("descriptor", longLabel);

            // Write SignalType
            channelsDocumentWriter.WriteAttributeString("signalType", ioType);

            // Write Address
            channelsDocumentWriter.WriteAttributeString("address", address.ToString(CultureInfo.InvariantCulture));

            // Write modbusDataTypes
            channelsDocumentWriter.WriteAttributeString("modbusDataTypes", "holdingRegister");

            // Write quantity and others attributes
            if ("Int".Equals(modbusType))
            {
                // quantity is the register count: 1 for 16-bit types and 2 for 32-bit types. A
                // type that fits the category but matches neither inner check gets no quantity,
                // iecDataType or dataType attributes.
                if (type is Int16Type || type is ParametersManager.Descriptors.DataTypes.Enums.EnumType<Int16> || type is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<Int16>)
                {
                    channelsDocumentWriter.WriteAttributeString("quantity", "1");
                    channelsDocumentWriter.WriteAttributeString("iecDataType", "INT");
                    channelsDocumentWriter.WriteAttributeString("dataType", "Int");
                }

                if (type is Int32Type || type is ParametersManager.Descriptors.DataTypes.Enums.EnumType<Int32> || type is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<Int32>)
                {
                    channelsDocumentWriter.WriteAttributeString("quantity", "2");
                    channelsDocumentWriter.WriteAttributeString("iecDataType", "DINT");
                    channelsDocumentWriter.WriteAttributeString("dataType", "DInt");
                }
            }
            else if ("UInt".Equals(modbusType))
            {
                // Because UInt is the fallback category, types such as register templates that are
                // not GenericRegisterType land here and, matching neither check, get no quantity
                // attributes.
                if (type is UInt16Type || type is ParametersManager.Descriptors.DataTypes.Enums.EnumType<UInt16> || type is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<UInt16>)
                {
                    channelsDocumentWriter.WriteAttributeString("quantity", "1");
                    channelsDocumentWriter.WriteAttributeString("iecDataType", "UINT");
                    channelsDocumentWriter.WriteAttributeString("dataType", "UInt");
                }

                if (type is UInt32Type || type is ParametersManager.Descriptors.DataTypes.Enums.EnumType<UInt32> || type is ParametersManager.Descriptors.DataTypes.Mixed.MixedType<UInt32>)
                {
                    channelsDocumentWriter.WriteAttributeString("quantity", "2");
                    channelsDocumentWriter.WriteAttributeString("iecDataType", "UDINT");
                    channelsDocumentWriter.WriteAttributeString("dataType", "UDInt");
                }
            }
            else
            {
                // Reached only for GenericRegisterType, so these checks apply only to register
                // templates that are also of that type.
                if (type is RegisterDataTypeTemplate<Int16> || type is RegisterDataTypeTemplate<UInt16>)
                {
                    channelsDocumentWriter.WriteAttributeString("quantity", "1");
                    channelsDocumentWriter.WriteAttributeString("iecDataType", "WORD");
                    channelsDocumentWriter.WriteAttributeString("dataType", "Word");
                }

                if (type is RegisterDataTypeTemplate<Int32> || type is RegisterDataTypeTemplate<UInt32>)
                {
                    channelsDocumentWriter.WriteAttributeString("quantity", "2");
                    channelsDocumentWriter.WriteAttributeString("iecDataType", "DWORD");
                    channelsDocumentWriter.WriteAttributeString("dataType", "DWord");
                }
            }

            // Every channel carries this flag, whether resolved or reserved.
            channelsDocumentWriter.WriteAttributeString("protectedByChannelAssignment", "1");

            // End element
            channelsDocumentWriter.WriteEndElement();
        }

        /// <summary>
        /// Selects the channel id prefix and the signalType text written for a subgroup.
        /// </summary>
        private enum IOType
        {
            Input,
            OutPut,
        }
    }
}
