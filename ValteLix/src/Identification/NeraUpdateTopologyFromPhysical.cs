/*
 * Reads identification data from a connected drive through the active communication protocol and
 * writes it as attributes of a Drive_Identification parameter in the topology model.
 * UpdateTopologyData is the entry point: it chooses the temporary or current identification
 * parameter, connects, runs a chain of readers where most steps run only if the earlier ones
 * succeeded, and disconnects in a finally block. Every write goes through
 * UpdateInformationToProject into identificationParamter, so that field must be chosen before any
 * reader runs. Readers pass data to later ones through fields: driveReference from GetDeviceInfo
 * feeds the reference lookup and cabinet naming, O1ctType and O2ctType from the option board reads
 * steer the function activator and fieldbus steps, and currentValues collects fieldbus entries
 * until they are written in one pass.
 */
using System;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using CommonDtmServices;
using DD.FM;
using DD.SysDev;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using DriveTransportServices.DriveTransportTypes;
using ElviLia.TopologyPanel;
using ValteLix.Common;
using ValteLix.Properties;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using ArchitectureLayer.Architecture;
using CommonDtmShared.PanelBuilder;

namespace ValteLix.Identification
{
    /// <summary>
    ///     This is v1 service to get the controller version,
    /// PWVU, serial number..etc information from drive and update the parameter model.
    /// </summary>
    [DefaultService(true)]
    #region Class NeraUpdateTopologyFromPhysical
    public class NeraUpdateTopologyFromPhysical : UpdateTopologyFromPhysical
    {
        /// <summary>
        /// Numbering starts at 1 and each member adds one, so OPTION_MODULE is 2, POWER_BRICK 3,
        /// AFE_BRICK 4, BU_BRICK 5 and CABINET 6. GetBrickInformationObjectIds casts raw device
        /// bytes straight to this enum, so renumbering members would change which bricks are
        /// recognised; only the three brick members are collected there.
        /// </summary>
        private enum TopologyBoardType
        {
            INTERNAL_CARD = 1,
            OPTION_MODULE,
            POWER_BRICK,
            AFE_BRICK,
            BU_BRICK,
            CABINET
        }

        #region Constant(s)

        /// <summary>
        /// The path of the node "PRM#Drive_Identification" in case the topology is already initialized
        /// </summary>
        const string PATH_CURRENT_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification";

        /// <summary>
        /// The path of the node "PRM#Drive_Identification" in case the topology is not yet initialized
        /// </summary>
        const string PATH_TEMP_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#Drive_Temp|PRM#Drive_Identification";
        /// <summary>
        /// These attribute names are looked up on the chosen identification parameter by
        /// UpdateInformationToProject; a name the parameter does not contain makes the write a
        /// silent no-op, so a spelling change here drops the value without any error.
        /// </summary>
        const string ATTRIBUTE_DRIVE_VERSION = "Drive_Firmware Version";
        const string ATTRIBUTE_DRIVE_REFERENCE = "Drive_Reference";
        const string ATTRIBUTE_DRIVE_PWVU = "Drive_PWVU";
        const string ATTRIBUTE_DRIVE_DISPLAYED_REFERENCE = "Drive_Displayed Reference";
        const string ATTRIBUTE_DRIVE_VENDOR_NAME = "Drive_VendorName";
        const string ATTRIBUTE_DRIVE_SERIAL_NUMBER = "Drive_Product serial number";
        const string ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER = "Drive_Internal Card 2 Info.SerialNumber";
        const string ATTRIBUTE_POWER_BOARD_VERSION = "Drive_Internal Card 2 Info.Version";
        const string ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER = "Drive_Internal Card 1 Info.SerialNumber";
        const string ATTRIBUTE_CONTROL_BOARD_VERSION = "Drive_Internal Card 1 Info.Version";
        const string ATTRIBUTE_OPTION_BOARD_1_SERIAL_NUMBER = "Drive_Option Board 1 Info.SerialNumber";
        const string ATTRIBUTE_OPTION_BOARD_1_VERSION = "Drive_Option Board 1 Info.Version";
        /// <summary>
        /// O1CT and O2CT receive the raw type code read from option board object 138 and object 139
        /// as a decimal string, or 0 when that object returns no bytes.
        /// </summary>
        const string ATTRIBUTE_OPTION_BOARD_O1CT = "Drive_O1CT";
        const string ATTRIBUTE_OPTION_BOARD_2_SERIAL_NUMBER = "Drive_Option Board 2 Info.SerialNumber";
        const string ATTRIBUTE_OPTION_BOARD_2_VERSION = "Drive_Option Board 2 Info.Version";
        const string ATTRIBUTE_OPTION_BOARD_O2CT = "Drive_O2CT";
        const string ATTRIBUTE_DRIVE_VGP = "Drive_VGP";
        const string ATTRIBUTE_DRIVE_SUPPLY_VOLTAGE = "Drive_Supply Voltage";
        const string ATTRIBUTE_DRIVE_NOMINAL_POWER = "Drive_Nominal Power";
        const string ATTRIBUTE_DRIVE_NOMINAL_CURRENT = "Drive_Nominal Current";
        const string ATTRIBUTE_HARDWARE_TYPE = "Drive_HardwareType";
        const string ATTRIBUTE_DRIVE_MLFA1 = "Drive_MLFA1";
        const ushort MLFA_PARAMETER_ADD = 6092;
        const string ATTRIBUTE_DRIVE_EFW1 = "Drive_EFW1";
        const ushort EFW1_PARAMETER_ADD = 64474;
        const string ATTRIBUTE_FAMILY = "Drive_Family";
        /// <summary>
        /// The {0} placeholder is filled with kernel.DomainId in UpdatePanIdToModel to locate the
        /// device parameter model whose RAM configuration receives the PAN words.
        /// </summary>
        const string MODEL_PATH = "{0}#DEV#Drive#DeviceModule.CD.ParameterModel";
        const string DEVICE_PARAMETERS = "DeviceParameters";
        const string RAM_CONFIGURATION = "RAM";
        const string VALUE_ATTRIBUTE = "Value";
        private const string CheckDeviceStatusServiceId = "CheckDeviceStatusService";
        /// <summary>
        /// Relative data path of the binary reference table; GetDeviceCharacteristics either
        /// extracts it to isolated storage when the data folder is zipped or turns it into an
        /// absolute data path.
        /// </summary>
        const string _ReferenceFilterConfigurationFilePath = "data\\TopologyFiles\\ReferenceFilterConfiguration";
        /// <summary>
        /// Name of the object read service; each call in this class expects a two-element reply, a
        /// bool followed by a ReadObjectResult array, and treats any other shape as a failed read.
        /// </summary>
        const string ReadObjectsActionID = "ReadObjects";
        /// <summary>
        /// Name of the non-consecutive parameter read service; its reply is a bool followed by a
        /// ReadParamResult array, and UpdateCurrentParamValues matches those results to the
        /// requested addresses by position.
        /// </summary>
        const string ReadParamsNonConsService = "ReadParamsNonCons";
        /// <summary>
        /// Family written when the reference is null or not found in the reference table, and the
        /// family whose nominal power is always written as power and HP joined by a slash.
        /// </summary>
        const string STANDARD = "Standard";
        const string ApmStandard = "APMStandard";
        const string IP21 = "IP21";
        const string IP21_LHD = "IP21LHD";
        const string IP55 = "IP55";
        const string MCE = "MCE";
        const string MCECompact = "MCECompact";
        const string MCELHD = "MCELHD";
        const string APMStandard = "APMStandard";
        const string APMLowHarmonic = "APMLowHarmonic";
        const string FSP = "FSP";
        /// <summary>
        /// Compatibility mode values that, in downgraded communication, stop
        /// GetDeviceVgpInformation from writing the VGP value even when a dynamic topology update
        /// is required.
        /// </summary>
        const string _DEVICE_INCONST_CMPT_MODE = "DEVICE_INCONSISTENT";
        const string _DRIVE_SUPR_CMPT_MODE = "DRIVE_SUP";
        /// <summary>
        /// Payload sent with the OnParameterChanged event after PAN words or the device name
        /// change.
        /// </summary>
        const string ON_PARAMETER_CHANGED_ROOT = "<OnParameterChanged/>";

        /// <summary>
        /// Built once in the constructor around the device brick; it supplies the compatibility
        /// words for TestType, the supported firmware list, and the EFW1 and MLFA values.
        /// </summary>
        private IdentificationTools identificationTools;

        /// <summary>
        /// Contains a reference to the identification parameter existing in the directories node of the model
        /// </summary>
        private IParameter identificationParamter;
        /// <summary>
        /// Product code exactly as decoded by UpdateReference, before suffix trimming; it stays
        /// null until GetDeviceInfo returns a non-empty product code, and GetReferenceDetails and
        /// UpdateMCEName both read it.
        /// </summary>
        private string driveReference;

        private IDeviceBrick _deviceBrick;
        /// <summary>
        /// The pattern is not anchored, so IsMatch succeeds when the decoded device type contains
        /// it anywhere.
        /// </summary>
        private Regex regularExpForDeviceType;
        /// <summary>
        /// Last type code read for each option board object; they keep their previous value (0 on a
        /// new instance) when the read returns no bytes or fails, and later steps compare them
        /// against the OB_ constants.
        /// </summary>
        short O1ctType;
        short O2ctType;
        private IAttribute apmLockEnabledAttribute;
        /// <summary>
        /// Filled at the start of UpdateTopologyData and written to Drive_PWVU inside
        /// UpdateReference, which is why it must be read before GetDeviceInfo.
        /// </summary>
        private ushort PWVUValue;
        /// <summary>
        /// Passed to RstpSupportService at the end of UpdateTopologyData; the Ethernet value is set
        /// as a side effect of FormatFirmwareVersionToString and the VGP value in
        /// GetDeviceVgpInformation, so either may still hold null or a value from an earlier call.
        /// </summary>
        private string ethernetCardVersionForRstp;
        private string vgpVersionForRstp;

        #endregion

