/*
 * Builds the EtherNet/IP process-channel description for a device and returns it as the single
 * element of the service result: one CIP connection with originator-to-target and
 * target-to-originator parameters, plus a list of assembly members. BeforeExecute loads the device
 * model's groups and configurations and zeroes the bit counters. DoExecute reads the connection
 * settings from the RAM and IO scanning configurations and picks the input and output scan groups.
 * ProcessChannelParameters and UpdateChannelAttributes then append members while advancing the
 * shared bit offset and per-direction bit totals. Those totals become byte sizes, and EndExecute
 * clears the counters again.
 */
using ArchitectureLayer.Services;
using CommonDtmShared.Common;
using DD.SysDev.Architecture;
using DD.SysGer.Configurator;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using System.Collections.Generic;
using System.Globalization;
using Tools.EIP;

using System;
using System.Linq;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Descriptors;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Descriptors.DataTypes.Mixed;
using ParametersManager.Valorizations.Parameters;

namespace NERADeviceServicesV1.ProcessChannels
{
    /// <summary>
    /// Execution state (offset and bit totals) lives in instance fields, so one run carries it from
    /// BeforeExecute through DoExecute to EndExecute.
    /// </summary>
    public class NeraGetEtherNetIPChannels : SynchronousService
    {
        /// <summary>
        /// Direction of the group being processed. Input adds members to the target-to-originator
        /// parameters and the input total; OutPut adds them to the originator-to-target parameters
        /// and the output total. It also picks the channel id prefix.
        /// </summary>
        private enum IOType
        {
            Input,
            OutPut
        }
        /// <summary>
        /// Null when the owner is some other IServiceOwner. In that case Initialize never sets
        /// initialized, and DoExecute returns an array whose element is null.
        /// </summary>
        private readonly DeviceBrick deviceBrick;
        private IGroup ioScanningGroup;
        private IGroup ioScanParametersGroup;
        private IConfiguration ramConfiguration;
        private IConfiguration ioScanningConfiguration;
        /// <summary>
        /// Parameters of IOScanParametersGroup keyed by their mbAddress attribute text. A scan
        /// entry's address is looked up here first, before the slower comparison against every RAM
        /// parameter.
        /// </summary>
        private Dictionary<string, IParameter> IOScanParameters;

        /// <summary>
        /// Attribute name read both on scan entries, where its text is the address, and on RAM
        /// parameters, where its data type decides member length and sign.
        /// </summary>
        private const string Value = "Value";
        /// <summary>
        /// Channel id prefixes, followed by the running member count, giving ids such as input_0,
        /// input_1 or output_0.
        /// </summary>
        private const string InputId = "input_";
        private const string OutputId = "output_";

        /// <summary>
        /// Service Id
        /// </summary>
        private const string SERVICE_ID = "GetEtherNetIPChannels";

        /// <summary>
        /// Bit offset at which the next assembly member starts within the direction being
        /// processed. It restarts at 0 before each group.
        /// </summary>
        private int memberPosition;
        /// <summary>
        /// Bit totals of the target-to-originator (input) and originator-to-target (output)
        /// members. They are divided by 8 to give each direction's byte size.
        /// </summary>
        private int inputsChannelsSize;
        private int outputChannelsSize;
        /// <summary>
        /// Name, id and tag passed to the ChannelInfo built for each direction.
        /// </summary>
        private const string OUTPUT_CHANNEL_NAME = "ATV6XX_OUTPUT_CHANNEL";
        private const string OUTPUT_CHANNEL_ID = "ATV6XX_OUTPUT_Channel";
        private const string OUTPUT_CHANNEL_TAG = "ATV6XX_OUTPUT_CHANNEL_TAG";
        private const string INPUT_CHANNEL_NAME = "ATV6XX_INPUT_CHANNEL";
        private const string INPUT_CHANNEL_ID = "ATV6XX_INPUT_Channel";
        private const string INPUT_CHANNEL_TAG = "ATV6XX_INPUT_CHANNEL_TAG";

