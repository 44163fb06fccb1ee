/*
 * Presents the drive topology panel: it moves the front end's drive selection into the topology
 * parameter model and sends stored values and configuration back to the front end.
 * InitializePresenter resolves the environment, topology, function-manager and system-device
 * bricks. It then pushes the supported option board values to the HMI and disables the OK button,
 * whose state then follows the current communication protocol attribute. After that, requests
 * arrive as string info ids through SetInfoIdValue and GetInfoIdValue. The attribute fields are
 * shared state: UpdateValueToModel and GetPreviousSelectionFromModel both overwrite them, and
 * tempFileInformation carries the extracted reference file from LoadReferenceInforamtion to
 * ReleasePresenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture;
using GUIDeviceLibrary.TopologyPanel2;
using KernelInterfaces.Techno;
using NeraDtmKernelPresenters.Helpers.TopologyPanel;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Architecture;
using DD.FM.Architecture;
using CommonDtmShared;
using System.IO;
using DD.SysDev.Architecture;

namespace NeraDtmKernelPresenters.TopologyPanel
{
    /// <summary>
    /// Creates instance of Topology presenter
    /// </summary>
    public class NeraTopologyBusinessPresenter : TopologyBusinessPresenter
    {
        /// <summary>
        /// Topology parameter model path
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        /// <summary>
        /// Function Brick Path
        /// </summary>
        private const string FUNCTION_BRICK_PATH = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        /// <summary>
        /// ExtraData parameter model path
        /// </summary>
        private const string EXTRADATA_PARAMETERMODEL_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// _EXTRA_DATA_PARAMETERS_MANAGER_PROVIDER_PATH
        /// </summary>
        private const string _EXTRA_DATA_PARAMETERS_MANAGER_PROVIDER_PATH = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// _ReferenceFilterConfigurationFilePath
        /// </summary>
        private const string _ReferenceFilterConfigurationFilePath = @"data\TopologyFiles\ReferenceFilterConfiguration";
        /// <summary>
        /// _CLOSE_APPLICATION_ATTR_PATH
        /// </summary>
        private const string _CLOSE_APPLICATION_ATTR_PATH = "MDL#ExtraDataPM|CFG#ActionArea|ATB#CloseApplication";

        /// <summary>
        /// Full path, inside the model held by environmentPM, of the attribute behind the OK button
        /// state; InitializePresenter resolves it once and SetTopologyOkButtonState writes to it.
        /// </summary>
        private const string _topology_btn_Ok_State = "MDL#Environment|CFG#ApplicativeStates|PRM#Topology_OK_Button_State|ATB#value";
        /// <summary>
        /// Suffix appended to kernel.DomainId to find the device-module parameter manager that
        /// UpdateValueInModel writes into.
        /// </summary>
        private const string deviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// Parameter holding the temporary drive identification; both UpdateValueToModel and
        /// GetPreviousSelectionFromModel resolve their per-field attributes beneath it.
        /// </summary>
        private const string PATH_TMP_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification";
        private const string PATH_NEW_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification";

        /// <summary>
        /// Attribute names relative to the drive identification parameter, passed to
        /// IParameter.GetAttribute rather than used as full model paths; the spaces belong to the
        /// names.
        /// </summary>
        private const string REFERENCE_SELECTED_ITEM_PATH_MODEL = "Drive_Reference";
        private const string FIRMWARE_VERSION_SELECTED_ITEM_PATH_MODEL = "Drive_Firmware Version";
        private const string DRIVE_FAMILY_PATH_MODEL = "Drive_Family";
        private const string DRIVE_IP_PATH_MODEL = "Drive_IP";
        private const string DRIVE_COUNTRY_STANDARD = "Drive_Country Standard";
        private const string DRIVE_OCCT_PATH_MODEL = "Drive_OCCT";
        private const string DRIVE_SUPPLY_VOLTAGE_PATH_MODEL = "Drive_Supply Voltage";
        private const string DRIVE_NOMINALPOWER_PATH_MODEL = "Drive_Nominal Power";
        private const string DRIVE_NOMINALCURRENT_PATH_MODEL = "Drive_Nominal Current";
        private const string DRIVE_HARDWARETYPE = "Drive_HardwareType";
        /// <summary>
        /// First element of a dialog result that means the user declined; any other value counts as
        /// acceptance in the two Display*Message methods.
        /// </summary>
        private const string DIALOG_CANCEL = "0";
        
        /// <summary>
        /// Compared case-insensitively with the current communication protocol attribute in
        /// CheckForCurrentCommunicationProtocol.
        /// </summary>
        private const string ETHERNET_IP_ID = "6cd80f51-019d-4e60-aeac-b10144943b4b";
        private const string MODBUS_TCP_ID = "59629a41-285f-11db-a98b-0800200c9a66";
        /// <summary>
        /// Format pattern with the slot number in place of {0}; for example formatting it with
        /// OPTION_BOARD_SLOT1 gives exactly OPTION_BOARD1_SELECTED_ITEM_PATH.
        /// </summary>
        private const string OPTION_BOARD_ITEMS_PATH = "MDL#Topology|CFG#NERAOB{0}_Temp|PRM#NERAOB{0}_Identification|ATB#NERAOB{0}_Name";

        /// <summary>
        /// Full attribute paths resolved directly through topologyPM.GetElement, unlike the
        /// relative names above; the MLFA1 and EFW1 paths lie under the same temporary drive
        /// identification parameter as PATH_TMP_DRIVE_IDENTIFICATION.
        /// </summary>
        private const string OPTION_BOARD1_SELECTED_ITEM_PATH = "MDL#Topology|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";
        private const string OPTION_BOARD2_SELECTED_ITEM_PATH = "MDL#Topology|CFG#NERAOB2_Temp|PRM#NERAOB2_Identification|ATB#NERAOB2_Name";
        private const string MCE_SELECTED_ITEM_PATH = "MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name";
        private const string MLFA1_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_MLFA1";
        private const string EFW1_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_EFW1";
        /// <summary>
        /// Environment model path of the device name attribute, which GetDeviceName and
        /// GetPreviousSelectionFromModel resolve lazily and cache in attributeDeviceName.
        /// </summary>
        private const string DeviceNamePath = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        private const string DTM_TAG_PATH = "MDL#Environment|CFG#ProjectInformation|ATB#DtmTag";
        /// <summary>
        /// Applicative state attribute whose changes drive the OK button state through
        /// CurrentComProtocol_ValueChanged.
        /// </summary>
        private const string CURRENT_COMM_PROTOCOL = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentCommProtocol";
        /// <summary>
        /// Suffix appended to kernel.DomainId to locate the system device brick during
        /// initialization.
        /// </summary>
        private const string SYSTEM_DEVICE_PATH = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";



        /// <summary>
        /// DOWNGRADE_TOPOLOGY_MSG String for setinfo value
        /// </summary>
        private const string DOWNGRADE_TOPOLOGY_MSG = "DOWNGRADE_TOPOLOGY_MSG";
        /// <summary>
        /// UPGRADE_TOPOLOGY_MSG String for setinfo value
        /// </summary>
        private const string UPGRADE_TOPOLOGY_MSG = "UPGRADE_TOPOLOGY_MSG";
        /// <summary>
        /// UPDATE_VALUE_TO_MODEL String for setinfo value
        /// </summary>
        private const string UPDATE_VALUE_TO_MODEL = "updateValueToModel";
        /// <summary>
        /// OPTION_BOARD_SELECTION String for getinfo value
        /// </summary>
        private const string OPTION_BOARD_SELECTION = "OPTION_BOARD_SELECTION";
        /// <summary>
        /// REFERENCE_FILTERING_CONTENT String for setinfo value
        /// </summary>
        private const string REFERENCE_FILTERING_CONTENT = "referenceFilteringContent";
        /// <summary>
        /// CREATE_TOPOLOGY_BTN_MANAGEMENT string for setinfo value
        /// </summary>
        private const string CREATE_TOPOLOGY_BTN_MANAGEMENT = "createTopologyButtonManagement";
        /// <summary>
        /// GET_PREVIOUS_SELECTION String for getinfo value
        /// </summary>
        private const string GET_PREVIOUS_SELECTION = "GET_PREVIOUS_SELECTION";
        /// <summary>
        /// PARTIAL_FACTORY_SETTINGS_MSG
        /// </summary>
        private const string PARTIAL_FACTORY_SETTINGS_MSG = "PARTIAL_FACTORY_SETTINGS_MSG";
        /// <summary>
        /// GET_DTM_TAG
        /// </summary>
        private const string GET_DTM_TAG = "GET_DTM_TAG";
        /// <summary>
        /// GET_DEVICE_NAME
        /// </summary>
        private const string GET_DEVICE_NAME = "GET_DEVICE_NAME";
        /// <summary>
        /// _comboOptionBoard1
        /// </summary>
        private const string COMBO_OPTION_BOARD1 = "comboBoxOptionBoard1";
        /// <summary>
        /// _comboOptionBoard2
        /// </summary>
        private const string COMBO_OPTION_BOARD2 = "comboBoxOptionBoard2";

        /// <summary>
        /// Option board 1 value that GetPreviousSelectionFromModel replaces with ProfinetV1 before
        /// returning it; option board 2 gets no such replacement.
        /// </summary>
        private const string ProfinetOld = "Profinet";

        private const string ProfinetV1 = "Profinet (VW3A3627)";
        /// <summary>
        /// Control parameter status
        /// </summary>
        private const string CONTROL_PARAMETERS_STATUS = "CONTROL_PARAMETERS_STATUS";

       
        /// <summary>
        /// OptionBoard Slot1
        /// </summary>
        private const string OPTION_BOARD_SLOT1 = "1";

        /// <summary>
        /// OptionBoard Slot2
        /// </summary>
        private const string OPTION_BOARD_SLOT2 = "2";

        /// <summary>
        /// Result of ExtractFileToIsoLatedStorage: element 0 is the extracted path handed to the
        /// front end, element 1 is what ReleasePresenter passes to DeleteIsolatedStorageFile. It
        /// starts as two null entries and is set to null after deletion.
        /// </summary>
        private string[] tempFileInformation = new string[2];

        /// <summary>
        /// Fallback IP values used by GetPreviousSelectionFromModel when the IP attribute cannot be
        /// resolved; a stored IP55 family is reported as the Standard family with IP5x.
        /// </summary>
        private const string IP2x = "IP2x";
        private const string IP5x = "IP5x";
        private const string STANDARD_FAMILY = "Standard";
        private const string IP55_FAMILY = "IP55";

        #region Parameter Attributes
        /// <summary>
        /// family attribute
        /// </summary>
        private IAttribute attributeFamily;

        /// <summary>
        /// Ip attribute
        /// </summary>
        private IAttribute attributeIp;

        /// <summary>
        /// CountryStandard
        /// </summary>
        private IAttribute attributeCountryStandard;

        /// <summary>
        /// OCCT
        /// </summary>
        private IAttribute attributeOcct;

        /// <summary>
        /// reference
        /// </summary>
        private IAttribute attributeReference;

        /// <summary>
        /// Version
        /// </summary>
        private IAttribute attributeVersion;

        /// <summary>
        /// supply voltage
        /// </summary>
        private IAttribute attributeSupplyVoltage;

        /// <summary>
        /// Nominal Power
        /// </summary>
        private IAttribute attributeNominalPower;

        /// <summary>
        /// Nominal Current
        /// </summary>
        private IAttribute attributeNominalCurrent;

        /// <summary>
        /// OptionBoard1
        /// </summary>
        private IAttribute attributeOptionBoard1;

        /// <summary>
        /// OptionBoard2
        /// </summary>
        private IAttribute attributeOptionBoard2;

        /// <summary>
        /// MCE
        /// </summary>
        private IAttribute attributeMCE;

        /// <summary>
        /// DeviceName
        /// </summary>
        private IAttribute attributeDeviceName;

        /// <summary>
        /// Hardware Type
        /// </summary>
        private IAttribute attributeHardwareType;

        /// <summary>
        /// ClosApplication attribute
        /// </summary>
        private IAttribute closeApplication;
        /// <summary>
        /// MLFA1
        /// </summary>
        private IAttribute attributeMLFA1;

        /// <summary>
        /// EFW1
        /// </summary>
        private IAttribute attributeEFW1;
       
        #endregion

        /// <summary>
        /// Topology button State
        /// </summary>
        private IAttribute _topologyBtnState;
       
        /// <summary>
        /// Current communication protocol
        /// </summary>
        private IAttribute currentCommProtocolAttribute;

        /// <summary>
        /// _environmentPM
        /// </summary>
        private ParametersManagerBrick environmentPM;

        /// <summary>
        /// _TopologyPM
        /// </summary>
        private ParametersManagerBrick topologyPM;

        /// <summary>
        /// Function Manager
        /// </summary>
        private FunctionsManagerBrick functionManager;
        
        /// <summary>
        /// Resolved in InitializePresenter; UnloadApmModules and UnLoadLoadModule read the
        /// inherited systemDevice instead.
        /// </summary>
        private SystemDeviceBrick systemDeviceBric;
     
        /// <summary>
        /// This method is used to initialize the presenter
        /// </summary>
        /// <param name="topologyPanelId">Panel Id</param>
        /// <returns>Returns bool , true for success and false for failure</returns>
        public override bool InitializePresenter(string topologyPanelId)
        {
            // The base result is ignored; this method's own result depends only on a non-empty
            // panel id and a non-null kernel.
            base.InitializePresenter(topologyPanelId);
            if (!string.IsNullOrEmpty(topologyPanelId))
            {
                // panelId tags every response and HMI event this presenter builds, so it is set
                // before any message is sent below.
                this.panelId = topologyPanelId;
                if (kernel != null)
                {
                    // environmentPM comes from the extra-data parameter model and is the source of
                    // both the OK button state attribute and the current protocol attribute.
                    environmentPM = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);
                    // This second lookup builds its path from the kernel's DomainId; when the
                    // brick is missing the null-conditional leaves the port null and
                    // closeApplication is not assigned.
                    ParametersManager.Architecture.IParametersManagerPort extraDataParameterPort = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(
                                    this.kernel.DomainId + _EXTRA_DATA_PARAMETERS_MANAGER_PROVIDER_PATH)?.parameterManagerPort;
                    if (extraDataParameterPort != null)
                    {
                        closeApplication = extraDataParameterPort.GetAttribute(_CLOSE_APPLICATION_ATTR_PATH);
                    }
                    // topologyPM must be assigned before GetOptionBoardSupportedValues runs,
                    // because that method sends nothing when topologyPM is null.
                    topologyPM = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(TOPOLOGY_PROVIDER_PATH);
                    functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(FUNCTION_BRICK_PATH);
                    // The brick is fetched as a DeviceBrick and down-cast, so the field becomes
                    // null if the element is not a SystemDeviceBrick.
                    systemDeviceBric = kernel.ElementsProvider.GetElement<DeviceBrick>(this.kernel.DomainId + SYSTEM_DEVICE_PATH) as SystemDeviceBrick;

                    // The supported option board values are pushed to the HMI at this point in
                    // initialization.
                    GetOptionBoardSupportedValues();

                    if (environmentPM != null)
                    {
                        _topologyBtnState = environmentPM.GetElement(_topology_btn_Ok_State) as IAttribute;
                        if (_topologyBtnState != null)
                        {
                            // The OK button starts disabled; CREATE_TOPOLOGY_BTN_MANAGEMENT or a
                            // change of the protocol attribute to a non-empty value enables it
                            // later.
                            _topologyBtnState.ChangeFrom(this, false);
                        }

                        currentCommProtocolAttribute = environmentPM.GetElement(CURRENT_COMM_PROTOCOL) as IAttribute;
                        if (currentCommProtocolAttribute != null)
                        {
                            // From here on every change of the protocol attribute re-evaluates the
                            // OK button state.
                            currentCommProtocolAttribute.ValueChanged += CurrentComProtocol_ValueChanged;
                        }
                    }
                    // True is returned as soon as the kernel exists, even if some bricks or
                    // attributes were not found.
                    return true;
                }
            }
            return false;
        }
   
        /// <summary>
        /// This method is used to release the presenter
        /// </summary>
        /// <returns>Returns bool , true for success and false for failure</returns>
        public override bool ReleasePresenter()
        {
            // The base release runs before the extracted reference file is cleaned up.
            base.ReleasePresenter();
            if (kernel != null)
            {
                // Clean isolated storage if it has been done
                if (kernel.FilesManager.DataFolderZipped)
                {
                    // Only when the data folder is zipped can LoadReferenceInforamtion have
                    // extracted a copy; element 1 identifies it for deletion, and nulling the
                    // array makes a later release skip this step.
                    if (tempFileInformation != null && tempFileInformation.Length != 0)
                    {
                        kernel.FilesManager.DeleteIsolatedStorageFile(tempFileInformation[1]);
                        tempFileInformation = null;
                    }
                    // Returns true only when a kernel exists and its data folder is zipped;
                    // otherwise false, although the base release has already run.
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// SetInfoIdValue
        /// </summary>
        /// <param name="infoId">InfoId</param>
        /// <param name="newValue">New Value</param>
        /// <returns>UiResponseMessage</returns>
        protected override UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            // The response starts as a failure; a null or empty id returns it unchanged without
            // calling the base, and only the recognized cases below set Success.
            SetInfoRsp result = new SetInfoRsp(panelId)
            {
                InfoId = infoId,
                Success = false
            };

            if (!string.IsNullOrEmpty(infoId))
            {
                switch (infoId)
                {
                    case UPDATE_VALUE_TO_MODEL:
                        // The as cast yields null for any other value type, in which case
                        // UpdateValueToModel writes nothing but Success is still reported true.
                        SelectedReferenceData selectReferenceData = newValue as SelectedReferenceData;
                        UpdateValueToModel(selectReferenceData);
                        result.Success = true;
                        break;
                    case REFERENCE_FILTERING_CONTENT:
                        this.GetReferenceFilteringConfiguration();
                        result.Success = true;
                        break;
                    case CREATE_TOPOLOGY_BTN_MANAGEMENT:
                        // The direct (bool) cast throws when newValue is null or not a bool; the
                        // same applies to the two dialog cases below.
                        this.SetTopologyOkButtonState((bool)newValue);
                        result.Success = true;
                        break;
                    case PARTIAL_FACTORY_SETTINGS_MSG:
                        // Success is true only if the user accepted the dialog, so the front end
                        // can tell acceptance from refusal.
                        result.Success = DisplayPartialFactorySettingsMessage((bool)newValue);
                        break;
                    case DOWNGRADE_TOPOLOGY_MSG:
                        result.Success = DisplayDownGradeSettingsMessage((bool)newValue);
                        break;
                    case UPGRADE_TOPOLOGY_MSG:
                        // UpGradeSettings shows no dialog and always reports success.
                        result.Success = UpGradeSettings();
                        break;
                    default:
                        // Unknown ids are delegated to the base; if the base returns a message
                        // that is not a SetInfoRsp, the as cast makes the result null.
                        result = base.SetInfoIdValue(infoId, newValue) as SetInfoRsp;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// This method is used to get the info
        /// </summary>
        /// <param name="infoId">Info Id</param>
        /// <returns>Returns UiResponseMessage</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // For a null or empty id this response is returned with its Value left unset.
            GetInfoRsp result = new GetInfoRsp(panelId) { InfoId = infoId };
            if (!string.IsNullOrEmpty(infoId))
            {
                switch (infoId)
                {
                    case GET_PREVIOUS_SELECTION:
                        result.Value = GetPreviousSelectionFromModel();
                        break;
                    case GET_DEVICE_NAME:
                        result.Value = GetDeviceName();
                        break;

                    case CONTROL_PARAMETERS_STATUS:
                        // The value comes straight from the kernel's IsControlInterfacePlus flag.
                        result.Value = this.kernel.IsControlInterfacePlus;
                        break;
                   
                    case OPTION_BOARD_SELECTION:
                        // True only when the current protocol attribute holds ETHERNET_IP_ID.
                        result.Value = CheckForCurrentCommunicationProtocol();
                        break;

                    // This id is matched by its literal string rather than by a constant.
                    case "SEPStatus":
                        result.Value = GetSepStatus();
                        break;

                    default:
                        // Unknown ids return the base response directly, so the local result is
                        // discarded.
                        return base.GetInfoIdValue(infoId);
                }
            }
            return result;
        }
        /// <summary>
        /// UnLoadLoadModule
        /// </summary>
        private void UnLoadLoadModule()
        {
            // Reads the inherited systemDevice; nothing happens unless it is a SystemDeviceBrick.
            // The dialog paths call this after UnloadApmModules.
            SystemDeviceBrick systemDeviceBrick = this.systemDevice as SystemDeviceBrick;
            if (systemDeviceBrick != null)
            {
                systemDeviceBrick.ModeChangingBetweenStandardAndExpert = true;
            }
        }
        /// <summary>
        /// SetTopologyOkButtonState
        /// </summary>
        /// <param name="buttonState">Button state</param>
        private void SetTopologyOkButtonState(bool buttonState)
        {
            // No-op when InitializePresenter did not find the OK button attribute.
            if (_topologyBtnState != null)
            {
                _topologyBtnState.ChangeFrom(this, buttonState);
            }
        }
        /// <summary>
        /// Handler for CurrentComProtocol_ValueChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="attribute">Attribute</param>
        void CurrentComProtocol_ValueChanged(object sender, ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            if (attribute != null)
            {
                // The button follows the protocol value: a change to any non-empty id, such as
                // ETHERNET_IP_ID, enables it, and a change to an empty string disables it.
                this.SetTopologyOkButtonState(attribute.AsString() != string.Empty);
            }
        }

        /// <summary>
        /// GetDeviceName
        /// </summary>
        /// <returns>DeviceName</returns>
        private string GetDeviceName()
        {
            // The empty string is returned when the device name attribute cannot be found.
            string deviceName = string.Empty;
            // The attribute is resolved from environmentPM on first use and then kept in the
            // shared field, which UpdateValueToModel later writes through.
            if (this.attributeDeviceName == null)
            {
                this.attributeDeviceName = this.environmentPM.GetElement(DeviceNamePath) as IAttribute;
            }

            if (this.attributeDeviceName != null)
            {
                deviceName = this.attributeDeviceName.AsString();
            }
            return deviceName;
        }

        /// <summary>
        /// This method updates the value received from topology panel selectionc front-end to Parameter Model
        /// </summary>
        /// <param name="newValue">Return updated Value</param>
        private void UpdateValueToModel(SelectedReferenceData newValue)
        {
            // Nothing is written when the selection or topologyPM is null, or when the temporary
            // drive identification parameter is missing.
            if (newValue != null && topologyPM != null)
            {
                IParameter referenceParameter = topologyPM.GetElement(PATH_TMP_DRIVE_IDENTIFICATION) as IParameter;
                if (referenceParameter != null)
                {
                    // Every call re-resolves these shared fields, replacing whatever
                    // GetPreviousSelectionFromModel cached; attributeDeviceName is not resolved
                    // here, so the device name is written only if an earlier call cached it.
                    this.attributeFamily = referenceParameter.GetAttribute(DRIVE_FAMILY_PATH_MODEL);
                    this.attributeIp = referenceParameter.GetAttribute(DRIVE_IP_PATH_MODEL);
                    this.attributeCountryStandard = referenceParameter.GetAttribute(DRIVE_COUNTRY_STANDARD);
                    this.attributeOcct = referenceParameter.GetAttribute(DRIVE_OCCT_PATH_MODEL);
                    this.attributeReference = referenceParameter.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_MODEL);
                    this.attributeVersion = referenceParameter.GetAttribute(FIRMWARE_VERSION_SELECTED_ITEM_PATH_MODEL);
                    this.attributeSupplyVoltage = referenceParameter.GetAttribute(DRIVE_SUPPLY_VOLTAGE_PATH_MODEL);
                    this.attributeNominalPower = referenceParameter.GetAttribute(DRIVE_NOMINALPOWER_PATH_MODEL);
                    this.attributeNominalCurrent = referenceParameter.GetAttribute(DRIVE_NOMINALCURRENT_PATH_MODEL);
                    this.attributeOptionBoard1 = topologyPM.GetElement(OPTION_BOARD1_SELECTED_ITEM_PATH) as IAttribute;
                    this.attributeOptionBoard2 = topologyPM.GetElement(OPTION_BOARD2_SELECTED_ITEM_PATH) as IAttribute;
                    this.attributeMCE = topologyPM.GetElement(MCE_SELECTED_ITEM_PATH) as IAttribute;
                    attributeMLFA1 = topologyPM.GetElement(MLFA1_SELECTED_ITEM_PATH) as IAttribute;            
                    attributeEFW1 = topologyPM.GetElement(EFW1_SELECTED_ITEM_PATH) as IAttribute;
                    this.attributeHardwareType = referenceParameter.GetAttribute(DRIVE_HARDWARETYPE);
                    // Stays empty for any family not listed in the switch, which leaves the stored
                    // OCCT untouched.
                    string occtValue = string.Empty;
                    if (this.attributeFamily != null && !string.IsNullOrEmpty(newValue.Family))
                    {
                        // The third argument true is passed on every ChangeFrom in this method;
                        // the family is written before it is mapped below.
                        this.attributeFamily.ChangeFrom(this, newValue.Family, true);
                        // Each family sets an OCCT code and, for some, an MCE name: "MCECompact"
                        // gives OCCT "1" and MCE "MCE Compact Drive", while "Standard" and
                        // "IP21LHD" give OCCT "0" and leave the MCE attribute as it was.
                        switch (newValue.Family)
                        {
                            case "Standard":
                                occtValue = "0"; //Air
                                break;
                            case "IP21LHD":
                                occtValue = "0"; //Air
                                break;
                            case "MCECompact":
                                occtValue = "1"; //Liquid
                                if (this.attributeMCE != null)
                                {
                                    attributeMCE.ChangeFrom(this, "MCE Compact Drive", true);
                                }
                                break;
                            case "MCELHD":
                                occtValue = "1"; //Liquid
                                if (this.attributeMCE != null)
                                {
                                    attributeMCE.ChangeFrom(this, "MCE Low harmonic drive", true);
                                }
                                break;
                            case "FSP":
                                occtValue = "2";
                                if (this.attributeMCE != null)
                                {
                                    attributeMCE.ChangeFrom(this, "Floor Standing Drive", true);
                                }
                                break;
                            case "APMStandard":
                                occtValue = "0"; //Air
                                if (this.attributeMCE != null)
                                {
                                    attributeMCE.ChangeFrom(this, "APM Standard Module", true);
                                }
                                break;
                            case "APMLowHarmonic":
                                occtValue = "0"; //Air
                                if (this.attributeMCE != null)
                                {
                                    attributeMCE.ChangeFrom(this, "APM Low Harmonic", true);
                                }
                                break;
                            case "APMLStandard":
                                occtValue = "1"; //Liquid
                                if (this.attributeMCE != null)
                                {
                                    attributeMCE.ChangeFrom(this, "APM Liquid", true);
                                }
                                break;
                        }
                        // OCCT is only written when a non-empty family was recognized in the
                        // switch above.
                        if (this.attributeOcct != null && !string.IsNullOrEmpty(occtValue))
                        {
                            this.attributeOcct.ChangeFrom(this, occtValue, true);
                        }
                    }

                    // From here each field is written only when its attribute was resolved and the
                    // incoming value is non-empty, so an empty field in the selection keeps the
                    // stored value.
                    if (this.attributeIp != null && !string.IsNullOrEmpty(newValue.IP))
                    {
                        this.attributeIp.ChangeFrom(this, newValue.IP, true);
                    }
                    if (this.attributeCountryStandard != null && !string.IsNullOrEmpty(newValue.CountryStnadard))
                    {
                        this.attributeCountryStandard.ChangeFrom(this, newValue.CountryStnadard, true);
                    }
                    if (this.attributeReference != null && !string.IsNullOrEmpty(newValue.Reference))
                    {
                        this.attributeReference.ChangeFrom(this, newValue.Reference, true);
                    }
                    if (this.attributeVersion != null && !string.IsNullOrEmpty(newValue.Version))
                    {
                        this.attributeVersion.ChangeFrom(this, newValue.Version, true);
                    }
                    if (this.attributeSupplyVoltage != null && !string.IsNullOrEmpty(newValue.Voltage))
                    {
                        this.attributeSupplyVoltage.ChangeFrom(this, newValue.Voltage, true);
                    }
                    if (this.attributeNominalPower != null && !string.IsNullOrEmpty(newValue.Power))
                    {
                        this.attributeNominalPower.ChangeFrom(this, newValue.Power, true);
                    }
                    if (this.attributeNominalCurrent != null && !string.IsNullOrEmpty(newValue.Current))
                    {
                        this.attributeNominalCurrent.ChangeFrom(this, newValue.Current, true);
                    }
                    // Device name, MLFA1 and EFW1 skip the emptiness check, so an empty or null
                    // value from the front end overwrites the stored one.
                    if (this.attributeDeviceName != null)
                    {
                        this.attributeDeviceName.ChangeFrom(this, newValue.DeviceName, true);                        
                    }
                    if (this.attributeHardwareType != null && !string.IsNullOrEmpty(newValue.HardwareType))
                    {
                        this.attributeHardwareType.ChangeFrom(this, newValue.HardwareType, true); 
                    }
                    if (this.attributeOptionBoard1 != null && !string.IsNullOrEmpty(newValue.OptionBoard1))
                    {
                        this.attributeOptionBoard1.ChangeFrom(this, newValue.OptionBoard1, true);
                    }
                    if (this.attributeOptionBoard2 != null && !string.IsNullOrEmpty(newValue.OptionBoard2))
                    {
                        this.attributeOptionBoard2.ChangeFrom(this, newValue.OptionBoard2, true);
                    }
                    if (attributeMLFA1 != null)
                    {
                        attributeMLFA1.ChangeFrom(this, newValue.MLFA1, true);
                    }
                    if (attributeEFW1 != null)
                    {
                        attributeEFW1.ChangeFrom(this, newValue.EFW1, true);
                    }
                }
            }
        }

        /// <summary>
        /// This method stored value to model
        /// </summary>
        /// <param name="paramId">paramId</param>
        /// <param name="value">value</param>
        private void UpdateValueInModel(string paramId, ushort value)
        {
            // Writes a ushort into the RAM value attribute of one device parameter; nothing
            // happens if the device-module element is absent, the id is empty or the attribute
            // does not exist.
            if (this.kernel?.ElementsProvider?.ContainsElement(this.kernel.DomainId + deviceModuleElementId) == true)
            {
                var paramElement = this.kernel?.ElementsProvider?.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(this.kernel.DomainId + deviceModuleElementId);
                if (!string.IsNullOrEmpty(paramId))
                {
                    // For example, a paramId of "ABC" yields
                    // MDL#DeviceParameters|CFG#RAM|PRM#ABC|ATB#Value.
                    var modelPath = $"MDL#DeviceParameters|CFG#RAM|PRM#{paramId}|ATB#Value";
                    var paramAttribute = paramElement?.parameterManagerPort?.GetAttribute(modelPath);
                    if (paramAttribute != null)
                    {
                        paramAttribute.ChangeFrom(this, value, true);
                    }
                }
            }
        }

        /// <summary>
        /// This method retrieves earlier selection from the model and sends it to the front end
        /// </summary>
        /// <returns>Reference selection</returns>
        private SelectedReferenceData GetPreviousSelectionFromModel()
        {
            // A fresh object is always returned; if topologyPM or the identification parameter is
            // missing, it is filled from the attribute fields cached by earlier calls.
            SelectedReferenceData selectedReferenceData = new SelectedReferenceData();
            if (topologyPM != null)
            {
                IParameter referenceParameter = topologyPM.GetElement(PATH_TMP_DRIVE_IDENTIFICATION) as IParameter;
                if (referenceParameter != null)
                {
                    // Resolves the same fields as UpdateValueToModel except OCCT, MLFA1 and EFW1,
                    // which this method neither reads nor returns.
                    this.attributeFamily = referenceParameter.GetAttribute(DRIVE_FAMILY_PATH_MODEL);
                    this.attributeIp = referenceParameter.GetAttribute(DRIVE_IP_PATH_MODEL);
                    this.attributeCountryStandard = referenceParameter.GetAttribute(DRIVE_COUNTRY_STANDARD);
                    this.attributeReference = referenceParameter.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_MODEL);
                    this.attributeVersion = referenceParameter.GetAttribute(FIRMWARE_VERSION_SELECTED_ITEM_PATH_MODEL);
                    this.attributeSupplyVoltage = referenceParameter.GetAttribute(DRIVE_SUPPLY_VOLTAGE_PATH_MODEL);
                    this.attributeNominalPower = referenceParameter.GetAttribute(DRIVE_NOMINALPOWER_PATH_MODEL);
                    this.attributeNominalCurrent = referenceParameter.GetAttribute(DRIVE_NOMINALCURRENT_PATH_MODEL);
                    this.attributeOptionBoard1 = topologyPM.GetElement(OPTION_BOARD1_SELECTED_ITEM_PATH) as IAttribute;
                    this.attributeOptionBoard2 = topologyPM.GetElement(OPTION_BOARD2_SELECTED_ITEM_PATH) as IAttribute;
                    this.attributeMCE = topologyPM.GetElement(MCE_SELECTED_ITEM_PATH) as IAttribute;
                    // The device name attribute is looked up only once and then reused from the
                    // shared field.
                    if (attributeDeviceName == null)
                    {
                        attributeDeviceName = environmentPM.GetElement(DeviceNamePath) as IAttribute;
                    }
                    this.attributeHardwareType = referenceParameter.GetAttribute(DRIVE_HARDWARETYPE);
                }
            }
            // Family is read first because the IP fallback below depends on it.
            if (this.attributeFamily != null)
            {
                selectedReferenceData.Family = this.attributeFamily.AsString();
            }

            // When the IP attribute is missing, a Standard family reports IP2x and an IP55 family
            // is rewritten to Standard with IP5x; any other family leaves IP unset.
            if (this.attributeIp != null)
            {
                selectedReferenceData.IP = this.attributeIp.AsString();
            }
            else if (selectedReferenceData.Family == STANDARD_FAMILY)
            {
                selectedReferenceData.IP = IP2x;
            }
            else if (selectedReferenceData.Family == IP55_FAMILY)
            {
                selectedReferenceData.Family = STANDARD_FAMILY;
                selectedReferenceData.IP = IP5x;
            }
            
            if (this.attributeCountryStandard != null)
            {
                selectedReferenceData.CountryStnadard = this.attributeCountryStandard.AsString();                
            }
            else
            {
                // Country standard is always sent as a string, empty when its attribute is
                // missing.
                selectedReferenceData.CountryStnadard = string.Empty;
            }
            if (this.attributeReference != null)
            {
                selectedReferenceData.Reference = this.attributeReference.AsString();
            }
            if (this.attributeVersion != null)
            {
                selectedReferenceData.Version = this.attributeVersion.AsString();
            }
            if (this.attributeSupplyVoltage != null)
            {
                selectedReferenceData.Voltage = this.attributeSupplyVoltage.AsString();
            }
            if (this.attributeNominalPower != null)
            {
                selectedReferenceData.Power = this.attributeNominalPower.AsString();
            }
            if (this.attributeNominalCurrent != null)
            {
                selectedReferenceData.Current = this.attributeNominalCurrent.AsString();
            }
            if (this.attributeDeviceName != null)
            {
                selectedReferenceData.DeviceName = this.attributeDeviceName.AsString();
            }
            if (this.attributeHardwareType != null)
            {
                selectedReferenceData.HardwareType = this.attributeHardwareType.AsString();
            }
            if (this.attributeOptionBoard1 != null)
            {
                // For example, a stored "Profinet" is returned as "Profinet (VW3A3627)"; every
                // other value passes through unchanged.
                selectedReferenceData.OptionBoard1 = this.attributeOptionBoard1.AsString() == ProfinetOld ? ProfinetV1 : this.attributeOptionBoard1.AsString();
            }
            if (this.attributeOptionBoard2 != null)
            {
                selectedReferenceData.OptionBoard2 = this.attributeOptionBoard2.AsString();
            }

            return selectedReferenceData;
        }

        /// <summary>
        /// This method used to show up the modify message and enables the OK disabled button
        /// once the topology derating message is displayed to the user.
        /// </summary>
        /// <param name="firmwareModified">firmwareModified</param>
        /// <returns> return true or false for further reference </returns>
        private bool DisplayPartialFactorySettingsMessage(bool firmwareModified)
        {
            bool returnValue = false;
            if (functionManager != null)
            {
                // A null result or a first element equal to DIALOG_CANCEL counts as refusal, so
                // the method returns false and changes nothing.
                object[] result = functionManager.DisplayComplexDialogBoxNoBorder("ModifyTopologySafetyDialogBox", new object[] { false, DD.FM.MsgStyle.YesNo });
                if (result != null)
                {
                    if (result[0].ToString() != DIALOG_CANCEL)
                    {
                        // Only a firmware change triggers unloading: the APM loaded flags are
                        // reset first, then the mode-change flag is set.
                        if (firmwareModified)
                        {
                            this.UnloadApmModules();
                            this.UnLoadLoadModule();
                        }
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// DisplayDownGradeSettingsMessage
        /// </summary>
        /// <param name="firmwareModified">firmwareModified</param>
        /// <returns>Returns true or false for further reference</returns>
        private bool DisplayDownGradeSettingsMessage(bool firmwareModified)
        {
            bool returnValue = false;
            if (functionManager != null)
            {
                // Same flow as DisplayPartialFactorySettingsMessage; the extra "DownGrade"
                // argument is the only difference in the dialog request.
                object[] result = functionManager.DisplayComplexDialogBoxNoBorder("ModifyTopologySafetyDialogBox", new object[] { false, DD.FM.MsgStyle.YesNo, "DownGrade" });
                if (result != null)
                {
                    if (result[0].ToString() != DIALOG_CANCEL)
                    {
                        if (firmwareModified)
                        {
                            this.UnloadApmModules();
                            this.UnLoadLoadModule();
                        }
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// UpGradeSettings
        /// </summary>
        private bool UpGradeSettings()
        {
            // Always returns true; the unload steps run only when the function manager was
            // resolved, even though no dialog is shown here.
            bool result = true;
            if (this.functionManager != null)
            {
                this.UnloadApmModules();
                this.UnLoadLoadModule();
            }
            return result;
        }
        /// <summary>
        /// UnloadApmModules
        /// </summary>
        private void UnloadApmModules()
        {
            // Sets four APM/AFE "loaded" attributes under the temporary drive configuration to
            // "NO"; the null-conditionals skip any attribute that does not exist.
            SystemDeviceBrick systemDeviceBrick = (this.systemDevice as SystemDeviceBrick);
            if (systemDeviceBrick != null)
            {
                (systemDeviceBrick as DeviceBrick)?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#APMSEModule_Temp|PRM#APMSEModule_Identification|ATB#APMSEModule_APMSEModuleLoaded")?.ChangeFrom(this, "NO", true);
                (systemDeviceBrick as DeviceBrick)?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#APMSE_LH_Module_Temp|PRM#APMSE_LH_Module_Identification|ATB#APMSE_LH_Module_APMSE_LH_ModuleLoaded")?.ChangeFrom(this, "NO", true);
                (systemDeviceBrick as DeviceBrick)?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#AfeModule_Temp|PRM#AfeModule_Identification|ATB#AfeModule_AfeModuleLoaded")?.ChangeFrom(this, "NO", true);
                (systemDeviceBrick as DeviceBrick).ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#APMLSEModule_Temp|PRM#APMLSEModule_Identification|ATB#APMLSEModule_APMLSEModuleLoaded")?.ChangeFrom(this, "NO", true);
            }
        }

        /// <summary>
        /// Check for Current CommunicationProtocol
        /// </summary>
        /// <returns>True when the current protocol is EtherNet/IP</returns>
        private bool CheckForCurrentCommunicationProtocol()
        {
            bool result = false;
            // False when the attribute is missing; the comparison ignores case under the invariant
            // culture.
            if (currentCommProtocolAttribute != null && currentCommProtocolAttribute.AsString().Equals(ETHERNET_IP_ID, StringComparison.InvariantCultureIgnoreCase))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Load ReferenceInformtion Xml as strin gand send to front end
        /// </summary>
        private void GetReferenceFilteringConfiguration()
        {
            // The file path, not the file content, is sent back under the same info id the front
            // end used for the request; it is empty when loading failed.
            string filteringDevices = LoadReferenceInforamtion();
            this.SendInfoToHMI(REFERENCE_FILTERING_CONTENT, filteringDevices);
        }



        /// <summary>
        /// Getting the OptionBoard ComboBox Supported values
        /// </summary>
        private void GetOptionBoardSupportedValues()
        {
            if (topologyPM != null)
            {
                // Each slot is handled on its own: its values are sent only if the attribute is
                // extended and its SupportedValues property holds a List<string>.
                var optionBoard1ExtendedAttribute = topologyPM.GetElement(string.Format(OPTION_BOARD_ITEMS_PATH, OPTION_BOARD_SLOT1)) as IExtendedAttribute;
                if (optionBoard1ExtendedAttribute != null)
                {
                    List<string> list1 = optionBoard1ExtendedAttribute.GetProperty("SupportedValues").AsObject() as List<string>;
                    if (list1 != null)
                    {
                        this.SendInfoToHMI(COMBO_OPTION_BOARD1, list1);
                    }
                }
                // Slot 2 repeats the slot 1 steps with its own combo box id, so a failure on one
                // slot does not prevent the other from being sent.
                var optionBoard2ExtendedAttribute = topologyPM.GetElement(string.Format(OPTION_BOARD_ITEMS_PATH, OPTION_BOARD_SLOT2)) as IExtendedAttribute;
                if (optionBoard2ExtendedAttribute != null)
                {
                    List<string> list2 = optionBoard2ExtendedAttribute.GetProperty("SupportedValues").AsObject() as List<string>;
                    if (list2 != null)
                    {
                        this.SendInfoToHMI(COMBO_OPTION_BOARD2, list2);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the info from dtm to hmi
        /// </summary>
        /// <param name="infoId">Info Id</param>
        /// <param name="newValue">Value to send</param>
        private void SendInfoToHMI(string infoId, object newValue)
        {
            // Each call sends one EventInfo tagged with this panel's id.
            EventInfo evInf = new EventInfo(this.panelId) { InfoId = infoId, Value = newValue };
            this.NotifyHMIEventOccured(new[] { evInf });
        }
        /// <summary>
        /// Loads the reference information from the xml file
        /// </summary>
        /// <returns>Path of the reference information file</returns>
        private string LoadReferenceInforamtion()
        {
            string referenceInformationFile = string.Empty;
            // Any exception is swallowed and the last assigned path is returned: empty if the path
            // lookup threw, the unextracted absolute path if extraction threw.
            try
            {
                if (kernel != null)
                {
                    referenceInformationFile = kernel.GetFullAbsoluteDataPath(null, _ReferenceFilterConfigurationFilePath);
                    // For a zipped data folder the file is extracted to isolated storage, and the
                    // extraction info is kept so ReleasePresenter can delete the copy.
                    if (kernel.FilesManager.DataFolderZipped)
                    {
                        tempFileInformation = kernel.FilesManager.ExtractFileToIsoLatedStorage(referenceInformationFile);
                        referenceInformationFile = tempFileInformation[0];
                    }
                }
            }
            catch (System.Exception)
            {                
            }
            return referenceInformationFile;
        }

        /// <summary>
        /// Get SEP status
        /// </summary>
        /// <returns>SEP status</returns>
        private bool GetSepStatus()
        {
            // False without a kernel; short-circuiting avoids building SingleEntryPointInformation
            // in that case.
            return kernel != null && new SingleEntryPointInformation(kernel).DisplaySingleEntryPointInformation();
        }

    }
}
