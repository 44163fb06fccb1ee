namespace NeraDtmKernelPresenters.InformationTopologyPanel
{
    using System;
    using CommonDtmShared.PanelBuilder;
    using KernelInterfaces.Techno;
    using UIMessagesLibrary.UISpecificMessages;
    using DD.FM.Architecture;
    using DD.SysDev.Architecture;
    using GUILibraryInterfaces.UIPresenter;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Attributes;
    using CommonDtmShared;
    using System.Linq;
    using System.Collections.Generic;
    using CommonParametersManager;
    using System.Text;

    /// <summary>
    /// Class NeraInformationBusinessPresenter : extends FunctionalBusinessPresenter
    /// This class contains specific business functions to the Information Panel.
    /// </summary>
    public class NeraInformationBusinessPresenter : FunctionalBusinessPresenter
    {
        #region Constants
        private const string LOCATE_HELP_DOCUMENT_PANEL = "HelpDocument";
        private const string SHOW_OPTION_BOARD_HELP = "ShowOptionBoardHelp";
        #endregion Constants

        #region Private Members
        /// <summary>
        /// Reference to ParametersManagerBrick.
        /// </summary>
        private ParametersManagerBrick parameterManagerBrick = null;

        /// <summary>
        /// Property that gets or sets the references to ParametersManagerBrick.
        /// </summary>
        private ParametersManagerBrick parametersManagerBrick
        {
            get
            {
                // The brick is looked up lazily by its domain path and cached.
                // systemDevice_TopologyApplied clears the cache so the next access fetches it
                // again after a topology change. If the element is missing, the lookup runs again
                // on every access.
                if (parameterManagerBrick == null)
                {
                    parameterManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
                }

                return parameterManagerBrick;
            }

            set
            {
                parameterManagerBrick = value;
            }
        }
        /// <summary>
        /// Reference to ParameterManagerPort.
        /// </summary>
        private IParametersManagerPort parametersManager;

        /// <summary>
        /// Drive Family
        /// </summary>
        private IAttribute deviceFamily;

        /// <summary>
        /// Define the interface element referencing the FIRMWARE_VERSION_LIST (GUI_Const_Values)
        /// </summary>
        private const string FIRMWARE_VERSION_LIST = "FIRMWARE_VERSION_LIST";

        /// <summary>
        /// Define the interface element referencing the REFERENCES_LIST (GUI_Const_Values)
        /// </summary>
        private const string REFERENCES_LIST = "REFERENCES_LIST";

        /// <summary>
        /// Define the interface element referencing the Synchronized ATB (GUI_Const_Values)
        /// </summary>
        private const string SynchronizedAttributeParametersManagerPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// Define the path referencing AttributeProvider    
        /// </summary>
        private const string EXTRADATAPM = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        
        /// <summary>
        /// Define the path referencing System Attribute in System Device Module
        /// </summary>
        private const string SYSTEM_DEVICE_PATH = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        /// <summary>
        /// Define the path referencing Attribute in TopolgyProvider
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|";

        /// <summary>
        /// The unique "4 digit" code, refer PAN parameters.
        /// </summary>
        private const string Unique4DigitPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#Unique4Dig";

        /// <summary>
        /// The Device "4 digit" registartion code, refer PAN parameters.
        /// </summary>
        private const string RegisteredUnique4DigitPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#RegisteredUnique4Dig";

        /// <summary>
        /// Define the path referencing current Drive Identification in System Device Module
        /// </summary>
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION = TOPOLOGY_PROVIDER_PATH + "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|";

        // Export some information
        /// <summary>
        /// Device status.
        /// </summary>
        private const string DeviceStatusPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DeviceStatusPanelBuilder";

        /// <summary>
        /// Path which is broadcasting to UI for sending Extra data to MCE on Reference ComboBox change
        /// </summary>
        public const string ExtraDataPath = "SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Synchronized ATB
        /// </summary>
        public IAttribute syncAttribute;

        /// <summary>
        /// Device status ATB.
        /// </summary>
        public IAttribute DeviceStatusAttrib;

        /// <summary>
        /// Unique "4 digit" registartion code, refer PAN parameters.
        /// </summary>
        public IAttribute unique4digitAttribute = null;

        /// <summary>
        /// Device "4 digit" registartion code, refer PAN parameters.
        /// </summary>
        public IAttribute registeredUnique4DigitAttribute = null;

        /// <summary>
        /// name of the device.
        /// </summary>
        private string deviceName = string.Empty;

        /// <summary>
        /// Supply voltage path.
        /// </summary>
        private const string SUPPLY_VOLTAGE_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Supply Voltage";

        /// <summary>
        /// Nominal power path.
        /// </summary>
        private const string NOMINAL_POWER_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Nominal Power";

        /// <summary>
        /// Nominal current path.
        /// </summary>
        private const string NOMINAL_CURRENT_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Nominal Current";

        /// <summary>
        /// Reference path.
        /// </summary>
        private const string REFERENCE_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference";

        /// <summary>
        /// Displayed reference path.
        /// </summary>
        private const string DISPLAYED_REFERENCE_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Displayed Reference";

        /// <summary>
        /// Firmware version path.
        /// </summary>
        private const string FIRMWARE_VERSION_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";

        /// <summary>
        /// Hardware type path.
        /// </summary>
        private const string HWTYPE_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_HardwareType";

        /// <summary>
        /// Product serial number path.
        /// </summary>
        private const string PRODUCT_SERIALNUMBER_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Product serial number";

        /// <summary>
        /// Vendor name path.
        /// </summary>
        private const string VENDORNAME_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VendorName";

        /// <summary>
        /// Fieldbus path.
        /// </summary>
        private const string FIELDBUS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Fieldbus";

        /// <summary>
        /// Fieldbus address path.
        /// </summary>
        private const string FIELDBUS_ADDRESS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_FieldbusAddress";

        /// <summary>
        /// Drive family path.
        /// </summary>
        private const string DRIVE_FAMILY_PATH = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Family";

        /// <summary>
        /// Embedded communication fieldbus path.
        /// </summary>
        private const string EMBEDDED_COMM_FIELDBUS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Embedded Card Fieldbus";

        /// <summary>
        /// Embedded communication fieldbus address path.
        /// </summary>
        private const string EMBEDDED_COMM_FIELDBUS_ADDRESS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Embedded Card Fieldbus Address";

        /// <summary>
        /// Option board 1 fieldbus path.
        /// </summary>
        private const string OB1_FIELDBUS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Fieldbus";

        /// <summary>
        /// Option board 1 fieldbus address path.
        /// </summary>
        private const string OB1_FIELDBUS_ADDRESS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Fieldbus Address";

        /// <summary>
        /// Option board 2 fieldbus path.
        /// </summary>
        private const string OB2_FIELDBUS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 2 Fieldbus";

        /// <summary>
        /// Option board 2 fieldbus address path.
        /// </summary>
        private const string OB2_FIELDBUS_ADDRESS_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 2 Fieldbus Address";

        /// <summary>
        /// Reference to the system device.
        /// </summary>
        protected SystemDeviceBrick systemDevice;

        /// <summary>
        /// Control card reference path.
        /// </summary>
        private const string CTRL_REFERENCE_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.Reference";

        /// <summary>
        /// Control card firmware version path.
        /// </summary>
        private const string CTRL_FIRMWARE_VERSION_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.Version";

        /// <summary>
        /// Control card serial number path.
        /// </summary>
        private const string CTRL_SERIALNUMBER_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 1 Info.SerialNumber";

        /// <summary>
        /// Ethernet card firmware version path.
        /// </summary>
        private const string ETHERNET_CARD_FIRMWARE_VERSION_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 6 Info.Version";

        /// <summary>
        /// Ethernet card serial number path.
        /// </summary>
        private const string ETHERNET_CARD_SERIALNUMBER_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 6 Info.SerialNumber";

        /// <summary>
        /// Power card reference path.
        /// </summary>
        private const string PWR_REFERENCE_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.Reference";

        /// <summary>
        /// Power card firmware version path.
        /// </summary>
        private const string PWR_FIRMWARE_VERSION_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.Version";

        /// <summary>
        /// Power card serial number path.
        /// </summary>
        private const string PWR_SERIALNUMBER_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Internal Card 2 Info.SerialNumber";

        /// <summary>
        /// Option board 1 base path.
        /// </summary>
        private const string ATTR_OB1_BASE = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_";

        /// <summary>
        /// Option board 1 name path.
        /// </summary>
        private const string OB1_NAME_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";

        /// <summary>
        /// Option board 1 reference path.
        /// </summary>
        private const string OB1_REFERENCE_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Reference";

        /// <summary>
        /// Option board 1 firmware version path.
        /// </summary>
        private const string OB1_FIRMWARE_VERSION_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Info.Version";

        /// <summary>
        /// Option board 1 serial number path.
        /// </summary>
        private const string OB1_SERIALNUMBER_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 1 Info.SerialNumber";

        /// <summary>
        /// Option board 1 vendor name path.
        /// </summary>
        private const string OB1_VENDORNAME_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_VendorName";

        /// <summary>
        /// Power board serial number path prefix.
        /// </summary>
        private const string PB_SERIALNUMBER = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_PB SerialNo ";

        /// <summary>
        /// Power board version path prefix.
        /// </summary>
        private const string PB_VERSION = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_PB Version ";

        /// <summary>
        /// Alim front end serial number path prefix.
        /// </summary>
        private const string AFE_SERIALNUMBER = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_AFE SerialNo ";

        /// <summary>
        /// Alim front end version path prefix.
        /// </summary>
        private const string AFE_VERSION = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_AFE Version ";

        /// <summary>
        /// Brake unit serial number path prefix.
        /// </summary>
        private const string BU_SERIALNUMBER = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_BU SerialNo ";

        /// <summary>
        /// Brake unit version path prefix.
        /// </summary>
        private const string BU_VERSION = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_BU Version ";

        /// <summary>
        /// Option board 2 base path.
        /// </summary>
        private const string ATTR_OB2_BASE = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_";

        /// <summary>
        /// Option board 2 name path.
        /// </summary>
        private const string OB2_NAME_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name";

        /// <summary>
        /// Option board 2 reference path.
        /// </summary>
        private const string OB2_REFERENCE_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Reference";

        /// <summary>
        /// Option board 2 firmware version path.
        /// </summary>
        private const string OB2_FIRMWARE_VERSION_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 2 Info.Version";

        /// <summary>
        /// Option board 2 serial number path.
        /// </summary>
        private const string OB2_SERIALNUMBER_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Option Board 2 Info.SerialNumber";

        /// <summary>
        /// Option board 2 vendor name path.
        /// </summary>
        private const string OB2_VENDORNAME_SELECTED_ITEM_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_VendorName";

        /// <summary>
        /// Supported values of the device reference.
        /// </summary>
        private const string PROPERTY_DEVICE_REFERENCES_LIST = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference|PPT#SupportedValues";

        /// <summary>
        /// Supported values of the firmware version.
        /// </summary>
        private const string PROPERTY_FIRMWARE_VERSION_LIST = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version|PPT#SupportedValues";

        /// <summary>
        /// Enabled state of the data visualization button.
        /// </summary>
        private const string enabledStateOfDeviceVisualizeButtonAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DataVisualization|ATB#enabled";

        /// <summary>
        /// Bitmap path of the device logo.
        /// </summary>
        private const string BitmapPath = "MDL#LocalizableDatas|CFG#DeviceView.TabsPanel.TopologyPanel|ATB#topologyTabPage.DeviceLogo.bitmapPath";

        /// <summary>
        /// Hidden state of the data visualization button.
        /// </summary>
        private const string visibleStateOfDeviceVisualizeButtonAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DataVisualization|ATB#hidden";

        /// <summary>
        /// Device status panel builder attribute path.
        /// </summary>
        private const string deviceStatusPanelBuilderAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DeviceStatusPanelBuilder";

        /// <summary>
        /// Topology created attribute path.
        /// </summary>
        private const string _isTopologyCreated = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#TopologyCreated";

        /// <summary>
        /// Device name path.
        /// </summary>
        private const string DEVICE_NAME_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";

        /// <summary>
        /// Device tag path.
        /// </summary>
        private const string DEVICE_TAG_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|MDL#Environment|CFG#ProjectInformation|ATB#DtmTag";

        /// <summary>
        /// Device name ATB.
        /// </summary>
        private IAttribute deviceNameAttribute;

        /// <summary>
        /// DTM version ATB.
        /// </summary>
        private IAttribute dtmVersion;

        /// <summary>
        /// Device status panel builder ATB.
        /// </summary>
        private IAttribute deviceStatusAttribute;
        #endregion Private Members

        #region PAN Paths
        /// <summary>
        /// PAN parameter name prefix.
        /// </summary>
        private string DHCP_DEVICE_NAME_PATH = "PRM#PAN";

        /// <summary>
        /// Value attribute suffix.
        /// </summary>
        private string VALUE_PATH = "|ATB#Value";

        #endregion

        /// <summary>
        /// Result of a modal dialog.
        /// </summary>
        private enum ModalResult : int
        {
            mrCancel = 0,
            mrOk = 1,
            mrNone = 2,
            mrError = 3,
        }

        /// <summary>
        /// Treats the current UI request.
        /// </summary>
        /// <param name="request">Ui requests</param>
        /// <returns> Response to Ui requests</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage ret = null;
            if (request != null)
            {
                GetInfoRqst getInfoRqst;
                if ((getInfoRqst = request as GetInfoRqst) != null)
                {
                    // Each known InfoId is checked separately, and each check requires
                    // systemDevice. An unknown InfoId, or a null systemDevice, leaves the response
                    // null.
                    if (systemDevice != null && "IsPS3FDT".Equals(getInfoRqst.InfoId))
                    {
                        ret = new GetInfoRsp(panelId) { Value = systemDevice.IsPS3FDT() };
                    }

                    if (systemDevice != null && "IsMCEFamily".Equals(getInfoRqst.InfoId))
                    {
                        // IsMCEDrive treats every family except "Standard" as MCE, including a
                        // missing family attribute.
                        ret = new GetInfoRsp(panelId) { Value = IsMCEDrive() };
                    }

                    if (systemDevice != null && "SEPStatus".Equals(getInfoRqst.InfoId))
                    {
                        ret = new GetInfoRsp(panelId) { Value = this.GetSepStatus() };
                    }

                    if (systemDevice != null && "IsAPM".Equals(getInfoRqst.InfoId))
                    {
                        ret = new GetInfoRsp(panelId) { Value = this.IsAPMSupported() };
                    }
                }
            }

            // This is a separate check, not an else branch. A request that is neither GetInfoRqst
            // nor PerformActionRqst ends with a null response.
            if (request != null)
            {
                PerformActionRqst performActionRqst;
                if ((performActionRqst = request as PerformActionRqst) != null)
                {
                    PerformActionRspExt performActionRspExt = new PerformActionRspExt(panelId);
                    switch (performActionRqst.ActionId)
                    {
                        // The help dialog's result goes back in the response. SetDTMVersion and
                        // unknown actions return no response, so ret stays null for them.
                        case "ShowOptionBoardHelp":
                            performActionRspExt.Result = ShowOptionBoardHelp(performActionRqst.Arguments);
                            ret = performActionRspExt;
                            break;

                        case "SetDTMVersion":
                            SetDTMVersion(performActionRqst.Arguments);
                            break;

                        default:
                            break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Get Registration Information.
        /// </summary>
        /// <returns>APM registration information.</returns>
        private RegistrationStatusInfo GetAPMRegistrationInfo()
        {
            RegistrationStatusInfo info = new RegistrationStatusInfo()
            {
                DeviceStatus = DeviceStatusDrive.Default,
                ShowRegistraionStatus = false,
                Unique4DigitCode = string.Empty
            };

            // Registration status is shown only when both the device status and sync attributes
            // were found at initialization. Otherwise the default status and a hidden display are
            // reported.
            if (this.deviceStatusAttribute != null && this.syncAttribute != null)
            {
                info.ShowRegistraionStatus = this.IsAPMSupported();
                if (!string.IsNullOrEmpty(this.deviceStatusAttribute.AsString()))
                {
                    // The stored text must exactly match a DeviceStatusDrive member name.
                    // Enum.Parse throws on any other non-empty value, and that exception reaches
                    // the value-changed handlers that call this method.
                    info.DeviceStatus = (DeviceStatusDrive)Enum.Parse(typeof(DeviceStatusDrive), this.deviceStatusAttribute.AsString());
                }
            }

            // registeredUnique4DigitAttribute is dereferenced without a null check. A null value
            // is only tolerated through AsString returning an empty string.
            if (!string.IsNullOrEmpty(this.registeredUnique4DigitAttribute.AsString()))
            {
                info.Unique4DigitCode = this.registeredUnique4DigitAttribute.AsString();
            }

            return info;
        }

        /// <summary>
        /// Is APM supporterd
        /// </summary>
        /// <returns>True if APM supported</returns>
        private bool IsAPMSupported()
        {
            // Only these three exact family strings count as APM, and the comparison is
            // case-sensitive. They must stay in step with the bitmap choices in
            // InitializePresenter, which assign APM pictures to the same three families.
            return this.deviceFamily != null && (this.deviceFamily.AsString().Equals("APMStandard") || this.deviceFamily.AsString().Equals("APMLowHarmonic") || this.deviceFamily.AsString().Equals("APMLStandard"));
        }

        /// <summary>
        /// Set DTM version.
        /// </summary>
        /// <param name="arguments">dtm version</param>
        private void SetDTMVersion(object arguments)
        {
            // A null argument or a missing DTMVersion attribute makes this a no-op. Any other
            // argument is stored as its ToString() text.
            if (this.dtmVersion != null && arguments != null)
            {
                this.dtmVersion.ChangeFrom(this, arguments.ToString());
            }
        }

        /// <summary>
        /// Method to read Sep status from extra data.
        /// </summary>
        /// <returns>Returns Sep Status.</returns>
        private bool GetSepStatus()
        {
            return kernel != null && new SingleEntryPointInformation(kernel).DisplaySingleEntryPointInformation();
        }

        /// <summary>
        /// Device status value changed.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="attribute">Attribute changed.</param>
        private void DevStatAttributeValueChanged(object sender, IAttribute attribute)
        {
            // Registration status is pushed to the screen only while the sync attribute reads
            // exactly "YES". Changes made while the device is not synchronized are not reported.
            if (this.syncAttribute != null && this.syncAttribute.AsString().Equals("YES"))
            {
                RegistrationStatusInfo info = this.GetAPMRegistrationInfo();
                if (info.ShowRegistraionStatus)
                {
                    this.SendInfoToHMI("SET_REGISTRATION_STATUS", info);
                }
            }
        }

        /// <summary>
        /// Initializes the Presenter.
        /// </summary>
        /// <param name="id">Panel Id</param>
        /// <returns>Return boolean value for Initialize Presenter</returns>
        public override bool InitializePresenter(string id)
        {
            // An empty id is rejected the same way as a null id.
            if (string.IsNullOrEmpty(id))
            {
                throw new System.ArgumentNullException("id", "Panel Id can't be null");
            }

            if (kernel == null)
            {
                throw new System.NullReferenceException("kernel can't be null");
            }

            #region Set system device
            this.panelId = id;

            if (systemDevice == null)
            {
                // The cast yields null if the brick found at this path is not a SystemDeviceBrick.
                // Every later use of systemDevice is guarded against that.
                systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + SYSTEM_DEVICE_PATH) as SystemDeviceBrick;
            }
            
            // This assigns through the property setter, so the cached brick is replaced only when
            // the drive parameter model exists. Otherwise the lazy getter retries the lookup on
            // later access.
            if (kernel.ElementsProvider.ContainsElement(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel"))
            {
                parametersManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
            }
            #endregion Set system device

            string pgmPath = kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
            // GetElement's result is dereferenced directly. The ExtraData parameter model must
            // exist for initialization to succeed.
            parametersManager = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(pgmPath).parameterManagerPort;
            
                #region Drive device name changed: device name attribute.
                if (this.parametersManager != null)
                {
                    this.deviceNameAttribute = this.parametersManager.GetAttribute("MDL#Environment|CFG#ProjectInformation|ATB#DeviceName");
                    this.dtmVersion = this.parametersManager.GetAttribute("MDL#Environment|CFG#ProjectInformation|ATB#DTMVersion");
                    this.deviceStatusAttribute = this.parametersManager.GetAttribute(deviceStatusPanelBuilderAttributePath);
                    if (this.deviceStatusAttribute != null)
                    {
                        // The same handler serves both the device status and the unique code
                        // attributes, so a change to either re-sends registration status.
                        // ReleasePresenter detaches this one, the unique code and the sync
                        // subscriptions.
                        this.deviceStatusAttribute.ValueChanged += this.DevStatAttributeValueChanged;
                    }

                    this.unique4digitAttribute = this.parametersManager.GetAttribute(Unique4DigitPath);
                    if (this.unique4digitAttribute != null)
                    {
                        this.unique4digitAttribute.ValueChanged += this.DevStatAttributeValueChanged;
                    }

                    this.registeredUnique4DigitAttribute = this.parametersManager.GetAttribute(RegisteredUnique4DigitPath);
                    this.syncAttribute = this.parametersManager.GetAttribute(SynchronizedAttributeParametersManagerPath);
                    if (this.syncAttribute != null)
                    {
                        this.syncAttribute.ValueChanged += this.SyncAttribute_ValueChanged;
                    }
                }
                #endregion Drive device name changed: device name attribute.
            // Checking the Continue lock mode and updating the value inside
            if (this.systemDevice != null && this.systemDevice.SubDevices.Count > 0)
            {
                IDtmParametersManagerPort dtmParametersManagerPort = null;
                // Only the first sub-device's parameter manager is used, and the loop exits
                // immediately after taking it.
                foreach (IDeviceBrick device in systemDevice.SubDevices.Values)
                {
                    dtmParametersManagerPort = device.ParametersManager as IDtmParametersManagerPort;
                    break;
                }

                // The continue-lock mode update is skipped when IsPS3FDT() is true for the system
                // device. The spare-part status update below runs either way.
                if (dtmParametersManagerPort != null && !this.systemDevice.IsPS3FDT())
                {
                    dtmParametersManagerPort.UpdateContinueLockModeStatus();
                }

                // Update the service sparepart import enable status.
                if (dtmParametersManagerPort != null)
                {
                    dtmParametersManagerPort.UpdateServiceSparepartManagementStatus();
                }
            }

            if (this.systemDevice != null && this.systemDevice.ParametersManager != null)
            {
                // System topology current reference and displayed reference;
                IAttribute currentDeviceReference = this.systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference");
                IAttribute displayedCurrentDeviceReference = this.systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Displayed Reference");
                // The displayed reference is seeded from the actual reference only while it is
                // still empty. A displayed value that is already set is never overwritten here.
                if (currentDeviceReference != null && displayedCurrentDeviceReference != null && string.IsNullOrEmpty(displayedCurrentDeviceReference.AsString()))
                {
                    displayedCurrentDeviceReference.ChangeFrom(this, currentDeviceReference.AsString());
                }

                this.deviceFamily = this.systemDevice.ParametersManager.GetAttribute(DRIVE_FAMILY_PATH);

                // copying VGP of system topology to other topology
                IAttribute topologySystemCurrentVgpAttribute = this.systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP");
                IAttribute topologySystemNewVgpAttribute = this.systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_VGP");
                IAttribute topologySystemTempVgpAttribute = this.systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_VGP");
                // The temporary topology's VGP is copied only when it is non-empty and either the
                // current or the new VGP is empty. When the copy happens, both targets are
                // overwritten, even the one that already had a value.
                if (topologySystemTempVgpAttribute != null && topologySystemNewVgpAttribute != null && topologySystemCurrentVgpAttribute != null && !string.IsNullOrEmpty(topologySystemTempVgpAttribute.AsString()))
                {
                    if (string.IsNullOrEmpty(topologySystemCurrentVgpAttribute.AsString()) || string.IsNullOrEmpty(topologySystemNewVgpAttribute.AsString()))
                    {
                        topologySystemCurrentVgpAttribute.ChangeFrom(this, topologySystemTempVgpAttribute.AsString(), true);
                        topologySystemNewVgpAttribute.ChangeFrom(this, topologySystemTempVgpAttribute.AsString(), true);
                    }
                }
            }

            // Links are registered after deviceFamily is read above, so the power-unit serial and
            // version links are registered only when IsMCEDrive() is true, as in the unregister branch.
            LinkInformationTopologyInterface(true);

            if (this.parametersManager != null)
            {
                IAttribute isStateEnabled = this.parametersManager.GetAttribute(enabledStateOfDeviceVisualizeButtonAttributePath);
                IAttribute isStateVisible = this.parametersManager.GetAttribute(visibleStateOfDeviceVisualizeButtonAttributePath);
                IAttribute topoCreated = this.parametersManager.GetAttribute(_isTopologyCreated);

                // The button attributes are changed only when all three attributes exist.
                // Otherwise none of them is touched.
                if (isStateEnabled != null && isStateVisible != null && topoCreated != null)
                {
                    // The hidden flag is set to false, which shows the data visualization button.
                    // The enabled attribute is only checked for existence and is not changed.
                    isStateVisible.ChangeFrom(this, false);
                    topoCreated.ChangeFrom(this, true);
                }

                // For updating the unknown bitmap while changing the device reference
                if (this.IsMCEDrive())
                {
                    // This default picture is kept for any family not matched below, including a
                    // missing family attribute.
                    string bitmapPath = "Bitmaps\\ATV6xx\\NERA.gif";
                    IAttribute deviceBitmap = this.parametersManager.GetAttribute(BitmapPath);
                    if (deviceBitmap != null)
                    {
                        // IsMCEDrive returns true when deviceFamily is null, so a drive whose
                        // family attribute is missing reaches this point and keeps the default.
                        string family = this.deviceFamily != null ? this.deviceFamily.AsString() : string.Empty;
                        if (family.Equals("MCECompact"))
                        {
                            bitmapPath = "Bitmaps\\ATV6xx\\ATV660.gif";
                        }
                        else if (family.Equals("MCELHD"))
                        {
                            bitmapPath = "Bitmaps\\ATV6xx\\ATV680.gif";
                        }
                        else if (family.Equals("FSP"))
                        {
                            bitmapPath = "Bitmaps\\ATV6xx\\FSP.gif";
                        }
                        else if (family.Equals("APMStandard"))
                        {
                            bitmapPath = "Bitmaps\\ATV6xx\\stdAPM.png";
                        }
                        else if (family.Equals("APMLowHarmonic"))
                        {
                            bitmapPath = "Bitmaps\\ATV6xx\\apmLh.png";
                        }
                        else if (family.Equals("APMLStandard"))
                        {
                            bitmapPath = "Bitmaps\\ATV6xx\\stdAPM.png";
                        }

                        deviceBitmap.ChangeFrom(this, bitmapPath);
                    }
                }
            }

            if (this.systemDevice != null)
            {
                // The handler is attached on every initialization. ReleasePresenter detaches one
                // instance, so InitializePresenter and ReleasePresenter must be called in pairs to
                // avoid duplicate handlers.
                systemDevice.TopologyApplied += new TopologyApplied(systemDevice_TopologyApplied);
            }

            return true;
        }

        /// <summary>
        /// Atrribute changed routine.
        /// </summary>
        /// <param name="sender">attribute changed sender.</param>
        /// <param name="attribute">Refrence to attribute.</param>
        private void SyncAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // Only the exact strings "YES" and "NO" change what is shown, and any other value is
            // ignored. On "NO" the display is always hidden, without checking whether APM is
            // supported.
            if (attribute != null && attribute.AsString().Equals("YES"))
            {
                RegistrationStatusInfo info = this.GetAPMRegistrationInfo();
                if (info.ShowRegistraionStatus)
                {
                    this.SendInfoToHMI("SET_REGISTRATION_STATUS", info);
                }
            }
            else if (attribute != null && attribute.AsString().Equals("NO"))
            {
                RegistrationStatusInfo info = new RegistrationStatusInfo()
                {
                    ShowRegistraionStatus = false,
                    DeviceStatus = DeviceStatusDrive.Default
                };
                this.SendInfoToHMI("SET_REGISTRATION_STATUS", info);
            }
        }

        /// <summary>
        /// Method to subscribe for the Topology changed.
        /// </summary>
        private void systemDevice_TopologyApplied()
        {
            // This clears the cached drive parameter brick so that PAN writes after a topology
            // change use the current element.
            parametersManagerBrick = null;
        }

        /// <summary>
        /// Releases the Presenter.
        /// </summary>
        /// <returns>Returns boolean value for Release Presenter.</returns>
        public override bool ReleasePresenter()
        {
            // Links are removed first, before the event handlers are detached. The MCE power-unit
            // links are removed only if IsMCEDrive() is true at release time; when it is false,
            // they stay registered.
            this.LinkInformationTopologyInterface(false);
            if (this.systemDevice != null)
            {
                systemDevice.TopologyApplied -= new TopologyApplied(systemDevice_TopologyApplied);
            }

            if (this.unique4digitAttribute != null)
            {
                this.unique4digitAttribute.ValueChanged -= this.DevStatAttributeValueChanged;
            }

            if (this.deviceStatusAttribute != null)
            {
                this.deviceStatusAttribute.ValueChanged -= this.DevStatAttributeValueChanged;
            }

            if (this.syncAttribute != null)
            {
                this.syncAttribute.ValueChanged -= this.SyncAttribute_ValueChanged;
            }

            return true;
        }

        /// <summary>
        /// Link or unlink interface elements : PathPanelProvider ones and HMI ones.
        /// </summary>
        /// <param name="linkState">Links the interface elements.</param>
        private void LinkInformationTopologyInterface(bool linkState)
        {
            if (linkState)
            {
                #region Register Path Panel
                // Device References List (SupportedValues list)
                this.Linker.RegisterLink(REFERENCES_LIST, PROPERTY_DEVICE_REFERENCES_LIST);

                // Firmware Version List (SupportedValues list)
                this.Linker.RegisterLink(FIRMWARE_VERSION_LIST, PROPERTY_FIRMWARE_VERSION_LIST);

                // Supply Voltage
                this.Linker.RegisterLink("SUPPLY_VOLTAGE_PATH", SUPPLY_VOLTAGE_PATH);

                // Nominal Power
                this.Linker.RegisterLink("NOMINAL_POWER_PATH", NOMINAL_POWER_PATH);

                // Nominal Current
                this.Linker.RegisterLink("NOMINAL_CURRENT_PATH", NOMINAL_CURRENT_PATH);

                // Reference
                this.Linker.RegisterLink("REFERENCE_PATH", DISPLAYED_REFERENCE_PATH);

                // Firmware Version
                this.Linker.RegisterLink("FIRMWARE_VERSION_PATH", FIRMWARE_VERSION_PATH);

                // HW Type
                this.Linker.RegisterLink("HWTYPE_PATH", HWTYPE_PATH);

                // Product Serial Number
                this.Linker.RegisterLink("PRODUCT_SERIALNUMBER_PATH", PRODUCT_SERIALNUMBER_PATH);

                // Vendor Name
                this.Linker.RegisterLink("VENDORNAME_PATH", VENDORNAME_PATH);

                // Fieldbus
                this.Linker.RegisterLink("FIELDBUS_PATH", FIELDBUS_PATH);

                // Fieldbus Address
                this.Linker.RegisterLink("FIELDBUS_ADDRESS_PATH", FIELDBUS_ADDRESS_PATH);

                // Embedded Comm Fieldbus
                this.Linker.RegisterLink("EMBEDDED_COMM_FIELDBUS_PATH", EMBEDDED_COMM_FIELDBUS_PATH);

                // Embedded Comm Fieldbus Address
                this.Linker.RegisterLink("EMBEDDED_COMM_FIELDBUS_ADDRESS_PATH", EMBEDDED_COMM_FIELDBUS_ADDRESS_PATH);

                // Option Board 1 Fieldbus
                this.Linker.RegisterLink("OB1_FIELDBUS_PATH", OB1_FIELDBUS_PATH);

                // Option Board 1 Fieldbus Address
                this.Linker.RegisterLink("OB1_FIELDBUS_ADDRESS_PATH", OB1_FIELDBUS_ADDRESS_PATH);

                // Option Board 2 Fieldbus
                this.Linker.RegisterLink("OB2_FIELDBUS_PATH", OB2_FIELDBUS_PATH);

                // Option Board 2 Fieldbus Address
                this.Linker.RegisterLink("OB2_FIELDBUS_ADDRESS_PATH", OB2_FIELDBUS_ADDRESS_PATH);

                // Selected Control Card Firmware Version
                this.Linker.RegisterLink("CTRL_FIRMWARE_VERSION_SELECTED_ITEM_PATH", CTRL_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                // Selected Control Card Serial Number
                this.Linker.RegisterLink("CTRL_SERIALNUMBER_SELECTED_ITEM_PATH", CTRL_SERIALNUMBER_SELECTED_ITEM_PATH);

                // Selected Control Card Reference
                this.Linker.RegisterLink("CTRL_REFERENCE_SELECTED_ITEM_PATH", CTRL_REFERENCE_SELECTED_ITEM_PATH);

                // Selected Ethernet Card FirmwareVersion
                this.Linker.RegisterLink("ETHERNET_CARD_FIRMWARE_VERSION_SELECTED_ITEM_PATH", ETHERNET_CARD_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                // Selected Ethernet Card Serial Number
                this.Linker.RegisterLink("ETHERNET_CARD_SERIALNUMBER_SELECTED_ITEM_PATH", ETHERNET_CARD_SERIALNUMBER_SELECTED_ITEM_PATH);

                // Selected Power Card Firmware Version
                this.Linker.RegisterLink("PWR_FIRMWARE_VERSION_SELECTED_ITEM_PATH", PWR_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                // Selected Power Card Serial Number
                this.Linker.RegisterLink("PWR_SERIALNUMBER_SELECTED_ITEM_PATH", PWR_SERIALNUMBER_SELECTED_ITEM_PATH);

                // Selected Power Card Reference
                this.Linker.RegisterLink("PWR_REFERENCE_SELECTED_ITEM_PATH", PWR_REFERENCE_SELECTED_ITEM_PATH);

                // Selected OB1 Card Name
                this.Linker.RegisterLink("OB1_NAME_SELECTED_ITEM_PATH", OB1_NAME_SELECTED_ITEM_PATH);

                // Selected OB1 Card Reference
                this.Linker.RegisterLink("OB1_REFERENCE_SELECTED_ITEM_PATH", OB1_REFERENCE_SELECTED_ITEM_PATH);

                // Selected OB1 Card Firmware Version
                this.Linker.RegisterLink("OB1_FIRMWARE_VERSION_SELECTED_ITEM_PATH", OB1_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                // Selected OB1 Card Serial Number
                this.Linker.RegisterLink("OB1_SERIALNUMBER_SELECTED_ITEM_PATH", OB1_SERIALNUMBER_SELECTED_ITEM_PATH);

                // Selected OB1 Card Vendor Name
                this.Linker.RegisterLink("OB1_VENDORNAME_SELECTED_ITEM_PATH", OB1_VENDORNAME_SELECTED_ITEM_PATH);

                // Selected OB2 Card Name
                this.Linker.RegisterLink("OB2_NAME_SELECTED_ITEM_PATH", OB2_NAME_SELECTED_ITEM_PATH);

                // Selected OB2 Card Reference
                this.Linker.RegisterLink("OB2_REFERENCE_SELECTED_ITEM_PATH", OB2_REFERENCE_SELECTED_ITEM_PATH);

                // Selected OB2 Card Firmware Version
                this.Linker.RegisterLink("OB2_FIRMWARE_VERSION_SELECTED_ITEM_PATH", OB2_FIRMWARE_VERSION_SELECTED_ITEM_PATH);

                // Selected OB2 Card Serial Number
                this.Linker.RegisterLink("OB2_SERIALNUMBER_SELECTED_ITEM_PATH", OB2_SERIALNUMBER_SELECTED_ITEM_PATH);

                // Selected OB2 Card Vendor Name
                this.Linker.RegisterLink("OB2_VENDORNAME_SELECTED_ITEM_PATH", OB2_VENDORNAME_SELECTED_ITEM_PATH);
                
                // Register Device Name Path
                this.Linker.RegisterLink("DEVICE_NAME_PATH", DEVICE_NAME_PATH);

                // Register Device Tag Path
                this.Linker.RegisterLink("DEVICE_TAG_PATH", DEVICE_TAG_PATH);

                // This loop must mirror the one in the unregister branch, with the same key
                // prefixes and the same ranges: 12 power boards, and 16 front-end and 16 brake
                // units. Otherwise some links stay registered after release.
                if (IsMCEDrive())
                {
                    // Power Board Serial Number
                    for (int index = 1; index <= 12; index++)
                    {
                        // Each link key gets the index appended to both the UI key and the
                        // attribute path. For example, index 3 gives key "PB_SERIALNUMBER_3" and
                        // an attribute ending in "Drive_PB SerialNo 3".
                        this.Linker.RegisterLink("PB_SERIALNUMBER_" + index.ToString(), PB_SERIALNUMBER + index.ToString());
                    }

                    // Alim Front End Serial Number
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.RegisterLink("AFE_SERIALNUMBER_" + index.ToString(), AFE_SERIALNUMBER + index.ToString());
                    }

                    // Brake Unit Serial Number
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.RegisterLink("BU_SERIALNUMBER_" + index.ToString(), BU_SERIALNUMBER + index.ToString());
                    }

                    // Power Board Version
                    for (int index = 1; index <= 12; index++)
                    {
                        this.Linker.RegisterLink("PB_VERSION_" + index.ToString(), PB_VERSION + index.ToString());
                    }

                    // Alim Front End Version
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.RegisterLink("AFE_VERSION_" + index.ToString(), AFE_VERSION + index.ToString());
                    }

                    // Brake Unit Version
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.RegisterLink("BU_VERSION_" + index.ToString(), BU_VERSION + index.ToString());
                    }
                }
                #endregion Register Path Panel
            }
            else
            {
                #region Unregister Path Panel
               // Device References List (SupportedValues list)
                this.Linker.UnRegisterLink(REFERENCES_LIST);

                // Firmware Version List (SupportedValues list)
                this.Linker.UnRegisterLink(FIRMWARE_VERSION_LIST);

                // Supply Voltage
                this.Linker.UnRegisterLink("SUPPLY_VOLTAGE_PATH");

                // Nominal Power
                this.Linker.UnRegisterLink("NOMINAL_POWER_PATH");

                // Nominal Current
                this.Linker.UnRegisterLink("NOMINAL_CURRENT_PATH");

                // Reference
                this.Linker.UnRegisterLink("REFERENCE_PATH");

                // Firmware Version
                this.Linker.UnRegisterLink("FIRMWARE_VERSION_PATH");

                // HW Type
                this.Linker.UnRegisterLink("HWTYPE_PATH");

                // Product Serial Number
                this.Linker.UnRegisterLink("PRODUCT_SERIALNUMBER_PATH");

                // Vendor Name
                this.Linker.UnRegisterLink("VENDORNAME_PATH");

                // Fieldbus
                this.Linker.UnRegisterLink("FIELDBUS_PATH");

                // Fieldbus Address
                this.Linker.UnRegisterLink("FIELDBUS_ADDRESS_PATH");

                // Embedded Comm Fieldbus
                this.Linker.UnRegisterLink("EMBEDDED_COMM_FIELDBUS_PATH");

                // Embedded Comm Fieldbus Address
                this.Linker.UnRegisterLink("EMBEDDED_COMM_FIELDBUS_ADDRESS_PATH");

                // Option Board 1 Fieldbus
                this.Linker.UnRegisterLink("OB1_FIELDBUS_PATH");

                // Option Board 1 Fieldbus Address
                this.Linker.UnRegisterLink("OB1_FIELDBUS_ADDRESS_PATH");

                // Option Board 2 Fieldbus
                this.Linker.UnRegisterLink("OB2_FIELDBUS_PATH");

                // Option Board 2 Fieldbus Address
                this.Linker.UnRegisterLink("OB2_FIELDBUS_ADDRESS_PATH");

                // Selected Control Card Firmware Version
                this.Linker.UnRegisterLink("CTRL_FIRMWARE_VERSION_SELECTED_ITEM_PATH");

                // Selected Control Card Serial Number
                this.Linker.UnRegisterLink("CTRL_SERIALNUMBER_SELECTED_ITEM_PATH");

                // Selected Control Card Reference
                this.Linker.UnRegisterLink("CTRL_REFERENCE_SELECTED_ITEM_PATH");

                // Selected Ethernet Card FirmwareVersion
                this.Linker.UnRegisterLink("ETHERNET_CARD_FIRMWARE_VERSION_SELECTED_ITEM_PATH");

                // Selected Ethernet Card Serial Number
                this.Linker.UnRegisterLink("ETHERNET_CARD_SERIALNUMBER_SELECTED_ITEM_PATH");

                // Selected Power Card Firmware Version
                this.Linker.UnRegisterLink("PWR_FIRMWARE_VERSION_SELECTED_ITEM_PATH");

                // Selected Power Card Serial Number
                this.Linker.UnRegisterLink("PWR_SERIALNUMBER_SELECTED_ITEM_PATH");

                // Selected Power Card Reference
                this.Linker.UnRegisterLink("PWR_REFERENCE_SELECTED_ITEM_PATH");

                // Selected OB1 Card Name
                this.Linker.UnRegisterLink("OB1_NAME_SELECTED_ITEM_PATH");

                // Selected OB1 Card Reference
                this.Linker.UnRegisterLink("OB1_REFERENCE_SELECTED_ITEM_PATH");

                // Selected OB1 Card Firmware Version
                this.Linker.UnRegisterLink("OB1_FIRMWARE_VERSION_SELECTED_ITEM_PATH");

                // Selected OB1 Card Serial Number
                this.Linker.UnRegisterLink("OB1_SERIALNUMBER_SELECTED_ITEM_PATH");

                // Selected OB1 Card Vendor Name
                this.Linker.UnRegisterLink("OB1_VENDORNAME_SELECTED_ITEM_PATH");

                // Selected OB2 Card Name
                this.Linker.UnRegisterLink("OB2_NAME_SELECTED_ITEM_PATH");

                // Selected OB2 Card Reference
                this.Linker.UnRegisterLink("OB2_REFERENCE_SELECTED_ITEM_PATH");

                // Selected OB2 Card Firmware Version
                this.Linker.UnRegisterLink("OB2_FIRMWARE_VERSION_SELECTED_ITEM_PATH");

                // Selected OB2 Card Serial Number
                this.Linker.UnRegisterLink("OB2_SERIALNUMBER_SELECTED_ITEM_PATH");

                // Selected OB2 Card Vendor Name
                this.Linker.UnRegisterLink("OB2_VENDORNAME_SELECTED_ITEM_PATH");

                // Unregister Device Name Path
                this.Linker.UnRegisterLink("DEVICE_NAME_PATH");

                // Unregister Device Tag Path
                this.Linker.UnRegisterLink("DEVICE_TAG_PATH");

                if (IsMCEDrive())
                {
                    // Power Board Serial Number
                    for (int index = 1; index <= 12; index++)
                    {
                        this.Linker.UnRegisterLink("PB_SERIALNUMBER_" + index.ToString());
                    }

                    // Alim Front End Serial Number
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.UnRegisterLink("AFE_SERIALNUMBER_" + index.ToString());
                    }

                    // Brake Unit Serial Number
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.UnRegisterLink("BU_SERIALNUMBER_" + index.ToString());
                    }

                    // Power Board Version
                    for (int index = 1; index <= 12; index++)
                    {
                        this.Linker.UnRegisterLink("PB_VERSION_" + index.ToString());
                    }

                    // Alim Front End Version
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.UnRegisterLink("AFE_VERSION_" + index.ToString());
                    }

                    // Brake Unit Version
                    for (int index = 1; index <= 16; index++)
                    {
                        this.Linker.UnRegisterLink("BU_VERSION_" + index.ToString());
                    }
                }
                #endregion Unregister Path Panel
            }
        }

        /// <summary>
        /// Notification Linked Data Has Changed
        /// </summary>
        /// <param name="objectId">object Id</param>
        /// <param name="newValue">new value</param>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            // objectId may contains an HMI Controller message id or a Path Panel Key
            string objectIdAsString = objectId as string;
            if (objectIdAsString != null)
            {
                switch (objectIdAsString)
                {
                    // The supported-value lists are forwarded under the same id they were
                    // registered with, which is the same thing the default branch does.
                    case REFERENCES_LIST:
                        // Device References List (SupportedValues list)
                        this.SendInfoToHMI(REFERENCES_LIST, newValue);
                        break;

                    case FIRMWARE_VERSION_LIST:
                        // Firmware Version List (SupportedValues list)
                        this.SendInfoToHMI(FIRMWARE_VERSION_LIST, newValue);
                        break;

                    default:
                        // Every other link key is forwarded to the screen unchanged, so the
                        // registered key strings are also the ids the screen listens for.
                        this.SendInfoToHMI(objectIdAsString, newValue);
                        break;
                }
            }

            // A device name change is both forwarded to the screen above and packed into the PAN
            // parameters here. A non-string value becomes null and clears all eight PAN words.
            if (objectIdAsString != null && objectIdAsString.Equals("DEVICE_NAME_PATH"))
            {
                this.deviceName = newValue as string;
                this.UpdatePANParameters(this.deviceName);
            }
        }

        /// <summary>
        /// Send Info To HMI.
        /// </summary>
        private void SendInfoToHMI(string objectId, object newValue)
        {
            EventInfo eventInfo = new EventInfo(panelId)
            {
                // Value of the path
                InfoId = objectId,

                // Value of the link
                Value = newValue
            };

            // The screen is notified with a one-element array holding a single event.
            UiEventMessage[] messages = new EventInfo[] { eventInfo };
            this.NotifyHMIEventOccured(messages);
        }

        /// <summary>
        /// Is MCE Drive.
        /// </summary>
        /// <returns>True if its MCE drive.</returns>
        private bool IsMCEDrive()
        {
            bool isMCE = true;
            // Any value other than exactly "Standard" counts as MCE, and so does a missing family
            // attribute.
            if (this.deviceFamily != null && this.deviceFamily.AsString().Equals("Standard"))
            {
                isMCE = false;
            }

            return isMCE;
        }

        /// <summary>
        /// helper method to update PAN parameter.
        /// </summary>
        /// <param name="neraDeviceName">device name reference</param>
        private void UpdatePANParameters(string neraDeviceName)
        {
            // The name is cut to its first 16 characters because exactly 16 bytes are packed into
            // eight 16-bit PAN values. For example, a 20-character name keeps only characters 0 to
            // 15, and a 10-character name leaves bytes 10 to 15 as zero.
            if (!string.IsNullOrEmpty(neraDeviceName) && neraDeviceName.Length > 16)
            {
                neraDeviceName = neraDeviceName.Substring(0, 16);
            }

            // The buffer starts all zero, so a null, empty or short name pads the unused PAN words
            // with zero bytes. An empty name therefore writes zero to all eight PAN parameters.
            byte[] ascIIBytes = new byte[16];

            if (!string.IsNullOrEmpty(neraDeviceName))
            {
                // Each character becomes one ASCII byte, so the byte count equals the character
                // count, and the 16-character cap above keeps the copy inside the buffer.
                // Characters outside ASCII are encoded as a substitute byte and are not kept.
                ASCIIEncoding.ASCII.GetBytes(neraDeviceName).CopyTo(ascIIBytes, 0);
            }

            ushort[] ascIIArray = new ushort[8];

            int index = 0;
            // Each pass consumes two bytes of the name and produces one PAN word, so eight passes
            // cover all 16 bytes.
            for (int ascII = 0; ascII < 8; ascII++)
            {
                // calculating Uint16 or ushort from ascIIBytes
                byte[] byteArray = new byte[2];
                // The first byte of each pair is stored in the high slot and the second in the low
                // slot before the little-endian conversion below. The first character therefore
                // ends up in the high byte of the word. For example, "AB" gives bytes 0x41 and
                // 0x42, stored as {0x42, 0x41}, and read back as 0x4142.
                for (int byteArrayIndex = 1; byteArrayIndex >= 0; byteArrayIndex--)
                {
                    byteArray[byteArrayIndex] = ascIIBytes[index];
                    index++;
                }

                // BitConverter reads the bytes in the machine's byte order, which is little-endian
                // on the Windows platforms this runs on. The reversed filling above relies on that
                // to put the first character in the high byte.
                ushort panValueInNumber = BitConverter.ToUInt16(byteArray, 0);

                // changing PAN parameter based on device name.
                this.ChangePANValue(panValueInNumber, ascII);
                ascIIArray[ascII] = panValueInNumber;
            }

            // The stored device name is rebuilt from the packed words rather than taken from the
            // input. It therefore reflects what the PAN parameters received: the name truncated to
            // 16 characters with its zero padding removed.
            this.UpdateDeviceNameInEnvironmentModel(this.GetUintToString(ascIIArray));
        }
        /// <summary>
        /// Member to update device name in Environment module
        /// </summary>
        /// <param name="neraDeviceName">Neara Device Name</param>
        private void UpdateDeviceNameInEnvironmentModel(string neraDeviceName)
        {
            // This uses deviceNameAttribute without a null check. It is only assigned in
            // InitializePresenter when the ExtraData parameter manager is found.
            this.deviceNameAttribute.ChangeFrom(this, neraDeviceName, true);
        }

        /// <summary>
        /// PAN Value changed
        /// </summary>
        /// <param name="panId">Value of PAN attributes</param>
        /// <param name="paramIndex">index of the Attribute</param>
        private void ChangePANValue(ushort panId, int paramIndex)
        {
            // The PAN attributes live in the drive device module's parameter model. Writes are
            // skipped when that module is not registered under the current domain, so a device
            // name change then updates only the environment model.
            if (this.parametersManagerBrick != null && this.parametersManagerBrick != null && kernel != null && kernel.ElementsProvider.ContainsElement(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel"))
            {
                // The path is built as the RAM configuration, then the PAN prefix with the word
                // index, then the value suffix. For example, index 3 gives
                // "MDL#DeviceParameters|CFG#RAM|PRM#PAN3|ATB#Value".
                IAttribute panAtb = this.parametersManagerBrick.GetElement("MDL#DeviceParameters|CFG#RAM|" + DHCP_DEVICE_NAME_PATH + paramIndex.ToString() + VALUE_PATH) as IAttribute;
                if (panAtb != null)
                {
                    // The value is passed as its decimal text. For example, 0x4142 is written as
                    // "16706".
                    panAtb.ChangeFromString(this, panId.ToString(), true);
                }
            }
        }
        /// <summary>
        /// Convert Unint to String
        /// </summary>
        /// <param name="nameArray">unint</param>
        /// <returns>String</returns>
        private string GetUintToString(ushort[] nameArray)
        {
            List<byte> tempList = new List<byte>();
            for (int i = 0; i < nameArray.Length; i++)
            {
                // The cast to Int16 only reinterprets the bits and does not change the two bytes.
                // GetBytes returns them low byte first, and the reversal below puts the high byte
                // first, so characters come out in their original order. For example, 0x4142 gives
                // 0x41 then 0x42, which is "AB".
                byte[] unin160NarrayToString = BitConverter.GetBytes((Int16)nameArray[i]);
                Array.Reverse(unin160NarrayToString);
                if (unin160NarrayToString != null)
                {
                    // Zero bytes are dropped, not just trailing ones. This removes the padding
                    // added when the name was shorter than 16 characters.
                    if (unin160NarrayToString[0] != 0)
                    {
                        tempList.Add(unin160NarrayToString[0]);
                    }

                    if (unin160NarrayToString[1] != 0)
                    {
                        tempList.Add(unin160NarrayToString[1]);
                    }
                }
            }

            // The result is at most 16 characters. An all-zero word array gives an empty string.
            return ASCIIEncoding.ASCII.GetString(tempList.ToArray());
        }

        /// <summary>
        /// Executes "show option board help" action
        /// </summary>
        /// <param name="arguments">Arguments</param>
        /// <returns> Result of PerformActionRsp</returns>
        private object[] ShowOptionBoardHelp(object arguments)
        {
            // The kernel is used without a null check. The help dialog result is returned only if
            // its first element is an object array; in every other case the result is null.
            FunctionsManagerBrick functionsManagerBrick = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("NERA#FunctionModule#FunctionModule.DD.UserFunctions");

            if (functionsManagerBrick != null)
            {
                object[] arguResult = functionsManagerBrick.DisplayComplexDialogBox(LOCATE_HELP_DOCUMENT_PANEL, new object[] { arguments });
                if (arguResult != null && arguResult.Length >= 1)
                {
                    return arguResult[0] as object[];
                }
            }

            return null;
        }
    }
}