        /// <summary>
        /// Prefixes matched against the NERAOB1 and NERAOB2 name attributes to switch to the
        /// advance scanning groups.
        /// </summary>
        private const string OB_NAME_PREFIX_EIP = "EtherNet/IP - ModbusTCP";
        private const string OB_NAME_PREFIX_DPAC = "ATV dPAC";

        /// <summary>
        /// Only ever set to true. Once the required model parts have been found, later Initialize
        /// calls cannot clear it.
        /// </summary>
        private bool initialized;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceOwner">The service owner.</param>
        public NeraGetEtherNetIPChannels(IServiceOwner serviceOwner) : base(SERVICE_ID, serviceOwner)
        {
            deviceBrick = serviceOwner as DeviceBrick;
        }

        /// <summary>
        /// Reloads the model references on every call and zeroes the counters, so a run starts at
        /// bit offset 0. If initialization has not succeeded it returns false without calling
        /// base.BeforeExecute, because &amp;&amp; short-circuits.
        /// </summary>
        public override bool BeforeExecute()
        {
            Initialize();
            memberPosition = 0;
            inputsChannelsSize = 0;
            outputChannelsSize = 0;
            return initialized && base.BeforeExecute(); ;
        }

        /// <summary>
        /// Resolves the groups and configurations of the DeviceParameters model. Nothing happens
        /// when the brick, its ParametersManager or the model is missing.
        /// </summary>
        private void Initialize()
        {
            if ((null != deviceBrick) && (null != deviceBrick.ParametersManager))
            {
                IModel deviceModel = deviceBrick.ParametersManager.GetModel("DeviceParameters");
                if (deviceModel != null)
                {
                    this.ioScanningGroup = deviceModel.GetGroup("IOScanning");
                    this.ioScanParametersGroup = deviceModel.GetGroup("IOScanParametersGroup");
                    this.ramConfiguration = deviceModel.GetConfiguration("RAM");
                    this.ioScanningConfiguration = deviceModel.GetConfiguration("IOScanningConfiguration");

                    // IOScanParametersGroup is not required. Without it the dictionary stays empty
                    // and every non-zero address is resolved by scanning the RAM parameters.
                    if (null != deviceBrick
                        && null != ramConfiguration
                        && null != ioScanningGroup
                        && null != ioScanningConfiguration)
                    {
                        initialized = true;
                    }

                    // Recreated on each call, so a reload drops entries from an earlier run.
                    this.IOScanParameters = new Dictionary<string, IParameter>();
                    // Load IO Scan parameters form the IOScanParameterGroup group
                    this.LoadIOScanParametersGroupParameter();
                }
            }
        }