        private const string APMLSTD = "APMLStandard";
        const string ATTRIBUTE_DRIVE_FIELDBUS = "Drive_Fieldbus";
        const string ATTRIBUTE_DRIVE_FIELDBUS_ADDRESS = "Drive_FieldbusAddress";
        const string ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS = "Drive_Embedded Card Fieldbus";
        const string ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS_ADDRESS = "Drive_Embedded Card Fieldbus Address";
        const string ATTRIBUTE_OB1_FIELDBUS_ADDRESS = "Drive_Option Board 1 Fieldbus Address";
        const string ATTRIBUTE_OB1_FIELDBUS = "Drive_Option Board 1 Fieldbus";
        const string ATTRIBUTE_OB2_FIELDBUS_ADDRESS = "Drive_Option Board 2 Fieldbus Address";
        const string ATTRIBUTE_OB2_FIELDBUS= "Drive_Option Board 2 Fieldbus";
        const string ATTRIBUTE_ETHERNET_BOARD_VERSION = "Drive_Internal Card 6 Info.Version";
        const string ATTRIBUTE_ETHERNET_BOARD_SERIAL_NUMBER = "Drive_Internal Card 6 Info.SerialNumber";
        /// <summary>
        /// Maps attribute names to fieldbus names and addresses until
        /// UpdateCommunicationDetailsToTopologyModel writes them. Entries are only added when the
        /// key is absent and are never replaced, so the first value stored for a key is the one
        /// written, including a value kept from an earlier call on the same instance.
        /// </summary>
        private Dictionary<string, string> currentValues = new Dictionary<string, string>();
        const string ATTRIBUTE_DRIVE_OCCT = "Drive_OCCT";
        const string ATTRIBUTE_DRIVE_DRIVEFIRMWARE = "Drive_DriveFirmware";
        /// <summary>
        /// Parameter addresses read by GetCommunicationDetails: ADD is always requested, ADCO when
        /// an option board has one of the OB_CANOPEN types, and ADRC for the other address-carrying
        /// types listed in GetOptionBoardAddressParametersToRead.
        /// </summary>
        const ushort ADD_PARAMETER_ADD = 6001;
        const ushort ADRC_PARAMETER_ADD = 6601;
        const ushort ADCO_PARAMETER_ADD = 6051;
        private readonly ushort commProtocol = 100;
        private ushort ADD_PARAMETER_INDEX;
        /// <summary>
        /// Option board type codes, compared with O1ctType and O2ctType to decide which address
        /// parameter to read, which fieldbus name to store and whether the option IP address
        /// applies.
        /// </summary>
        const ushort OB_CANOPEN_DAISY_CHAIN = 130;
        const ushort OB_CANOPEN_OPEN_TERMINAL = 131;
        const ushort OB_CANOPEN_SUBD9 = 17;
        const ushort OB_DEVICENET = 18;
        const ushort OB_PROFIBUS_DPV1 = 15;
        const ushort OB_PROFIBUS_STRAIGHT_CONNECTOR = 52;
        const ushort OB_ETHERNETIP_MODBUSTCP = 135;
        const ushort OB_PROFINET = 37;
        const ushort OB_PROFINETV2 = 40;
        const ushort OB_BACNET = 33;
        const ushort OB_POWERLINK = 34;
        /// <summary>
        /// Read once in the constructor from the DeviceRecoveryMode attribute; when true, TestType
        /// accepts an unreadable or non-matching device type instead of rejecting it.
        /// </summary>
        bool _isDtrModeEnabled;
        private string optionIpAddress;


        #region Attributes
        /// <summary>
        /// Prefixes end with a space because UpdateBrickInformationToModel appends a 1-based brick
        /// index, giving names such as "Drive_PB Version 1".
        /// </summary>
        const string ATTR_PB_VERSION = "Drive_PB Version ";
        const string ATTR_PB_SERIALNO = "Drive_PB SerialNo ";
        const string ATTR_AFE_VERSION = "Drive_AFE Version ";
        const string ATTR_AFE_SERIALNO = "Drive_AFE SerialNo ";
        const string ATTR_BU_VERSION = "Drive_BU Version ";
        const string ATTR_BU_SERIALNO = "Drive_BU SerialNo ";
        const string DEVICE_NAME_PATH = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        /// <summary>
        /// Element path of the extra data parameter model that holds the DynamicTopologySupported
        /// flag and the downgraded and compatibility communication modes.
        /// </summary>
        const string EXTRADATAPM = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        private const string SUPPORTED_FIRMWARE = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version|PPT#SupportedValues";
        private const string DYNAMICTOPOLOGYSUPPORTED = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DynamicTopologySupported";
        private const string COMPATIBILITYMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#CompatibilityMode|ATB#value";
        
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceOwner"></param>
        public NeraUpdateTopologyFromPhysical(IDeviceBrick serviceOwner) : base("UpdateTopologyFromPhysical", serviceOwner)
        {
            // _deviceBrick is later used to build identificationTools and to check for and run
            // RstpSupportService.
            _deviceBrick = serviceOwner;

            regularExpForDeviceType = new Regex("ATV6.*");
            identificationTools = new IdentificationTools(_deviceBrick);
            // Without an extra data parameters manager the recovery flag keeps its default false,
            // so TestType applies the strict checks.
            if (this.systemDevice?.ExtraDataParametersManager != null)
            {
                _isDtrModeEnabled =
                    this.systemDevice.ExtraDataParametersManager.GetAttribute(
                        "MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();
            }

        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Update the project with all the identification information (versions)
        /// read from the drive
        /// </summary>
        public override bool UpdateTopologyData(object[] updateTopoArguments)
        {
            // Each step below overwrites this flag; since the catch block does not reset it, an
            // exception makes the method return the value from the last step that completed.
            bool success = false;
            // The argument is expected to be an array whose first element is itself an object
            // array holding a CheckTopologyResponse at index 1, for example new object[] { new
            // object[] { anything, response } }; any other shape yields null and dynamic topology
            // is treated as not required.
            CheckTopologyResponse checkTopologyResponse = updateTopoArguments != null &&
                                                          updateTopoArguments.Length >= 1 &&
                                                        (updateTopoArguments[0] as object[])?.Length >= 2 &&
                                                          (updateTopoArguments[0] as object[])?[1] as
                                                          CheckTopologyResponse != null
                    ? (updateTopoArguments[0] as object[])?[1] as CheckTopologyResponse
                    : null;
            bool isDynamicTopologyRequired = false;
             if (checkTopologyResponse != null)
            {
                isDynamicTopologyRequired = checkTopologyResponse.DynamicTopologyUpdateRequired;
            }
            ((IAttribute)kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM)
                            .GetElement(DYNAMICTOPOLOGYSUPPORTED)).ChangeFrom(this, isDynamicTopologyRequired);
            // The dynamic topology flag above is written before this check, so it is recorded even
            // on refusal. The update is refused only when the project does not match, IsPS3FDT
            // returns false and TestType rejects the device; short-circuit evaluation means
            // TestType, which opens and closes its own connection, runs only when the first two
            // conditions hold.
            if (!IsTopologyMatch && !systemDevice.IsPS3FDT() && !TestType()) //project is already built on top of Physical drive and does not match with the type
            {
                kernel.ServicesManager.NotifyError(ErrorLevel.Error,
                    "Dtm type and Device type is not matching");
                return false;
            }

            // A mismatched project writes into the Drive_Temp identification parameter and a
            // matching one into Drive_Current. If the chosen element is missing or not an
            // IParameter the field is null and every later write is skipped.
            bool refreshTopologyData = !IsTopologyMatch;
            if (refreshTopologyData)
            {
                // Update of temp topo object if it is a temp persistence
                this.identificationParamter =
                    this.parametersManager.GetElement(PATH_TEMP_DRIVE_IDENTIFICATION) as IParameter;
            }
            else
            {
                //Update the physical Drive section with the ids read from the drive
                this.identificationParamter =
                    this.parametersManager.GetElement(PATH_CURRENT_DRIVE_IDENTIFICATION) as IParameter;
            }

            // Update all the informations from the drive
            try
            {
                // Connect here and Disconnect in the finally block use the same condition, so a
                // connection opened here is closed even when a reader throws.
                if (this.protocolsManager != null && this.protocolsManager.GetActiveProtocol() != null)
                {
                    this.protocolsManager.Connect();
                }

                // PWVU is read first because UpdateReference, called from GetDeviceInfo, writes
                // PWVUValue; GetParameterValue returns 0 when the read fails.
                const ushort PWVUParameter = 0x7F0;
                PWVUValue = GetParameterValue(PWVUParameter);

                // GetDeviceInfo must run first: it sets driveReference, which
                // GetDeviceCharacteristics and GetCabinetIdentification use later, and its failure
                // stops every gated step.
                success = this.GetDeviceInfo();

                if (success)
                {
                    success = this.GetDriveProductIdentification();
                }
                if (success)
                {
                    // This step returns nothing, so a failed VGP read never stops the chain.
                    this.GetDeviceVgpInformation(refreshTopologyData, isDynamicTopologyRequired);
                }
                if (success)
                {
                    success = this.GetControlBoardInformation();
                }
                if (success)
                {
                    success = this.GetPowerBoardInformation();
                }

                if (success)
                {
                    // Option board 1 is read before the function activator steps because they
                    // check O1ctType.
                    success = this.GetOptionBoardInformation(138);
                }
                // The EFW1 attribute is forced to "0" whenever the drive firmware attribute equals
                // the single version below, even if earlier steps failed; otherwise it is read
                // from the drive only while success holds.
                if (this.identificationParamter != null)
                {
                    bool isMultiLinkFAVersionSupported =
                        !((IAttribute) this.identificationParamter.GetAttribute(ATTRIBUTE_DRIVE_DRIVEFIRMWARE))
                            .AsString()
                            .Equals("V1.1IEXX");
                    if (success && isMultiLinkFAVersionSupported)
                    {
                        success = this.GetDeviceEthernetTypeFunctionActivatorInformation();
                    }
                    else if (!isMultiLinkFAVersionSupported)
                    {
                        this.UpdateInformationToProject(ATTRIBUTE_DRIVE_EFW1, "0");
                    }
                }



                if (this.identificationParamter != null)
                {
                    // Same pattern for MLFA1, except that support is decided by
                    // Utils.IsMultiLinkFunctionActivatorSupported from the firmware string.
                    bool isMultilinkSupportedVersion =
                        Utils.IsMultiLinkFunctionActivatorSupported(((IAttribute)this.identificationParamter.GetAttribute(ATTRIBUTE_DRIVE_DRIVEFIRMWARE)).AsString());
                    if (success && isMultilinkSupportedVersion)
                    {
                        success = this.GetDeviceMultiLinkFunctionActivatorInformation();
                    }
                    else if (!isMultilinkSupportedVersion)
                    {
                        this.UpdateInformationToProject(ATTRIBUTE_DRIVE_MLFA1, "0");
                    }
                }

                if (success)
                {
                    // Option board 2 is read after the activator steps but before
                    // GetCommunicationDetails, which needs O2ctType to choose the address
                    // parameters.
                    success = this.GetOptionBoardInformation(139);
                }
                if (success)
                {
                    success = this.GetDeviceCharacteristics();
                }

                if (success)
                {
                    // GetDeviceName fails only when the device name object cannot be read; a
                    // skipped name update still counts as success.
                    success = this.GetDeviceName();
                }

                if (success)
                {
                    success = GetCommunicationDetails();
                }
                if (success)
                {
                    success = this.GetCabinetIdentification();
                }

                if (success)
                {
                    success = GetBrickInformation();
                }
                // Runs whether or not the chain succeeded, passing the two stored version strings,
                // which may be null when their reads did not happen.
                if (_deviceBrick != null && _deviceBrick.SynchronousServiceExists("RstpSupportService"))
                {
                    _deviceBrick.ExecuteSynchronousDeviceService("RstpSupportService", new[]
                                                                                           {
                                                                                               ethernetCardVersionForRstp,
                                                                                               vgpVersionForRstp
                                                                                           });
                }
            }
            catch (Exception)
            {
                //This implies module or card absence!!
            }
            finally
            {
                if (this.protocolsManager != null && this.protocolsManager.GetActiveProtocol() != null)
                {
                    this.protocolsManager.Disconnect();
                }
            }
            return success;
        }

        /// <summary>
        /// Decides whether a device is acceptable when the project does not match: the first two
        /// compatibility words must decode to text matching the device-type pattern and word 9 must
        /// be one of two accepted values. It connects and disconnects on its own, and in recovery
        /// mode it accepts unreadable or non-matching types.
        /// </summary>
        private bool TestType()
        {
            string deviceType = string.Empty;
            ushort[] compatibilityValue = null;
            bool isMCIRName = false;

            try
            {
                if (this.protocolsManager != null && this.protocolsManager.GetActiveProtocol() != null)
                {
                    this.protocolsManager.Connect();
                    // Compatibility words are only read when an active protocol exists; otherwise
                    // the array stays null, deviceType stays empty and the final pattern test
                    // returns false.
                    compatibilityValue = identificationTools.GetDriveCompatibilityDatas();
                }
                if (compatibilityValue != null && compatibilityValue.Length > 3)
                {
                    try
                    {
                        // Each of the first two words is formatted as uppercase hex without
                        // padding and decoded two digits at a time, so 0x4142 becomes "4142" and
                        // then "AB". A word with an odd digit count, such as 0x141, leaves a
                        // single digit that makes Substring throw, which lands in the catch below.
                        for (ushort index = 0; index < 2; index++)
                        {
                            deviceType += ConvertHexStringToString(compatibilityValue[index].ToString("X"));
                        }
                    }
                    catch (Exception)
                    {
                        // An unreadable reference is accepted in recovery mode; otherwise the
                        // error is reported and the device is rejected.
                        if (!_isDtrModeEnabled)
                        {
                            kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.REF_UNREADABLE);
                            return false;
                        }
                        else { return true; }
                    }

                    // In recovery mode a decoded type that does not match the pattern is accepted
                    // rather than rejected.
                    if (_isDtrModeEnabled && !regularExpForDeviceType.IsMatch(deviceType))
                    {
                        return true;
                    }
                    // Word 9 must equal 65 or 0x6941; any other value, or an array of nine words
                    // or fewer, makes the final result false.
                    isMCIRName = compatibilityValue.Length > 9 && (compatibilityValue[9] == 65 || compatibilityValue[9] == 0x6941);
                    // For 0x6941 the user is asked to confirm; answering Yes sets isMCIRName to
                    // false, so TestType returns false and UpdateTopologyData reports the type
                    // mismatch.
                    if (compatibilityValue[9] == 0x6941 && kernel != null)
                    {
                        // The resource culture is switched to the UI culture so the dialog title
                        // and message appear in that language.
                        CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                        if (cultureInfo != null)
                        {
                            Resources.Culture = cultureInfo;
                        }
                        if (systemDevice.functionManager.DisplayMessageDialogBox(new MsgConf(MsgIco.Warning, MsgStyle.YesNo,
                        MsgBt.Yes, Resources.COMMAND_DISCONNECT_SAFETY_DIALOGBOX_TITLE), new List<string>() { Resources.Message_C1CTMismatch }) == MsgBt.Yes)
                        {
                            isMCIRName = false;
                        }
                    }
                }
            }
            catch
            {
                // Any other exception is reported as an unreadable reference, and the method still
                // returns the pattern test on whatever had been decoded so far.
                kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.REF_UNREADABLE);
            }
            finally
            {
                if (this.protocolsManager != null && this.protocolsManager.GetActiveProtocol() != null)
                {
                    this.protocolsManager.Disconnect();
                }
            }
            // Both conditions are required: the decoded type must match the pattern and word 9
            // must have been accepted and not declined in the dialog.
            return regularExpForDeviceType.IsMatch(deviceType) && isMCIRName;
        }

        /// <summary>
        /// Reads two hex digits at a time and appends the matching character, so "4142" gives "AB"
        /// and an empty string gives an empty result. An odd-length input throws
        /// ArgumentOutOfRangeException from Substring on its last digit, and a non-hex pair throws
        /// FormatException from Convert.ToUInt32.
        /// </summary>
        public string ConvertHexStringToString(string hexStr)
        {
            var sb = new StringBuilder();
            sb.Append(string.Empty);
            while (hexStr.Length > 0)
            {
                sb.Append(Convert.ToChar(Convert.ToUInt32(hexStr.Substring(0, 2), 16)).ToString());
                hexStr = hexStr.Substring(2, hexStr.Length - 2);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads one parameter through the ReadParamsNonCons service of the system device's
        /// protocols manager and returns it as a ushort. It returns 0 when there is no system
        /// device, when the reply lacks a bool and a ReadParamResult array, or when that array does
        /// not hold exactly one result.
        /// </summary>
        private ushort GetParameterValue(ushort ParamAddress)
        {
            ushort PWVUVal = 0;
            object[] PWVUParametersAddress = new object[] { ParamAddress };
            if (systemDevice != null)
            {
                object[] results =
                    ((DeviceBrick) this.systemDevice).ProtocolsManager.ExecuteCommunicationService(
                        ReadParamsNonConsService, PWVUParametersAddress);

                // Only the reply's shape is checked; the bool status itself is not tested before
                // the value is used.
                if (results != null && results.Length > 0 && results[0] is bool &&
                    results[1] is ReadParamResult[])
                {
                    var resultsVal = (ReadParamResult[]) results[1];
                    if (resultsVal != null && resultsVal.Length == 1)
                    {
                        PWVUVal = Convert.ToUInt16(resultsVal[0].value);
                    }
                }
            }
            return PWVUVal;
        }

        /// <summary>
        /// Reads object 0x81 and takes its first two bytes as a big-endian VGP number; nothing
        /// happens when the DowngradedCom attribute is missing. In normal communication the value
        /// is kept for RSTP and written unless a dynamic topology update is required or forward
        /// compatibility is on. In downgraded communication it is written only when a dynamic
        /// update is required, forward compatibility is off and the compatibility mode is neither
        /// blocking value.
        /// </summary>
        private void GetDeviceVgpInformation(bool refreshTopologyData, bool dynamicTopologyRequired)
        {
            var parameterModel = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
            var downgradedCom = parameterModel?.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
            if (downgradedCom != null)
            {
                var isDowngradedMode = downgradedCom.AsBoolean();
                var compatibilityMode = parameterModel?.GetElement(COMPATIBILITYMODEPATH) as IAttribute;
                object[] inputs = { (ushort)0x81 };
                object[] results =
                    protocolsManager.ExecuteCommunicationService(
                        ReadObjectsActionID, inputs);
                if (results != null && results.Length == 2 && results[0] is bool &&
                    results[1] is ReadObjectResult[])
                {
                    ReadObjectResult[] readObjectResult =
                        (ReadObjectResult[]) results[1];
                    if (readObjectResult != null && readObjectResult.Length == 1)
                    {
                        byte[] vgp = readObjectResult[0].value;
                        short vgpValue;
                        // ConvertToInt yields 0 to 65535 but short.TryParse only accepts up to
                        // 32767, so bytes 0x01, 0x2C give 300 and are used, while 0x80, 0x00 give
                        // 32768, fail to parse and write nothing.
                        bool result =
                            short.TryParse(ConvertToInt(new[] {vgp[0], vgp[1]}).ToString(), out vgpValue);
                        if (!isDowngradedMode && result)
                        {
                            this.vgpVersionForRstp = vgpValue.ToString();
                            if (!dynamicTopologyRequired && !CheckForwardCompatibility())
                            {
                                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_VGP, vgpValue);
                            }
                        }
                        else
                        {
                            var compatibilityModeValue = compatibilityMode?.AsString();
                            // When the compatibility mode attribute is missing its value is null,
                            // which passes both inequality tests.
                            if (result && dynamicTopologyRequired && !CheckForwardCompatibility() && compatibilityModeValue!= _DEVICE_INCONST_CMPT_MODE && compatibilityModeValue != _DRIVE_SUPR_CMPT_MODE)
                            {
                                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_VGP, vgpValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when there is no system device or the ForwardCompatibility attribute is
        /// not found.
        /// </summary>
        private bool CheckForwardCompatibility()
        {
            const string ForwardCompatibility = "MDL#Environment|CFG#DeviceStates|PRM#ForwardCompatibility|ATB#value";
            var forwardCompatibility = systemDevice?.ExtraDataParametersManager.GetAttribute(ForwardCompatibility);
            return forwardCompatibility != null && forwardCompatibility.AsBoolean();
        }

        /// <summary>
        /// Combines the first byte as the high byte and the second as the low byte, so { 0x12, 0x34
        /// } gives 0x1234, which is 4660. Any bytes after the second are ignored.
        /// </summary>
        public int ConvertToInt(byte[] inTwoBytePassword)
        {
            Byte b = inTwoBytePassword[0];
            int num = inTwoBytePassword[1];
            return (b << 8) + num;
        }

        /// <summary>
        /// Resolves the reference table file and fills the electrical characteristics from it.
        /// Returns true whenever a kernel exists, whether or not the reference was found; a file or
        /// deserialization error is not caught here and reaches the catch in UpdateTopologyData.
        /// </summary>
        private bool GetDeviceCharacteristics()
        {
            bool result = false;
            if (this.kernel != null)
            {
                string topologyConfigFilePath;
                if ((kernel != null) && this.kernel.FilesManager.DataFolderZipped)
                    topologyConfigFilePath =
                        this.kernel.FilesManager.ExtractFileToIsoLatedStorage(_ReferenceFilterConfigurationFilePath)[0];
                else
                    topologyConfigFilePath =
                        this.kernel.GetFullAbsoluteDataPath(null, _ReferenceFilterConfigurationFilePath);
                // Get the parameters relative to the reference
                GetReferenceDetails(driveReference, topologyConfigFilePath);
                result = true;
            }
            return result;
        }

        private void GetDeviceRatingStatus()
        {
            if (_deviceBrick.SynchronousServiceExists(CheckDeviceStatusServiceId))
            {
                var response =
                            _deviceBrick.ExecuteSynchronousDeviceService(
                                CheckDeviceStatusServiceId);
                if (response != null && response.Length > 2)
                {
                    int fwFamilyRating;
                    int softLocking;
                    int.TryParse(response[0].ToString(), out fwFamilyRating);
                    int.TryParse(response[1].ToString(), out softLocking);
                    apmLockEnabledAttribute = systemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#APMLockEnabled");
                    if (Enum.IsDefined(typeof(APMFamily), fwFamilyRating))
                    {
                        if (response[2].Equals(DeviceStatusDrive.Black) || response[2].Equals(DeviceStatusDrive.Amber) || softLocking != 0)
                        {
                            apmLockEnabledAttribute?.ChangeFrom(null, true);
                            return;
                        }
                    }
                    apmLockEnabledAttribute?.ChangeFrom(null, false);
                }
            }
        }


        /// <summary>
        /// Get the configuration file (binary!!) containing the
        /// reference details (supply voltage, power, current, family)
        /// and update the project with the details of the given reference
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="binaryConfigFilePath"></param>
        private void GetReferenceDetails(string reference, string binaryConfigFilePath)
        {
            // Strips a model suffix from the reference, then scans every family's reference list
            // in the binary table for an exact match and writes its details. When the reference is
            // null or no entry matches, only the family is written, as Standard.
            var refFound = false;
            if (reference != null)
            {
                // Two-character suffixes X1 to X5 and "Z " (Z followed by a space) are removed, so
                // "REF100X3" becomes "REF100"; a single trailing X or Z is removed only for the
                // two prefixes checked below. UpdateReference applies the same trimming.
                if (reference.EndsWith("X1") || reference.EndsWith("X2") || reference.EndsWith("X3") || reference.EndsWith("X4") || reference.EndsWith("X5") || reference.EndsWith("Z "))
                {
                    reference = reference.Remove(reference.Length - 2);
                }
                else if (reference.EndsWith("X") || reference.EndsWith("Z"))
                {
                    if (reference.StartsWith("ATV660") || reference.StartsWith("ATV680"))
                    {
                        reference = reference.Remove(reference.Length - 1);
                    }
                }
                using (
                    Stream fileToDeserialize = File.Open(binaryConfigFilePath, FileMode.Open, FileAccess.Read,
                                                          FileShare.Read))
                {
                    // BinaryFormatter restores the table as FamilyFirmwareReferenceInfoCollection;
                    // a file holding another type gives null and no reference is found.
                    var binaryFormatter = new BinaryFormatter();
                    var TopologyData =
                        binaryFormatter.Deserialize(fileToDeserialize) as FamilyFirmwareReferenceInfoCollection;
                    if (TopologyData != null)
                    {
                        foreach (FamilyFirmWareReferenceInfo familyFirmWareReferenceInfo in
                            TopologyData.FamilyFirmWareReferenceInfoCollObj)
                        {
                            if (familyFirmWareReferenceInfo != null)
                            {
                                foreach (ReferenceInfo deviceReference in familyFirmWareReferenceInfo.ReferenceInfoCollection)
                                {
                                    if ((deviceReference != null) && (deviceReference.Reference == reference))
                                    {
                                        UpdateRefernceDetails(deviceReference);
                                        refFound = true;
                                        // break leaves only the inner loop, so later families are
                                        // still scanned and a matching entry in a later family
                                        // writes its details over the earlier one.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (!refFound)
            {
                this.UpdateInformationToProject(ATTRIBUTE_FAMILY, STANDARD);
            }
        }

        /// <summary>
        /// Writes supply voltage, nominal power, nominal current, hardware type and family from one
        /// table entry; a null entry writes nothing.
        /// </summary>
        private void UpdateRefernceDetails(ReferenceInfo referenceInfo)
        {
            if (referenceInfo != null)
            {
                // ThreePhase is used when SinglePhase is null or empty, otherwise SinglePhase.
                if (string.IsNullOrEmpty(referenceInfo.SinglePhase))
                {
                    this.UpdateInformationToProject(ATTRIBUTE_DRIVE_SUPPLY_VOLTAGE,
                                                    referenceInfo.ThreePhase + "/ThreePhase");
                }
                else
                {
                    this.UpdateInformationToProject(ATTRIBUTE_DRIVE_SUPPLY_VOLTAGE,
                                                    referenceInfo.SinglePhase + "/ThreePhase");
                }
                // Standard always writes power and HP joined by a slash, so "5.5" and "7.5" give
                // "5.5/7.5". The three APM families write whichever of the two is non-empty, or
                // both joined when both are present; every other family writes Power alone.
                if (referenceInfo.Family == STANDARD)
                {
                    this.UpdateInformationToProject(ATTRIBUTE_DRIVE_NOMINAL_POWER,
                                                    referenceInfo.Power + "/" + referenceInfo.HP);
                }
                else if (referenceInfo.Family == ApmStandard || referenceInfo.Family == APMLowHarmonic || referenceInfo.Family == APMLSTD)
                {
                    if (string.IsNullOrEmpty(referenceInfo.HP))
                    {
                        this.UpdateInformationToProject(ATTRIBUTE_DRIVE_NOMINAL_POWER, referenceInfo.Power);
                    }
                    else if (string.IsNullOrEmpty(referenceInfo.Power))
                    {
                        this.UpdateInformationToProject(ATTRIBUTE_DRIVE_NOMINAL_POWER, referenceInfo.HP);
                    }
                    else
                    {
                        this.UpdateInformationToProject(ATTRIBUTE_DRIVE_NOMINAL_POWER,
                                                        referenceInfo.Power + "/" + referenceInfo.HP);
                    }
                }
                else
                {
                    this.UpdateInformationToProject(ATTRIBUTE_DRIVE_NOMINAL_POWER, referenceInfo.Power);
                }
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_NOMINAL_CURRENT, referenceInfo.Current);
                // Families missing from the chain below leave the hardware type as an empty
                // string, which is still written.
                string panelReference = "";
                if (referenceInfo.Family == STANDARD)
                {
                    panelReference = "Standard Drive Wall Mounting";
                }
                else if (referenceInfo.Family == IP21)
                {
                    panelReference = Resources.IP21_LHD;
                }
                else if (referenceInfo.Family == IP21_LHD)
                {
                    panelReference = Resources.IP21_LHD;
                }
                else if (referenceInfo.Family == IP55)
                {
                    panelReference = Resources.Standard_IP21;
                }
                else if (referenceInfo.Family == MCE)
                {
                    panelReference = Resources.MCE_Compact;
                }
                else if (referenceInfo.Family == MCECompact)
                {
                    panelReference = Resources.MCE_Compact;
                }
                else if (referenceInfo.Family == MCELHD)
                {
                    panelReference = Resources.MCE_LHD;
                }
                else if (referenceInfo.Family == ApmStandard)
                {
                    panelReference = Resources.APMSingleDrives;
                }
                else if (referenceInfo.Family == APMLowHarmonic)
                {
                    panelReference = Resources.APMLowHarmonic;
                }
                else if (referenceInfo.Family == FSP)
                {
                    panelReference = Resources.FSP;
                }
                else if (referenceInfo.Family == APMLSTD)
                {
                    panelReference = Resources.APMLiquidDrives;
                }
                this.UpdateInformationToProject(ATTRIBUTE_HARDWARE_TYPE, panelReference);
                this.UpdateInformationToProject(ATTRIBUTE_FAMILY, referenceInfo.Family);
            }
        }

        /// <summary>
        /// Reads object 6 and hands it to UpdateDeviceName; returns true as soon as exactly one
        /// result comes back, even if UpdateDeviceName then skips the update.
        /// </summary>
        private bool GetDeviceName()
        {
            bool returnValue = false;
            var propertiesToRead = new object[] { (ushort)6 };
            object[] results =
                        protocolsManager.ExecuteCommunicationService(
                            ReadObjectsActionID, propertiesToRead);
            if (results != null && results.Length == 2 && results[0] is bool &&
                        results[1] is ReadObjectResult[])
            {
                var readObjectResult = (ReadObjectResult[]) results[1];
                if (readObjectResult != null && readObjectResult.Length == 1)
                {
                    this.UpdateDeviceName(readObjectResult[0]);
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Objects 0 and 1 are read in one request and the reply is taken in request order, vendor
        /// name first and product code second; anything other than exactly two results returns
        /// false, which stops the whole chain.
        /// </summary>
        private bool GetDeviceInfo()
        {
            bool returnValue = false;
            //Get the drive vendor name and product code
            var propertiesToRead = new object[] { (ushort)0, (ushort)1 };
            object[] results =
                        protocolsManager.ExecuteCommunicationService(
                            ReadObjectsActionID, propertiesToRead);
            if (results != null && results.Length == 2 && results[0] is bool &&
                        results[1] is ReadObjectResult[])
            {
                var readObjectResult = (ReadObjectResult[]) results[1];
                if (readObjectResult != null && readObjectResult.Length == 2)
                {
                    this.UpdateVendorName(readObjectResult[0]);
                    this.UpdateReference(readObjectResult[1]);
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Decodes the product code as ASCII and stores the trimmed code as Drive_Reference, the
        /// untrimmed code as the displayed reference, and PWVUValue. With an empty or null value
        /// nothing is written, including PWVU, and driveReference keeps its previous value.
        /// </summary>
        private void UpdateReference(ReadObjectResult productCodeResult)
        {
            if (productCodeResult.value != null && productCodeResult.value.Length > 0)
            {
                string returnResultString = Encoding.ASCII.GetString(productCodeResult.value);
                // One specific code is replaced before anything is stored, so driveReference and
                // both attributes carry the replacement.
                if (returnResultString == "ATV630075M33")
                    returnResultString = "ATV630U07M3";
                // driveReference keeps the untrimmed code; GetReferenceDetails repeats the
                // trimming on its own copy.
                driveReference = returnResultString;
                if (returnResultString.EndsWith("X1") || returnResultString.EndsWith("X2") || returnResultString.EndsWith("X3") || returnResultString.EndsWith("X4") || returnResultString.EndsWith("X5") || returnResultString.EndsWith("Z "))
                {
                    returnResultString = returnResultString.Remove(returnResultString.Length - 2);
                }
                else if (returnResultString.EndsWith("X") || returnResultString.EndsWith("Z"))
                {
                    if (returnResultString.StartsWith("ATV660") || returnResultString.StartsWith("ATV680"))
                    {
                        returnResultString = returnResultString.Remove(returnResultString.Length - 1);
                    }
                }
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_REFERENCE, returnResultString);
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_DISPLAYED_REFERENCE, driveReference);
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_PWVU, PWVUValue);
            }
        }

        private void UpdateVendorName(ReadObjectResult vendorNameResult)
        {
            if (vendorNameResult.value != null && vendorNameResult.value.Length > 0)
            {
                string returnResultString = Encoding.ASCII.GetString(vendorNameResult.value);
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_VENDOR_NAME, returnResultString);
            }
        }

        /// <summary>
        /// Stores the device name, and when the topology is initialized also the PAN words, then
        /// raises OnParameterChanged once if either store reported a change. Under a control
        /// interface nothing is updated.
        /// </summary>
        private void UpdateDeviceName(ReadObjectResult deviceNameResult)
        {
            if (this.kernel != null && this.kernel.IsControlInterface)
                return;
            if (deviceNameResult.value != null)
            {
                bool isPathUpdateCompleted = false;
                bool isDeviceNameUpdateCompleted = false;
                if (systemDevice.IsTopologyInitialized)
                {
                    // The first 16 bytes of the value are split into eight 16-bit words written to
                    // parameters PAN0 to PAN7 of the RAM configuration.
                    ushort[] PAN = new ushort[8];
                    int IndexInArray = 0;
                    byte[] temp = new byte[16];
                    // temp starts zero-filled, so a name shorter than 16 bytes gives 0 in the
                    // trailing words.
                    Array.Copy(deviceNameResult.value, temp, deviceNameResult.length);
                    for (int Index = 0; Index < 8; Index++)
                    {
                        byte[] ByteArray = new byte[2];
                        // swap the byte order of each word
                        for (int Item = 1; Item >= 0; Item--)
                        {
                            ByteArray[Item] = temp[IndexInArray];
                            IndexInArray++;
                        }
                        // On a little-endian machine BitConverter reads ByteArray[0] as the low
                        // byte, so after the swap the bytes 0x12, 0x34 give PAN word 0x1234.
                        ushort identifier = BitConverter.ToUInt16(ByteArray, 0);
                        PAN[Index] = identifier;
                        var panUpdated = this.UpdatePanIdToModel("PAN" + Index.ToString(CultureInfo.InvariantCulture), identifier);
                        // OR-ing keeps the flag set once any PAN word has changed.
                        isPathUpdateCompleted |= panUpdated;
                    }
                }

                // The whole value is decoded as ASCII, including any padding bytes it carries.
                string deviceName = Encoding.ASCII.GetString(deviceNameResult.value);
                if (this.systemDevice.extraDataParametersManager != null)
                {
                    var parameter = this.systemDevice.extraDataParametersManager.GetElement(DEVICE_NAME_PATH) as IAttribute;
                    if (parameter != null)
                    {
                        isDeviceNameUpdateCompleted = parameter.ChangeFrom(this, deviceName);
                    }
                }

                if (isPathUpdateCompleted || isDeviceNameUpdateCompleted)
                {
                    this.NotifyToFDTOnParameterChanged();
                }
            }
        }

        /// <summary>
        /// Finds the device parameter model for the current domain and sets the Value attribute of
        /// the named RAM parameter. Returns ChangeFrom's result, or false when the model,
        /// configuration, parameter or attribute is missing.
        /// </summary>
        private bool UpdatePanIdToModel(string paramId, ushort paramValue)
        {
            var isPathUpdateCompleted = false;
            var parameterModel =
                kernel.ElementsProvider.GetElement<ParametersManagerBrick>(
                    string.Format(MODEL_PATH, kernel.DomainId));
            if (parameterModel != null)
            {
                var configuration =
                    parameterModel.GetModel(DEVICE_PARAMETERS).GetConfiguration(RAM_CONFIGURATION);

                if (configuration != null)
                {
                    var panParam = configuration.GetParameter(paramId);

                    if ((panParam != null) && (panParam.GetAttribute(VALUE_ATTRIBUTE) != null))
                    {
                        isPathUpdateCompleted =
                            ((IAttribute) panParam.GetAttribute(VALUE_ATTRIBUTE)).ChangeFrom(
                                this, paramValue);
                    }
                }
            }
            return isPathUpdateCompleted;
        }

        private void NotifyToFDTOnParameterChanged()
        {
            this.kernel.ServicesManager.NotifyEvent("OnParameterChanged", ON_PARAMETER_CHANGED_ROOT);
        }

        /// <summary>
        /// Takes 20 bytes at the given index as ASCII, trims NUL characters from both ends and
        /// accepts the result only if it is 14 to 20 letters and digits; anything else, or a value
        /// shorter than index + 20 bytes, gives an empty string. With index 14 the value needs at
        /// least 34 bytes.
        /// </summary>
        private string GetSerialNumber(ReadObjectResult readObjectResult, int productSerialNumberIndex)
        {
            if (readObjectResult.value.Length >= productSerialNumberIndex + 20)
            {
                var serialNumber = (System.Text.Encoding.ASCII.GetString(readObjectResult.value, productSerialNumberIndex, 20)).Trim('\0');

                var regex = new Regex("^[a-zA-Z0-9]{0,20}$");
                if (regex.Match(serialNumber).Success && serialNumber.Length >= 14)
                {
                    return serialNumber;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds a version string from the first four characters, dropping a leading '0' of each
        /// pair: "0102" gives "V1.2IEXX" and "1203" gives "V12.3IEXX". Fewer than four characters
        /// throws IndexOutOfRangeException, which reaches the catch in UpdateTopologyData.
        /// </summary>
        private string BuildFirmwareVersion(string version)
        {
            var firmwareVerstion = new StringBuilder("V");
            if ('0' != version[0])
            {
                firmwareVerstion.Append(version[0]);
            }
            firmwareVerstion.Append(version[1]).Append(".");
            if ('0' != version[2])
            {
                firmwareVerstion.Append(version[2]);
            }
            firmwareVerstion.Append(version[3]).Append("IEXX");
            return firmwareVerstion.ToString();
        }

        /// <summary>
        /// Issues three reads first, objects 128, 135 and 2, then handles each reply: the product
        /// serial number from object 128, the Ethernet board version and serial from object 135,
        /// and the drive firmware version from object 2. Returns true only when all three replies
        /// held exactly one result.
        /// </summary>
        private bool GetDriveProductIdentification()
        {
            var getControlBoardSerialNumber = false;
            var getEthernetBoardProperties = false;
            var getDriveFirmwareVersion = false;
            object[] powerBoardInfoObjectId = {(ushort) 128};
            object[] ethernetBoardProperties = {(ushort) 135};
            object[] driveFirmwareObjectIdentifier = {(ushort) 2};
            object[] serialNumberobject =
                this.protocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, powerBoardInfoObjectId);
            object[] ethernetVersion =
                this.protocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, ethernetBoardProperties);
            object[] driveFirmwareVersion =
                this.protocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, driveFirmwareObjectIdentifier);
            if (serialNumberobject != null && serialNumberobject.Length == 2 &&
                serialNumberobject[0] is bool && serialNumberobject[1] is ReadObjectResult[])
            {
                var serialNumber = (ReadObjectResult[]) serialNumberobject[1];
                if (serialNumber != null && serialNumber.Length == 1)
                {
                    // The product serial number starts at byte 14 of object 128.
                    var controlSrlNumber = this.GetSerialNumber(serialNumber[0],
                                                                14);
                    if (String.IsNullOrEmpty(controlSrlNumber))
                    {
                        controlSrlNumber = "";
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_DRIVE_SERIAL_NUMBER, controlSrlNumber);
                    getControlBoardSerialNumber = true;
                }
            }

            if (ethernetVersion != null && ethernetVersion.Length == 2 && ethernetVersion[0] is bool &&
                ethernetVersion[1] is ReadObjectResult[])
            {
                var ethernetVersionArr = (ReadObjectResult[]) ethernetVersion[1];
                if (ethernetVersionArr != null && ethernetVersionArr.Length == 1)
                {
                    // FormatFirmwareVersionToString also stores the Ethernet card version for RSTP
                    // as a side effect.
                    var boardVersion = this.FormatFirmwareVersionToString(ethernetVersionArr[0],
                                                                 4);
                    if (String.IsNullOrEmpty(boardVersion))
                    {
                        boardVersion = "";
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_ETHERNET_BOARD_VERSION, boardVersion);
                    var serialNumber = this.GetSerialNumber(ethernetVersionArr[0],
                                                                30);
                    if (String.IsNullOrEmpty(serialNumber))
                    {
                        serialNumber = "";
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_ETHERNET_BOARD_SERIAL_NUMBER, serialNumber);
                    getEthernetBoardProperties = true;
                }
            }
            if (driveFirmwareVersion != null && driveFirmwareVersion.Length == 2 &&
                driveFirmwareVersion[0] is bool && driveFirmwareVersion[1] is ReadObjectResult[])
            {
                var driveFirmwareVer = (ReadObjectResult[]) driveFirmwareVersion[1];
                if (driveFirmwareVer != null && driveFirmwareVer.Length == 1)
                {
                    string versionString = Encoding.ASCII.GetString(driveFirmwareVer[0].value);
                    var firmwareVersion = this.BuildFirmwareVersion(versionString);
                    if (String.IsNullOrEmpty(firmwareVersion))
                    {
                        firmwareVersion = "";
                    }
                    // One version is mapped to another before the supported-list check.
                    if (firmwareVersion.Equals("V0.3IEXX"))
                    {
                        firmwareVersion = "V1.2IEXX";
                    }
                    var supportedFirmware = this.identificationTools.GetSupportedFirmwareList();
                    // A version missing from the supported list is replaced by the last entry
                    // after sorting, which is the highest version number.
                    if (!supportedFirmware.Contains(firmwareVersion))
                    {
                        supportedFirmware.Sort(CheckPhysicalReference.CompareFirmwareVersions);
                        firmwareVersion = supportedFirmware[supportedFirmware.Count - 1];
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_DRIVE_VERSION, firmwareVersion);
                    getDriveFirmwareVersion = true;
                }
            }
            return getControlBoardSerialNumber && getEthernetBoardProperties && getDriveFirmwareVersion;
        }

        /// <summary>
        /// Reads object 130 and writes the control board version from bytes 4 and 5 and the serial
        /// number from byte 30.
        /// </summary>
        private bool GetControlBoardInformation()
        {
            var getControlBoardInformation = false;
            object[] controlBoardInfoObject = { (ushort)130 };
            object[] controlVersion =
                this.protocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, controlBoardInfoObject);
            if (controlVersion != null && controlVersion.Length == 2 && controlVersion[0] is bool &&
                controlVersion[1] is ReadObjectResult[])
            {
                var controlVersions = (ReadObjectResult[])controlVersion[1];
                if (controlVersions != null && controlVersions.Length == 1)
                {
                    string controlBoardVersion = this.FormatVersionToString(controlVersions[0],
                                                                 4);
                    if (String.IsNullOrEmpty(controlBoardVersion))
                    {
                        controlBoardVersion = "";
                    }
                    var supportedFirmwareVersionsList = this.identificationTools.GetSupportedFirmwareList();
                    // Substring(1, 3) takes the "X.Y" part. For example, "V1.2IE34" gives "1.2".
                    // If no supported firmware string contains it, the control board version is
                    // replaced by the highest supported entry by version number.
                    if (!string.IsNullOrEmpty(controlBoardVersion) && controlBoardVersion.Length >= 4 &&
                        !supportedFirmwareVersionsList.Any(x => x.Contains(controlBoardVersion.Substring(1, 3))))
                    {
                        supportedFirmwareVersionsList.Sort(CheckPhysicalReference.CompareFirmwareVersions);
                        controlBoardVersion = supportedFirmwareVersionsList[supportedFirmwareVersionsList.Count - 1];
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_CONTROL_BOARD_VERSION, controlBoardVersion);
                    var serialNumber = this.GetSerialNumber(controlVersions[0],
                                                                30);
                    if (String.IsNullOrEmpty(serialNumber))
                    {
                        serialNumber = "";
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER, serialNumber);
                    getControlBoardInformation = true;
                }
            }
            return getControlBoardInformation;
        }

        /// <summary>
        /// Same layout as the control board read, using object 131, but without the supported-list
        /// substitution.
        /// </summary>
        private bool GetPowerBoardInformation()
        {
            var getPowerBoardInformation = false;
            object[] powerBoardInfoObjectId = { (ushort)131 };

            object[] powerBoardVersionObject =
                 protocolsManager.ExecuteCommunicationService(
                     ReadObjectsActionID, powerBoardInfoObjectId);
            if (powerBoardVersionObject != null && powerBoardVersionObject.Length == 2 &&
                        powerBoardVersionObject[0] is bool && powerBoardVersionObject[1] is ReadObjectResult[])
            {
                var result = (ReadObjectResult[])powerBoardVersionObject[1];
                if (result != null && result.Length == 1)
                {
                    string powerBoardVersion = this.FormatVersionToString(result[0], 4);
                    if (String.IsNullOrEmpty(powerBoardVersion))
                    {
                        powerBoardVersion = "";
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_POWER_BOARD_VERSION, powerBoardVersion);

                    var serialNumber = this.GetSerialNumber(result[0],
                                                                30);
                    if (String.IsNullOrEmpty(serialNumber))
                    {
                        serialNumber = "";
                    }
                    this.UpdateInformationToProject(ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER, serialNumber);
                    getPowerBoardInformation = true;
                }
            }
            return getPowerBoardInformation;
        }

        /// <summary>
        /// Reads one option board object, 138 for slot 1 or any other id for slot 2, and stores the
        /// type code from its first two bytes. Returns true whenever the reply has the expected
        /// shape, even if the slot is empty; any exception is swallowed and returns false, which
        /// stops the chain in UpdateTopologyData.
        /// </summary>
        private bool GetOptionBoardInformation(ushort optionBoardIdentification)
        {
            bool getOptionBoardInformation = false;
            var inputs = new object[] { optionBoardIdentification };
            
            try
            {
                var results = this.protocolsManager.ExecuteCommunicationService(ReadObjectsActionID, inputs);

                if (results != null && results.Length == 2 && results[0] is bool &&
                        results[1] is ReadObjectResult[])
                {
                    var readObjectResult = (ReadObjectResult[])results[1];
                    if (readObjectResult != null && readObjectResult.Length == 1)
                    {
                        if (readObjectResult[0].value != null && readObjectResult[0].value.Length > 0)
                        {
                            // On a little-endian machine the first byte becomes the high byte, so
                            // bytes 0x00, 0x87 give 135, which equals OB_ETHERNETIP_MODBUSTCP. A
                            // one-byte value throws here and ends in the catch below.
                            short optionBoardManaged = BitConverter.ToInt16(new byte[] { readObjectResult[0].value[1], readObjectResult[0].value[0] }, 0);
                            if (optionBoardIdentification == 138)
                            {
                                O1ctType = optionBoardManaged;
                            }
                            else
                            {
                                O2ctType = optionBoardManaged;
                            }
                            // A type code of 0 updates only the stored type and leaves the slot's
                            // attributes unchanged.
                            if (optionBoardManaged != 0)
                            {
                                var optionBoardVersion = this.FormatVersionToString(readObjectResult[0],
                                                                             4);
                                if (String.IsNullOrEmpty(optionBoardVersion))
                                {
                                    optionBoardVersion = "";
                                }
                                // Option board serial numbers start at byte 10 and versions at
                                // byte 4.
                                var serialNumber = this.GetSerialNumber(readObjectResult[0],
                                                                         10);
                                if (String.IsNullOrEmpty(serialNumber))
                                {
                                    serialNumber = "";
                                }
                                if (optionBoardIdentification == 138)
                                {
                                    this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_O1CT, optionBoardManaged.ToString());
                                    this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_1_VERSION,
                                                                    optionBoardVersion);
                                    this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_1_SERIAL_NUMBER,
                                                                    serialNumber);
                                }
                                else if (optionBoardIdentification == 139)
                                {
                                    this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_O2CT, optionBoardManaged.ToString());
                                    this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_2_VERSION,
                                        optionBoardVersion);
                                    this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_2_SERIAL_NUMBER,
                                                                    serialNumber);
                                }
                            }
                        }
                        else
                        {
                            // An empty value clears the slot's type, version and serial
                            // attributes.
                            if (optionBoardIdentification == 138)
                            {
                                this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_O1CT, 0);
                                this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_1_VERSION, string.Empty);
                                this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_1_SERIAL_NUMBER, string.Empty);
                            }
                            else if (optionBoardIdentification == 139)
                            {
                                this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_O2CT, 0);
                                this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_2_VERSION, string.Empty);
                                this.UpdateInformationToProject(ATTRIBUTE_OPTION_BOARD_2_SERIAL_NUMBER, string.Empty);
                            }
                        }
                    }
                    getOptionBoardInformation = true;
                }
            }
            catch (Exception)
            {
                ////Do not do anything in case of exception
            }
            return getOptionBoardInformation;
        }

        private string FormatSerialNumberToString(ReadObjectResult readObjectResult, int productSerialNumberIndex)
        {
            string serialNumberString = "";
            var result = new byte[8];
            if (readObjectResult.value == null)
            {
                return serialNumberString;
            }
            if (readObjectResult.value.Length <= productSerialNumberIndex + 7)
            {
                return serialNumberString;
            }
            for (int loop = 0; loop < 8; loop++)
            {
                result[loop] = readObjectResult.value[productSerialNumberIndex];
                productSerialNumberIndex++;
            }
            var serialNumber = new StringBuilder();
            serialNumber.Append("XX");
            serialNumber.Append(' ');
            serialNumber.Append("X");
            var week1 = (byte) (result[3] & 0x0F);
            serialNumber.Append(week1.ToString("X"));
            serialNumber.Append(' ');
            byte week2 = result[4];
            var week23 = (byte) ((byte) (week2 >> 4) & 0x0F);
            var week24 = (byte) (week2 & 0x0F);
            serialNumber.Append(week23.ToString("X"));
            serialNumber.Append(week24.ToString("X"));
            serialNumber.Append(' ');
            byte week3 = result[5];
            var week31 = (byte) ((byte) (week3 >> 4) & 0x0F);
            var week32 = (byte) (week3 & 0x0F);
            serialNumber.Append(week31.ToString("X"));
            serialNumber.Append(week32.ToString("X"));
            byte week4 = result[6];
            var week41 = (byte) ((byte) (week4 >> 4) & 0x0F);
            var week42 = (byte) (week4 & 0x0F);
            serialNumber.Append(week41.ToString("X"));
            serialNumber.Append(' ');
            serialNumber.Append(week42.ToString("X"));
            byte week5 = result[7];
            var week51 = (byte) ((byte) (week5 >> 4) & 0x0F);
            var week52 = (byte) (week5 & 0x0F);
            serialNumber.Append(week51.ToString("X"));
            serialNumber.Append(week52.ToString("X"));
            serialNumberString = serialNumber.ToString();
            return serialNumberString;
        }

        //Method to convert the firmware version to string
        private string FormatFirmwareVersionToString(ReadObjectResult results, int productVersionIndex)
        {
            string firmwareString = "";
            if (results.value != null)
            {
                if (results.value.Length > productVersionIndex + 2)
                {
                    byte firmwareVersionHighByte = results.value[productVersionIndex];
                    var minorVersionHigh = (byte)((byte)(firmwareVersionHighByte >> 4) & 0x0F);
                    var minorVersionLow = (byte)(firmwareVersionHighByte & 0x0F);
                    ethernetCardVersionForRstp = minorVersionHigh + "." + minorVersionLow;
                    firmwareString = ("V" + (minorVersionHigh.ToString("X") + ("." + (minorVersionLow.ToString("X") + "IEXX"))));
                }
            }
            return firmwareString;
        }

        /// <summary>
        /// Splits two bytes at the given index into four hex nibbles, so 0x12, 0x34 give
        /// "V1.2IE34". A null value or one not longer than index + 2 bytes returns an empty string.
        /// </summary>
        private string FormatVersionToString(ReadObjectResult results, int productVersionIndex)
        {
            string firmwareString = "";
            if ((results.value != null))
            {
                if (results.value.Length > productVersionIndex + 2)
                {
                    byte firmwareVersionHighByte = results.value[productVersionIndex];
                    byte firmwareVersionLowByte = results.value[productVersionIndex + 1];
                    var minorVersionHigh = (byte)((byte)(firmwareVersionHighByte >> 4) & 0x0F);
                    var minorVersionLow = (byte)(firmwareVersionHighByte & 0x0F);
                    var minorVersionHigh1 = (byte)((byte)(firmwareVersionLowByte >> 4) & 0x0F);
                    var minorVersionLow1 = (byte)(firmwareVersionLowByte & 0x0F);
                    firmwareString = ("V" + (minorVersionHigh.ToString("X") + ("." + (minorVersionLow.ToString("X") + ("IE" + (minorVersionHigh1.ToString("X") + minorVersionLow1.ToString("X")))))));
                }
            }
            return firmwareString;
        }

        /// <summary>
        /// Builds the address list from the option board types, reads those parameters and records
        /// their values only when the reply status is true. It then adds IP addresses and fieldbus
        /// names and writes all collected entries, and returns true whenever the reply has a bool
        /// status, even a false one.
        /// </summary>
        private bool GetCommunicationDetails()
        {
            var returnValue = false;
            var communicationParameters = GetOptionBoardAddressParametersToRead();
            object[] commnicationDetails = this.protocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, communicationParameters);
            if (commnicationDetails != null && commnicationDetails.Length == 2 && commnicationDetails[0] is bool)
            {
                if ((bool)commnicationDetails[0])
                {
                    ReadParamResult[] commnicationDetailsResults = (ReadParamResult[])commnicationDetails[1];

                    if (commnicationDetailsResults != null)
                    {
                        // Addresses from these parameters are stored before ReadIpAddress runs, so
                        // for a key both could fill, this value wins.
                        UpdateCurrentParamValues(commnicationDetailsResults, communicationParameters);
                    }
                }
                returnValue = true;
            }
            ReadIpAddress();
            // Fieldbus names are added after the addresses and only for type codes
            // UpdateCommunicationProtocolInfo recognises.
            UpdateCommunicationProtocolInfo(ATTRIBUTE_OB1_FIELDBUS, this.O1ctType);
            UpdateCommunicationProtocolInfo(ATTRIBUTE_OB2_FIELDBUS, this.O2ctType);
            UpdateCommunicationDetailsToTopologyModel();
            return returnValue;
        }

        /// <summary>
        /// Gets cabinet Identification after downloading and addition of MCE.
        /// </summary>
        private bool GetCabinetIdentification()
        {
            // Reads parameters 3741 and 2031 into ioc and pwt, which stay 0 when the read fails;
            // the cabinet name and OCCT are written either way and the method always returns true.
            short ioc = 0;
            short pwt = 0;
            object[] readParams = { (ushort)3741, (ushort)2031 };
            object[] results = this.protocolsManager.ExecuteCommunicationService(ReadParamsNonConsService,
                                                                   readParams);
            if (results != null && results.Length == 2 && results[0] is bool && (bool)results[0])
            {
                var readParamResult = (ReadParamResult[])results[1];
                if (readParamResult != null && readParamResult.Length == 2)
                {
                    ioc = (short)readParamResult[0].value;
                    pwt = (short)readParamResult[1].value;
                }
            }
            UpdateMCEName(ioc, pwt, this.driveReference);
            UpdateInformationToProject(ATTRIBUTE_DRIVE_OCCT,ioc);
            return true;
        }

        /// <summary>
        /// Writes a cabinet name into the MCE_Temp identification, chosen from the OCCT and PWT
        /// values and the reference prefix. The blocks are independent ifs, so several can run and
        /// the last one wins: OCCT 1 with PWT 31 and the matching prefix first writes the OCCT 1
        /// name, empty for that prefix, and then the last block's name.
        /// </summary>
        private void UpdateMCEName(short occtValue, short pwtValue, string neraDriveReference)
        {
            string MceName = string.Empty;
            //For MCE Compact Drive
            if (occtValue == 1)
            {
                var MCENameParam =
                    parametersManager.GetElement("MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name") as
                    IAttribute;
                if (MCENameParam != null)
                {
                    if (neraDriveReference.StartsWith("ATV66"))
                        MceName = "MCE Compact Drive";
                    else if (neraDriveReference.StartsWith("ATV68"))
                        MceName = "MCE Low harmonic drive";
                    MCENameParam.ChangeFrom(this, MceName);
                }
            }
            //For FSP
            if (occtValue == 2)
            {
                var MCENameParam =
                    parametersManager.GetElement("MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name") as
                    IAttribute;
                if (MCENameParam != null)
                {
                    MceName = "Floor Standing Drive";
                    MCENameParam.ChangeFrom(this, MceName);
                }
            }

            //APM Single Drive
            if (occtValue == 0 && pwtValue == 25 && neraDriveReference.StartsWith("ATV6A0"))
            {
                var MCENameParam =
                    parametersManager.GetElement("MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name") as
                    IAttribute;
                if (MCENameParam != null)
                {
                    MceName = "APM Standard Module";
                    MCENameParam.ChangeFrom(this, MceName);
                }
            }

            //APM Low Harmonic
            if (occtValue == 0 && pwtValue == 26 && neraDriveReference.StartsWith("ATV6B0"))
            {
                var MCENameParam =
                    parametersManager.GetElement("MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name") as
                    IAttribute;
                if (MCENameParam != null)
                {
                    MceName = "APM Low Harmonic";
                    MCENameParam.ChangeFrom(this, MceName);
                }
            }

            //ALD_ALM
            if (occtValue == 1 && pwtValue == 31 && neraDriveReference.StartsWith("ATV6L0"))
            {
                var MCENameParam =
                    parametersManager.GetElement("MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name") as
                    IAttribute;
                if (MCENameParam != null)
                {
                    MceName = "APM Liquid";
                    MCENameParam.ChangeFrom(this, MceName);
                }
            }
        }

        /// <summary>
        /// Writes every collected entry; names the identification parameter does not have are
        /// skipped by UpdateInformationToProject.
        /// </summary>
        private void UpdateCommunicationDetailsToTopologyModel()
        {
            if (currentValues != null && currentValues.Count > 0)
            {
                foreach (var keyValuePair in currentValues)
                {
                    UpdateInformationToProject(keyValuePair.Key, keyValuePair.Value);
                }
            }
        }

        /// <summary>
        /// ADD is always first; slot 1 may add ADCO or ADRC, and slot 2 adds its address only if it
        /// is not already listed, so no address is read twice. For example slot 1 at
        /// OB_CANOPEN_SUBD9 and slot 2 at OB_PROFIBUS_DPV1 give 6001, 6051, 6601. A negative type
        /// code wraps when cast to ushort and matches no case.
        /// </summary>
        private object[] GetOptionBoardAddressParametersToRead()
        {
            var parametersToRead = new List<object> { };
            parametersToRead.Add(ADD_PARAMETER_ADD);

            switch ((ushort)this.O1ctType)
            {
                case (ushort)OB_CANOPEN_SUBD9:
                case (ushort)OB_CANOPEN_DAISY_CHAIN:
                case (ushort)OB_CANOPEN_OPEN_TERMINAL:
                    parametersToRead.Add(ADCO_PARAMETER_ADD);
                    break;
                case (ushort)OB_PROFIBUS_DPV1:
                case (ushort)OB_DEVICENET:
                case (ushort)OB_BACNET:
                case (ushort)OB_POWERLINK:
                case (ushort)OB_PROFIBUS_STRAIGHT_CONNECTOR:
                    parametersToRead.Add(ADRC_PARAMETER_ADD);
                    break;
            }

            switch ((ushort)this.O2ctType)
            {
                case (ushort)OB_CANOPEN_SUBD9:
                case (ushort)OB_CANOPEN_DAISY_CHAIN:
                case (ushort)OB_CANOPEN_OPEN_TERMINAL:
                    if (!parametersToRead.Contains(ADCO_PARAMETER_ADD))
                        parametersToRead.Add(ADCO_PARAMETER_ADD);
                    break;
                case (ushort)OB_PROFIBUS_DPV1:
                case (ushort)OB_DEVICENET:
                case (ushort)OB_BACNET:
                case (ushort)OB_PROFIBUS_STRAIGHT_CONNECTOR:
                    if (!parametersToRead.Contains(ADRC_PARAMETER_ADD))
                        parametersToRead.Add(ADRC_PARAMETER_ADD);
                    break;
            }
            return parametersToRead.ToArray();
        }

        /// <summary>
        /// Reads objects 769 and 770; the first gives the embedded communication address and the
        /// second the option board IP address, stored for slot 1 when it is
        /// OB_ETHERNETIP_MODBUSTCP, OB_PROFINET or OB_PROFINETV2 and for slot 2 only when it is
        /// OB_ETHERNETIP_MODBUSTCP.
        /// </summary>
        private void ReadIpAddress()
        {
            var propertiesToRead = new object[]
                                       {
                                           (ushort)769,
                                           (ushort)770
                                       };
            object[] results =
                        protocolsManager.ExecuteCommunicationService(
                            ReadObjectsActionID, propertiesToRead);
            if (results != null && results.Length == 2 && results[0] is bool &&
                        results[1] is ReadObjectResult[])
            {
                var readObjectResult = (ReadObjectResult[])results[1];
                if (readObjectResult != null && readObjectResult.Length == 2)
                {
                    var ipAddress1 = GetIp(readObjectResult[0], 1);
                    optionIpAddress = GetIp(readObjectResult[1], 1);
                    if (!currentValues.ContainsKey(ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS_ADDRESS))
                    {
                        currentValues.Add(
                            ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS_ADDRESS,
                            ipAddress1);
                    }
                    if ((O1ctType == OB_ETHERNETIP_MODBUSTCP) || (O1ctType == OB_PROFINET))
                    {
                        if (!currentValues.ContainsKey(ATTRIBUTE_OB1_FIELDBUS_ADDRESS))
                        {
                            currentValues.Add(
                                ATTRIBUTE_OB1_FIELDBUS_ADDRESS, optionIpAddress);
                        }
                    }
                    if (O2ctType == OB_ETHERNETIP_MODBUSTCP)
                    {
                        if (!currentValues.ContainsKey(ATTRIBUTE_OB2_FIELDBUS_ADDRESS))
                        {
                            currentValues.Add(
                                ATTRIBUTE_OB2_FIELDBUS_ADDRESS, optionIpAddress);
                        }
                    }
                    if (O1ctType == OB_PROFINETV2)
                    {
                        if (!currentValues.ContainsKey(ATTRIBUTE_OB1_FIELDBUS_ADDRESS))
                        {
                            currentValues.Add(
                                ATTRIBUTE_OB1_FIELDBUS_ADDRESS, optionIpAddress);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats the four bytes starting at the index as dotted decimal numbers, so the value
        /// must hold at least index + 4 bytes; a null value gives an empty string.
        /// </summary>
        private string GetIp(ReadObjectResult result, int ipAddressIndex)
        {
            string ipAddress = string.Empty;
            if (result.value != null)
            {
                var ipAddress1 = (ushort)result.value[ipAddressIndex];
                var ipAddress2 = (ushort)result.value[ipAddressIndex + 1];
                var ipAddress3 = (ushort)result.value[ipAddressIndex + 2];
                var ipAddress4 = (ushort)result.value[ipAddressIndex + 3];
                ipAddress = ipAddress1 + "." + ipAddress2 + "." + ipAddress3 + "." + ipAddress4;
            }
            return ipAddress;
        }

        /// <summary>
        /// Adds the localised fieldbus name for a known type code under the given attribute; 0 or
        /// an unknown code adds nothing.
        /// </summary>
        private void UpdateCommunicationProtocolInfo(string path, short optionBoardId)
        {
            if (optionBoardId != 0)
            {
                switch ((ushort)optionBoardId)
                {
                    case OB_CANOPEN_SUBD9:
                    case OB_CANOPEN_OPEN_TERMINAL:
                    case OB_CANOPEN_DAISY_CHAIN:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.CanOpen);
                        break;
                    case OB_DEVICENET:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.DeviceNet);
                        break;
                    case OB_BACNET:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.BACnet);
                        break;
                    case OB_PROFIBUS_DPV1:
                    case OB_PROFIBUS_STRAIGHT_CONNECTOR:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.Profibus);
                        break;
                    case OB_ETHERNETIP_MODBUSTCP:
                        var etherNetIp = Resources.EthernetIp + "/" + Resources.ModbusTcp;
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, etherNetIp);
                        break;
                    case OB_PROFINET:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.Profinet);
                        break;
                    case OB_PROFINETV2:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.ProfinetV2);
                        break;
                    case OB_POWERLINK:
                        if (!currentValues.ContainsKey(path))
                            currentValues.Add(path, Resources.Powerlink);
                        break;
                }
            }

        }