        /// <summary>
        /// Indexes the group's parameters by mbAddress text and skips parameters without that
        /// attribute. For duplicate addresses the first parameter wins. With no group the
        /// dictionary is left empty.
        /// </summary>
        private void LoadIOScanParametersGroupParameter()
        {
            IOScanParameters.Clear();
            if (null != ioScanParametersGroup)
            {
                var parameters = ioScanParametersGroup.GetParameters();
                foreach (var parameter in parameters)
                {
                    var attribute = parameter.GetAttribute("mbAddress");
                    if (attribute != null && !IOScanParameters.ContainsKey(attribute.AsString()))
                    {
                        IOScanParameters.Add(attribute.AsString(), parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a one-element array. The element stays null if initialization still fails after
        /// one retry; otherwise it is the channel info with a single connection whose members and
        /// sizes come from the scanning groups.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            object[] ObjectArguments = new object[1];

            if (!initialized)
            {
                // Try again
                Initialize();
            }

            if (!initialized)
            {
                return ObjectArguments;
            }

            // Configuration Assembly instance number
            int assemblyInstanceNumber = 14;

            // AdvanceIoScanParameter gates the mode and fixed-size overrides below. When it is
            // absent, only priority and RPI are read for each direction.
            IParameter param = null;
            if (null != ioScanningConfiguration)
            {
                param = this.ioScanningConfiguration.GetParameter("AdvanceIoScanParameter");
            }

            // Configuration Assembly path
            var ePath = string.Empty;
            var configurationAssembly = string.Empty;
            // Raw CIO2 text, kept for the size decision made after the members are built.
            string cio2 = null;

            // Each recognised CIO2 value selects one fixed path string, and "Custom" and "EAEC"
            // share one. Any other value, including "100", leaves ePath empty.
            if (null != ramConfiguration)
            {
                IParameter parameter = ramConfiguration.GetParameter("CIO2");
                IAttribute attributeValue = parameter.GetAttribute(Value);
                if (attributeValue != null)
                {
                    cio2 = attributeValue.AsString();
                    switch (attributeValue.AsString())
                    {
                        case "20":
                            {
                                ePath = "34040000000000000000200424012c142c46800000";
                                break;
                            }
                        case "21":
                            {
                                ePath = "34040000000000000000200424012c152c47800000";
                                break;
                            }
                        case "Custom":
                        case "EAEC":
                            {
                                ePath = "34040000000000000000200424012c642c65800000";
                                break;
                            }
                        case "UNCG":
                            {
                                ePath = "34040000000000000000200424012c682c69800000";
                                break;
                            }
                    }
                }
            }

            // Only "Exclusive Owner" maps to DiscreteExclusiveOwner, and any other text gives
            // ListenOnly. A missing parameter or value leaves the connection name empty.
            if (null != ioScanningConfiguration)
            {
                IParameter parameter = ioScanningConfiguration.GetParameter("ConnectionType");
                if (null != parameter)
                {
                    IAttribute attributeValue = parameter.GetAttribute(Value);
                    if (attributeValue != null)
                    {
                        if ("Exclusive Owner".Equals(attributeValue.AsString()))
                        {
                            configurationAssembly = "DiscreteExclusiveOwner";
                        }
                        else
                        {
                            configurationAssembly = "ListenOnly";
                        }
                    }
                }
            }

            // The node id is fixed and does not depend on any configuration value.
            string nodeId = "ATV6xx_Adv_EIP";

            var etherNetProcessChannelInfo = new EtherNetProcessChannelInfo();
            var triggerTransportAnd = new TriggerAndTransport();

            // These trigger and transport settings are fixed: class 1, cyclic trigger,
            // exclusive-owner transport, not a server. None of the configuration values read below
            // change them.
            triggerTransportAnd.ClassType = ClassType.Class1;
            triggerTransportAnd.Server = false;
            triggerTransportAnd.TransportTypeExclusiveOwner = true;
            triggerTransportAnd.TriggerApplication = false;
            triggerTransportAnd.TriggerChangeOfState = false;
            triggerTransportAnd.TriggerCyclic = true;

            // Originator-to-target defaults. Each one stays as set here when its configuration
            // parameter or value attribute is missing.
            var originatorToTargetParameters = new Parameters();
            originatorToTargetParameters.connectionTypeMulticast = false;
            originatorToTargetParameters.connectionTypeNULL = false;
            originatorToTargetParameters.connectionTypePoint2Point = true;
            originatorToTargetParameters.fixedSizeSupported = true;

            originatorToTargetParameters.priorityHigh = true;
            originatorToTargetParameters.priorityLow = false;
            originatorToTargetParameters.priorityScheduled = false;
            originatorToTargetParameters.realTimeTransferFormat = 4;
            originatorToTargetParameters.rpi = 30000;
            originatorToTargetParameters.variableSizeSupported = false;
            if (null != ioScanningConfiguration)
            {
                if (null != param)
                {
                    IParameter parameter = ioScanningConfiguration.GetParameter("OutputMode");
                    if (null != parameter)
                    {
                        IAttribute attributeValue = parameter.GetAttribute(Value);
                        if (attributeValue != null)
                        {
                            // Any mode text other than "Multicast" means point-to-point. Both
                            // flags are set together, so just one of the two is true.
                            if (!"Multicast".Equals(attributeValue.AsString()))
                            {
                                originatorToTargetParameters.connectionTypeMulticast = false;
                                originatorToTargetParameters.connectionTypePoint2Point = true;
                            }
                            else
                            {
                                originatorToTargetParameters.connectionTypeMulticast = true;
                                originatorToTargetParameters.connectionTypePoint2Point = false;
                            }
                        }
                    }

                    var attribute = param.GetAttribute("OutputType");
                    if ((attribute != null))
                    {
                        // Only "Fixed" keeps fixedSizeSupported true. variableSizeSupported stays
                        // false either way.
                        if ("Fixed".Equals(attribute.AsString()))
                        {
                            originatorToTargetParameters.fixedSizeSupported = true;
                        }
                        else
                        {
                            originatorToTargetParameters.fixedSizeSupported = false;
                        }
                    }
                }

                {
                    // Priority is read even without AdvanceIoScanParameter. "High" and "Low"
                    // select those flags, and any other text selects scheduled, so just one of the
                    // three is set.
                    IParameter parameter = ioScanningConfiguration.GetParameter("OutputPriority");
                    if (null != parameter)
                    {
                        IAttribute attributeValue = parameter.GetAttribute(Value);
                        if (attributeValue != null)
                        {
                            if ("High".Equals(attributeValue.AsString()))
                            {
                                originatorToTargetParameters.priorityHigh = true;
                                originatorToTargetParameters.priorityLow = false;
                                originatorToTargetParameters.priorityScheduled = false;
                            }
                            else if ("Low".Equals(attributeValue.AsString()))
                            {
                                originatorToTargetParameters.priorityHigh = false;
                                originatorToTargetParameters.priorityLow = true;
                                originatorToTargetParameters.priorityScheduled = false;
                            }
                            else
                            {
                                originatorToTargetParameters.priorityHigh = false;
                                originatorToTargetParameters.priorityLow = false;
                                originatorToTargetParameters.priorityScheduled = true;
                            }
                        }
                    }
                }

                {
                    IParameter parameter = ioScanningConfiguration.GetParameter("IOScanning_RPI");
                    if (null != parameter)
                    {
                        IAttribute attributeValue = parameter.GetAttribute(Value);
                        if (attributeValue != null)
                        {
                            // Parsed with Convert.ToInt32: "20000" gives 20000, a null string
                            // gives 0, and non-numeric text throws FormatException out of
                            // DoExecute.
                            originatorToTargetParameters.rpi = Convert.ToInt32(attributeValue.AsString());
                        }
                    }
                }
            }


            // Target-to-originator mirrors the output side but reads InputMode, InputType,
            // InputPriority and IOScanning_RPI2. It also keeps realTimeTransferFormat at 0 rather
            // than 4.
            var targetToOriginatorParameters = new Parameters();
            targetToOriginatorParameters.connectionTypeMulticast = false;
            targetToOriginatorParameters.connectionTypeNULL = false;
            targetToOriginatorParameters.connectionTypePoint2Point = true;
            targetToOriginatorParameters.fixedSizeSupported = true;
            targetToOriginatorParameters.priorityHigh = true;
            targetToOriginatorParameters.priorityLow = false;
            targetToOriginatorParameters.priorityScheduled = false;
            targetToOriginatorParameters.realTimeTransferFormat = 0;
            targetToOriginatorParameters.rpi = 30000;
            targetToOriginatorParameters.variableSizeSupported = false;
            if (null != ioScanningConfiguration)
            {
                if (null != param)
                {
                    IParameter parameter = ioScanningConfiguration.GetParameter("InputMode");
                    if (null != parameter)
                    {
                        IAttribute attributeValue = parameter.GetAttribute(Value);
                        if (attributeValue != null)
                        {
                            if (!"Multicast".Equals(attributeValue.AsString()))
                            {
                                targetToOriginatorParameters.connectionTypeMulticast = false;
                                targetToOriginatorParameters.connectionTypePoint2Point = true;
                            }
                            else
                            {
                                targetToOriginatorParameters.connectionTypeMulticast = true;
                                targetToOriginatorParameters.connectionTypePoint2Point = false;
                            }
                        }
                    }

                    var attribute = param.GetAttribute("InputType");
                    if ((attribute != null))
                    {
                        if ("Fixed".Equals(attribute.AsString()))
                        {
                            targetToOriginatorParameters.fixedSizeSupported = true;
                        }
                        else
                        {
                            targetToOriginatorParameters.fixedSizeSupported = false;
                        }
                    }
                }

                {
                    IParameter parameter = ioScanningConfiguration.GetParameter("InputPriority");
                    if (null != parameter)
                    {
                        IAttribute attributeValue = parameter.GetAttribute(Value);
                        if (attributeValue != null)
                        {
                            if ("High".Equals(attributeValue.AsString()))
                            {
                                targetToOriginatorParameters.priorityHigh = true;
                                targetToOriginatorParameters.priorityLow = false;
                                targetToOriginatorParameters.priorityScheduled = false;
                            }
                            else if ("Low".Equals(attributeValue.AsString()))
                            {
                                targetToOriginatorParameters.priorityHigh = false;
                                targetToOriginatorParameters.priorityLow = true;
                                targetToOriginatorParameters.priorityScheduled = false;
                            }
                            else
                            {
                                targetToOriginatorParameters.priorityHigh = false;
                                targetToOriginatorParameters.priorityLow = false;
                                targetToOriginatorParameters.priorityScheduled = true;
                            }
                        }
                    }
                }

                {
                    IParameter parameter = ioScanningConfiguration.GetParameter("IOScanning_RPI2");
                    if (null != parameter)
                    {
                        IAttribute attributeValue = parameter.GetAttribute(Value);
                        if (attributeValue != null)
                        {
                            targetToOriginatorParameters.rpi = Convert.ToInt32(attributeValue.AsString());
                        }
                    }
                }
            }

            // The connection takes the chosen assembly name, the fixed node id and the CIO2 path.
            var currentConnection = new CIPConnection(
                triggerTransportAnd
                );
            currentConnection.ConnectionNameString = configurationAssembly;
            currentConnection.NodeId = nodeId;
            currentConnection.ePath = ePath;
            etherNetProcessChannelInfo.AddCurrentConnection(currentConnection);

            // These are the same Parameters instances that the group processing and size
            // assignment below fill, after they are attached here.
            currentConnection.Originator2TargetParameters = originatorToTargetParameters;
            currentConnection.Target2OriginatorParameters = targetToOriginatorParameters;

            // The embedded scanning groups are the default. The check may replace both names with
            // the advance groups.
            string inputIOScanGroupName = "InPutEmbbededScanningParameters", outputIOScanGroupName = "OutPutEmbbededScanningParameters";
            this.CheckAndUpdateTheIOScanGroupNamesToProcess(ref inputIOScanGroupName, ref outputIOScanGroupName);

            IGroup inputIOScanGroup = ioScanningGroup.GetSubgroup(inputIOScanGroupName);
            IGroup outPutIOScanGroup = ioScanningGroup.GetSubgroup(outputIOScanGroupName);
            // If either subgroup is missing, no members are added. Both sizes then end at 0 unless
            // CIO2 is "100", and both channels report 0 members.
            if (null != inputIOScanGroup && null != outPutIOScanGroup)
            {
                // Get read IO Channels connected to CIO20
                memberPosition = 0;
                // The bit totals are zeroed once here. The first call fills the input total and
                // the second fills the output total.
                inputsChannelsSize = 0;
                outputChannelsSize = 0;
                // Entries of the output-named group become input channels in the
                // target-to-originator parameters.
                ProcessChannelParameters(outPutIOScanGroup, etherNetProcessChannelInfo, targetToOriginatorParameters, IOType.Input);

                // Get Write IO Channels connected to CIO21
                memberPosition = 0;
                // memberPosition was reset just above, so originator-to-target offsets start at
                // bit 0 again. Entries of the input-named group become output channels.
                ProcessChannelParameters(inputIOScanGroup, etherNetProcessChannelInfo, originatorToTargetParameters, IOType.OutPut);
            }


            // CIO2 "100" sets both sizes to 512 / 8 = 64 bytes regardless of the members.
            // Otherwise bits become bytes: members of 16, 32 and 16 bits total 64 bits, giving 8.
            // Member lengths are only 16 or 32 bits, so the division leaves no remainder.
            if ("100".Equals(cio2))
            {
                originatorToTargetParameters.Size = 512 / 8;
                targetToOriginatorParameters.Size = 512 / 8;
            }
            else
            {
                originatorToTargetParameters.Size = outputChannelsSize / 8;
                targetToOriginatorParameters.Size = inputsChannelsSize / 8;
            }

            // Member counts are read after both groups are processed, so they match the members
            // just added. Both channels share the instance number and the path.
            var outputChannel = new ChannelInfo(OUTPUT_CHANNEL_NAME, OUTPUT_CHANNEL_ID, OUTPUT_CHANNEL_TAG,
                false, "structured", originatorToTargetParameters.AssemblyMembers.Count, "output",
                assemblyInstanceNumber, ePath);

            var inputChannel = new ChannelInfo(INPUT_CHANNEL_NAME, INPUT_CHANNEL_ID, INPUT_CHANNEL_TAG,
                false, "structured", targetToOriginatorParameters.AssemblyMembers.Count, "input",
                assemblyInstanceNumber, ePath);

            originatorToTargetParameters.ChannelInfo = outputChannel;
            targetToOriginatorParameters.ChannelInfo = inputChannel;

            ObjectArguments[0] = etherNetProcessChannelInfo;

            return ObjectArguments;

        }
        /// <summary>
        /// Switches both names to the advance groups when the NERAOB1 name starts with either
        /// prefix or the NERAOB2 name starts with OB_NAME_PREFIX_EIP. Both attributes and both name
        /// strings must be non-null for any check to run. A missing root device, manager, attribute
        /// or name keeps the defaults.
        /// </summary>
        private void CheckAndUpdateTheIOScanGroupNamesToProcess(ref string inputIOScanGroupName, ref string outputIOScanGroupName)
        {
            if (null != this.deviceBrick)
            {
                // Get the Root device brick
                var rootDevice = this.deviceBrick.GetRootDevice();

                if (null != rootDevice && null != rootDevice.ParametersManager)
                {
                    // Full attribute paths, resolved through the root device's ParametersManager
                    // rather than this brick's.
                    const string NERAOB1_NAME = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";
                    const string NERAOB2_NAME = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name";

                    var nameAttribute1 = rootDevice.ParametersManager.GetAttribute(NERAOB1_NAME);
                    var nameAttribute2 = rootDevice.ParametersManager.GetAttribute(NERAOB2_NAME);

                    if (nameAttribute1 != null && nameAttribute2 != null)
                    {
                        var nameOfOb1 = nameAttribute1.AsString();
                        var nameOfOb2 = nameAttribute2.AsString();

                        if (nameOfOb1 != null && nameOfOb2 != null)
                        {
                            if (nameOfOb1.StartsWith(OB_NAME_PREFIX_EIP)
                                || nameOfOb2.StartsWith(OB_NAME_PREFIX_EIP)
                                || nameOfOb1.StartsWith(OB_NAME_PREFIX_DPAC)
                                )
                            {
                                inputIOScanGroupName = "InPutAdvanceScanningParameters";
                                outputIOScanGroupName = "OutPutAdvanceScanningParameters";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the group's scan entries into assembly members, in group order. A first pass finds
        /// the index of the last entry whose Value parses to a non-zero ushort. The second pass
        /// maps each entry's address to a RAM parameter and adds a member for it. Unresolved
        /// entries before that index become reserved members, and the pass stops once the member
        /// count exceeds that index.
        /// </summary>
        private void ProcessChannelParameters(
            IGroup ioScanGroup,
            EtherNetProcessChannelInfo etherNetProcessChannelInfo,
            Parameters inputOutputParameter,
            IOType ioType)
        {
            // Counts the members added so far; it numbers the channel ids and drives the stop
            // test.
            ushort parameterincrement = 0;
            ushort lastValueOfMbAddress = 0;
            int lastParameterIndex = 0;
            var ioScanParameters = ioScanGroup.GetParameters();
            // For example, Values "100", "0", "200" give lastParameterIndex 2. Text that fails to
            // parse is not counted, and with no non-zero value the index stays 0.
            for (int i = 0; i < ioScanParameters.Count; i++)
            {
                var attribute = ioScanParameters[i].GetAttribute(Value);
                if (attribute != null
                    && ushort.TryParse(attribute.AsString(), out lastValueOfMbAddress)
                    && lastValueOfMbAddress > 0)
                {
                    lastParameterIndex = i;
                }
            }

            lastValueOfMbAddress = 0;
            foreach (var ioScanParameter in ioScanGroup.GetParameters())
            {
                var attribute = ioScanParameter.GetAttribute(Value);
                if (attribute != null)
                {
                    ushort mbAddress;
                    // Unparsable or out-of-range text leaves mbAddress at 0, which skips the RAM
                    // scan below.
                    ushort.TryParse(attribute.AsString(), out mbAddress);
                    IParameter currentRamParameter;

                    // Check first if parameter has the corresponding parameter in ram parameters
                    if (!this.IOScanParameters.TryGetValue(mbAddress.ToString(CultureInfo.InvariantCulture), out currentRamParameter)
                        && mbAddress > 0)
                    {
                        foreach (var ramParameter in this.ramConfiguration?.GetParameters())
                        {
                            var ramParameterAttribute = ramParameter.GetAttribute("mbAddress");
                            if (ramParameterAttribute != null && ramParameterAttribute.PersistedValueAsString() == mbAddress.ToString(CultureInfo.InvariantCulture))
                            {
                                currentRamParameter = ramParameter;
                                break;
                            }
                        }
                    }

                    var add = false;
                    string realFormatCode = string.Empty;
                    IDataType realType = null;
                    string mnemonic = null;
                    // A resolved parameter gets its label from LongLabel and its code from Mnemo,
                    // or from its Id when Mnemo is missing or null. It becomes a member only when
                    // the code is non-empty and it has a Value attribute, whose data type then
                    // sets the member's length and sign.
                    if (currentRamParameter != null)
                    {
                        var extendedAttribute = currentRamParameter.GetAttribute("LongLabel");
                        if (extendedAttribute != null)
                        {
                            mnemonic = extendedAttribute.AsString();
                        }

                        var attributeMnemonic = currentRamParameter.GetAttribute("Mnemo");
                        if (attributeMnemonic != null && attributeMnemonic.AsString() != null)
                        {
                            realFormatCode = attributeMnemonic.AsString();
                        }
                        else
                        {
                            realFormatCode = currentRamParameter.Id;
                        }

                        if (!string.IsNullOrEmpty(realFormatCode))
                        {
                            var valueAttribute = currentRamParameter.GetAttribute(Value);
                            if (valueAttribute != null)
                            {
                                add = true;
                                realType = valueAttribute.DataType;
                            }
                        }
                    }
                    else if ((currentRamParameter == null) && (parameterincrement < lastParameterIndex))
                    {
                        // to keep the index solid we must add this ones: if not there wouldn't be the same number 
                        // of channels and some could be misaligned.
                        add = true;
                        // The entry's own Value attribute is non-null here because of the outer
                        // check, so its data type stands in for the missing RAM type.
                        realType = ioScanParameter.GetAttribute(Value).DataType;
                        mnemonic = "Reserved for future use";
                        realFormatCode = "Reserved";
                    }

                    if (add)
                    {
                        // Length defaults to 16 bits; only the 32-bit integer, enum and mixed
                        // types give 32. GenericRegisterType, other types and a null type all stay
                        // at 16.
                        var length = 16;
                        if ((realType is Int16Type) || (realType is UInt16Type) || (realType is EnumType<short>) || (realType is MixedType<short>) || (realType is EnumType<ushort>) || (realType is MixedType<ushort>))
                        {
                            length = 16;
                        }
                        else if ((realType is Int32Type) || (realType is UInt32Type) || (realType is EnumType<int>) || (realType is MixedType<int>) || (realType is EnumType<uint>) || (realType is MixedType<uint>))
                        {
                            length = 32;
                        }

                        string channerId;
                        // The post-increment numbers channels from 0 in the order they are added,
                        // so the third member of an input group is input_2.
                        if (ioType == IOType.Input)
                        {
                            channerId = InputId + parameterincrement++;
                        }
                        else
                        {
                            channerId = OutputId + parameterincrement++;
                        }

                        UpdateChannelAttributes(ioType, realFormatCode, mnemonic, channerId, length, etherNetProcessChannelInfo, inputOutputParameter, realType);
                    }

                    // For Values "100", "0", "200" with 100 and 200 resolved: input_0 (count 1),
                    // reserved input_1 (count 2), then input_2 (count 3 > 2) and return. So at
                    // most lastParameterIndex + 1 members are added per group.
                    if (parameterincrement > lastParameterIndex)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one member at the current bit offset, adds its length to the direction's total
        /// and advances memberPosition. Lengths 16, 32 and 16 get offsets 0, 16 and 48. The member
        /// goes both to the direction's Parameters and to the channel info.
        /// </summary>
        private void UpdateChannelAttributes(IOType ioType
            , string code, string parameterLabel, string channelId, int bitLength, EtherNetProcessChannelInfo etherNetProcessChannelInfo, Parameters inputOutputParameter, IDataType type)
        {
            // Type text: signed 16- and 32-bit integer, enum and mixed types give "int", and
            // GenericRegisterType gives "bitString". Anything else, including the unsigned types
            // and a null type, gives "unsigned".
            var bitString = "int";
            if (type is GenericRegisterType)
            {
                bitString = "bitString";
            }

            if (!(type is Int16Type || type is Int32Type || type is EnumType<short> || type is EnumType<int> || type is MixedType<short> || type is MixedType<int>
                || type is GenericRegisterType))
            {
                bitString = "unsigned";
            }

            if (ioType == IOType.Input)
            {
                inputsChannelsSize = inputsChannelsSize + bitLength;
            }
            else
            {
                outputChannelsSize = outputChannelsSize + bitLength;
            }

            // memberPosition is read before it is advanced, so it is this member's start bit.
            var assemblyMember = new AssemblyMemberDefinition(channelId, code, parameterLabel, bitString,
                    bitLength, memberPosition, bitLength);

            memberPosition = memberPosition + bitLength;
            inputOutputParameter.AddAssemblyMember(assemblyMember);
            etherNetProcessChannelInfo.AddAssemblyMemberDefinition(assemblyMember);
        }

        /// <summary>
        /// Clears the counters after a run so its offsets and totals do not carry into the next
        /// one; BeforeExecute also zeroes them before each run.
        /// </summary>
        public override void EndExecute()
        {
            memberPosition = 0;
            inputsChannelsSize = 0;
            outputChannelsSize = 0;
            base.EndExecute();
        }
    }
}