        /// <summary>
        /// Always adds the drive fieldbus and embedded fieldbus names, then maps each read result
        /// to the address it was requested for by position, only when the two counts agree.
        /// </summary>
        private void UpdateCurrentParamValues(ReadParamResult[] nonConsecutiveParameterValues, object[] parametersRead)
        {
            if (!currentValues.ContainsKey(ATTRIBUTE_DRIVE_FIELDBUS))
            {
                currentValues.Add(ATTRIBUTE_DRIVE_FIELDBUS, Resources.DriveCommunication);
            }
            if (!currentValues.ContainsKey(ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS))
            {
                currentValues.Add(ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS, Resources.ModbusTcp);
            }
            if (nonConsecutiveParameterValues != null && nonConsecutiveParameterValues.Length == parametersRead.Length)
            {
                for (int i = 0; i < parametersRead.Length; i++)
                {
                    ushort value = (ushort)nonConsecutiveParameterValues[i].value;
                    switch ((ushort)parametersRead[i])
                    {
                        case ADD_PARAMETER_ADD:
                            {
                                // An ADD value of 0 is stored as "248"; any other value is stored
                                // in invariant decimal, for example 12 as "12".
                                string address = (value == 0) ? "248" : value.ToString(CultureInfo.InvariantCulture);
                                if (!currentValues.ContainsKey(ATTRIBUTE_DRIVE_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_DRIVE_FIELDBUS_ADDRESS, address);
                                }
                                break;
                            }
                        // One ADCO value serves both slots, so two CANopen-type boards receive the
                        // same address.
                        case ADCO_PARAMETER_ADD:
                            if ((O1ctType == OB_CANOPEN_DAISY_CHAIN) || (O1ctType == OB_CANOPEN_OPEN_TERMINAL) || (O1ctType == OB_CANOPEN_SUBD9))
                            {
                                if (!currentValues.ContainsKey(ATTRIBUTE_OB1_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_OB1_FIELDBUS_ADDRESS, value.ToString(CultureInfo.InvariantCulture));
                                }
                            }
                            if ((O2ctType == OB_CANOPEN_DAISY_CHAIN) || (O2ctType == OB_CANOPEN_OPEN_TERMINAL)
                                || (O2ctType == OB_CANOPEN_SUBD9))
                            {
                                if (!currentValues.ContainsKey(ATTRIBUTE_OB2_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_OB2_FIELDBUS_ADDRESS, value.ToString(CultureInfo.InvariantCulture));
                                }
                            }
                            break;
                        case ADRC_PARAMETER_ADD:
                            if ((O1ctType == OB_PROFIBUS_DPV1) || (O1ctType == OB_DEVICENET) || (O1ctType == OB_PROFIBUS_STRAIGHT_CONNECTOR))
                            {
                                if (!currentValues.ContainsKey(ATTRIBUTE_OB1_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_OB1_FIELDBUS_ADDRESS, value.ToString(CultureInfo.InvariantCulture));
                                }
                            }
                            if ((O1ctType == OB_BACNET) || (O1ctType == OB_POWERLINK))
                            {
                                if (!currentValues.ContainsKey(ATTRIBUTE_OB1_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_OB1_FIELDBUS_ADDRESS, value.ToString(CultureInfo.InvariantCulture));
                                }
                            }
                            if ((O2ctType == OB_PROFIBUS_DPV1) || (O2ctType == OB_DEVICENET) || (O2ctType == OB_PROFIBUS_STRAIGHT_CONNECTOR))
                            {
                                if (!currentValues.ContainsKey(ATTRIBUTE_OB2_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_OB2_FIELDBUS_ADDRESS, value.ToString(CultureInfo.InvariantCulture));
                                }
                            }
                            if ((O2ctType == OB_BACNET))
                            {
                                if (!currentValues.ContainsKey(ATTRIBUTE_OB2_FIELDBUS_ADDRESS))
                                {
                                    currentValues.Add(ATTRIBUTE_OB2_FIELDBUS_ADDRESS, value.ToString(CultureInfo.InvariantCulture));
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes EFW1 read from the drive only when slot 1 is OB_ETHERNETIP_MODBUSTCP and "0"
        /// otherwise; it always returns true, so it never stops the chain.
        /// </summary>
        private bool GetDeviceEthernetTypeFunctionActivatorInformation()
        {
            if (this.O1ctType != OB_ETHERNETIP_MODBUSTCP)
            {
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_EFW1, "0");
                return true;
            }
            ushort efw1 = identificationTools.GetEFW1ValueFromDrive();
            this.UpdateInformationToProject(ATTRIBUTE_DRIVE_EFW1, efw1.ToString(CultureInfo.InvariantCulture));
            return true;
        }

        /// <summary>
        /// Same rule as the EFW1 step, reading the MLFA value instead.
        /// </summary>
        private bool GetDeviceMultiLinkFunctionActivatorInformation()
        {
            if (this.O1ctType != OB_ETHERNETIP_MODBUSTCP)
            {
                this.UpdateInformationToProject(ATTRIBUTE_DRIVE_MLFA1, "0");
                return true;
            }
            ushort efw1 = identificationTools.GetMLFAValueFromDrive();
            this.UpdateInformationToProject(ATTRIBUTE_DRIVE_MLFA1, efw1.ToString(CultureInfo.InvariantCulture));
            return true;
        }
        /// <summary>
        /// Reads configuration object 145, parses the brick list from it when the read status is
        /// OK, then reads each listed brick. Always returns true, so missing or failed brick reads
        /// never stop the chain.
        /// </summary>
        private bool GetBrickInformation()
        {
            var parameterList = new Dictionary<TopologyBoardType, List<ushort>>();
            var propertiesToRead = new object[]
                                       {
                                           (ushort)145
                                       };
            object[] results =
                protocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, propertiesToRead);
            if (results != null && results.Length == 2 && results[0] is bool && results[1] is ReadObjectResult[])
            {
                var readObjectResults = (ReadObjectResult[])results[1];
                if (readObjectResults != null && readObjectResults.Length == 1)
                {
                    ReadObjectResult readObjectResult = readObjectResults[0];
                    if (readObjectResult.result == eReadWriteObj.OK)
                    {
                        byte[] configInfoResult = readObjectResult.value;
                        parameterList = this.GetBrickInformationObjectIds(configInfoResult);
                    }
                }
            }
            if (parameterList != null && parameterList.Count > 0)
            {
                foreach (var keyValuePair in parameterList)
                {
                    foreach (var id in keyValuePair.Value)
                    {
                        ReadBrickInformation(keyValuePair.Key, id);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Serial numbers start at byte 10 for power bricks, 22 for AFE and BU bricks and 30
        /// otherwise; the version always comes from bytes 50 and 51, so a value of 52 bytes or
        /// fewer yields an empty version.
        /// </summary>
        private void ReadBrickInformation(TopologyBoardType brickType, ushort brickId)
        {
            ushort objectId = brickId;
            int ObjectAddressIndex = 50, SerialNumberIndex = 30;
            switch (brickType)
            {
                case TopologyBoardType.AFE_BRICK:
                    SerialNumberIndex = 22;
                    break;
                case TopologyBoardType.POWER_BRICK:
                    SerialNumberIndex = 10;
                    break;
                case TopologyBoardType.BU_BRICK:
                    SerialNumberIndex = 22;
                    break;
            }

            var propertiesToRead = new object[]{objectId};
            object[] results =
                protocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, propertiesToRead);
            if (results != null && results.Length == 2 && results[0] is bool && results[1] is ReadObjectResult[])
            {
                var readObjectResults = (ReadObjectResult[])results[1];
                if (readObjectResults != null && readObjectResults.Length == 1)
                {
                    var readObjectResult = readObjectResults[0];
                    if (readObjectResult.result == eReadWriteObj.OK)
                    {
                        string serialNumber = GetSerialNumber(readObjectResult, SerialNumberIndex);
                        string version = FormatVersionToString(readObjectResult, ObjectAddressIndex);
                        UpdateBrickInformationToModel(brickType, objectId, serialNumber, version);
                    }
                }
            }
        }

        /// <summary>
        /// Derives a 1-based index from the brick object id: its hex text without the first digit
        /// is parsed as decimal and 1 is added. For example 0x9000 gives "000", index 1, so
        /// "Drive_PB Version 1"; 0xA001 gives "001", index 2. A remainder with hex letters, or an
        /// id below 0x10, leaves the index at 0.
        /// </summary>
        private void UpdateBrickInformationToModel(TopologyBoardType brickType, ushort brickObjectId, string serialNumber, string version)
        {
            string modelVersion = string.Empty, modelSerialNo = string.Empty;
            string brickId = brickObjectId.ToString("X").Substring(1);
            ushort brickIndex = 0;
            if (ushort.TryParse(brickId, out brickIndex))
            {
                brickIndex += 1;
            }
            switch (brickType)
            {
                case TopologyBoardType.POWER_BRICK:
                    modelVersion = ATTR_PB_VERSION + brickIndex;
                    modelSerialNo = ATTR_PB_SERIALNO + brickIndex;
                    break;
                case TopologyBoardType.AFE_BRICK:
                    modelVersion = ATTR_AFE_VERSION + brickIndex;
                    modelSerialNo = ATTR_AFE_SERIALNO + brickIndex;
                    break;
                case TopologyBoardType.BU_BRICK:
                    modelVersion = ATTR_BU_VERSION + brickIndex;
                    modelSerialNo = ATTR_BU_SERIALNO + brickIndex;
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(modelVersion))
            {
                this.UpdateInformationToProject(modelVersion, version);
            }
            if (!string.IsNullOrEmpty(modelSerialNo))
            {
                this.UpdateInformationToProject(modelSerialNo, serialNumber);
            }
        }

        /// <summary>
        /// Parses a count byte followed by three bytes per brick, a type byte and a big-endian
        /// object id. For example 2, 3, 0x90, 0x00, 4, 0xA0, 0x01 gives POWER_BRICK [0x9000] and
        /// AFE_BRICK [0xA001]. Other types are skipped by continue, which still runs the loop step
        /// adding 2, so later entries stay aligned.
        /// </summary>
        private Dictionary<TopologyBoardType, List<ushort>> GetBrickInformationObjectIds(byte[] configInfoResult)
        {
            const int BrickIdIndex = 2;
            int offset = 0;
            ushort brickCount = Convert.ToUInt16(configInfoResult[offset++]);
            var parameterList = new Dictionary<TopologyBoardType, List<ushort>>();
            for (int index = 0; index < brickCount; index++, offset += BrickIdIndex)
            {
                ushort boardType = Convert.ToUInt16(configInfoResult[offset++]);
                switch ((TopologyBoardType)boardType)
                {
                    case TopologyBoardType.POWER_BRICK:
                        if (!parameterList.ContainsKey(TopologyBoardType.POWER_BRICK))
                        {
                            parameterList.Add(TopologyBoardType.POWER_BRICK, new List<ushort>());
                        }
                        break;
                    case TopologyBoardType.AFE_BRICK:
                        if (!parameterList.ContainsKey(TopologyBoardType.AFE_BRICK))
                        {
                            parameterList.Add(TopologyBoardType.AFE_BRICK, new List<ushort>());
                        }
                        break;
                    case TopologyBoardType.BU_BRICK:
                        if (!parameterList.ContainsKey(TopologyBoardType.BU_BRICK))
                        {
                            parameterList.Add(TopologyBoardType.BU_BRICK, new List<ushort>());
                        }
                        break;
                    default:
                        continue;
                }
                var id = ConvertToInt(new[] { configInfoResult[offset], configInfoResult[offset + 1] });
                parameterList[(TopologyBoardType)boardType].Add((ushort)id);
            }
            return parameterList;
        }

        /// <summary>
        /// The single write path for identification attributes: the value is applied through
        /// ChangeFrom with this instance as source, and is dropped without error when no
        /// identification parameter was chosen or the attribute does not exist; ChangeFrom's result
        /// is ignored.
        /// </summary>
        private void UpdateInformationToProject(string attributeName, object value)
        {
            if (this.identificationParamter != null)
            {
                IAttribute parameter = this.identificationParamter.GetAttribute(attributeName);
                if (parameter != null)
                {
                    parameter.ChangeFrom(this, value);
                }
            }
        }

        #endregion
    }
    #endregion
}
