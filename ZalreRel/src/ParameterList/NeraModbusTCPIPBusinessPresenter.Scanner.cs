/*
 * Connects a drive's Modbus TCP I/O scanning settings to two flat grid panels, one for input slots
 * and one for output slots. At initialization it looks up the parameter-manager bricks. It builds
 * an address-to-details cache and the lists of RAM parameters that can be selected, then
 * subscribes to the Value attribute of every scanning-slot parameter and to the I/O profile
 * attribute. A profile change reads each slot's address from the attribute named after the profile
 * into row dictionaries keyed by slot parameter id, writes it back into the slot's Value, and
 * pushes the rows to the grids. User edits through Enter key, drag-drop or the Modify, Add and
 * Suppress context menus change those dictionaries, write the addresses back to the slot
 * parameters and switch the profile to Custom. The updateProfile, isLoadProfile and
 * isInsertProgress flags are shared state that stops the value handlers and the profile handler
 * from reloading or refreshing while the presenter itself is writing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using CommonParameterTemplates;
using DD.FM.Architecture;
using GUIDeviceLibrary.SketchView;
using GUIManager.Architecture;
using GUIManager.Common;
using GUILibraryInterfaces.DialogBox;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;
using NeraParametersManager;
using ZalreRel.Properties;
using NeraSketchViewCommon;
using ParametersManager.Architecture;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using CommonDtmShared;

namespace ZalreRel.ParameterList
{
    /// <summary>
    /// Business presenter for the scanner sketch view. kernel, panelId, NotifyHMIEventOccured and
    /// the base GetInfoIdValue come from SketchViewBaseBusinessPresenter, so this class only works
    /// after the base has its kernel.
    /// </summary>
    public class NeraModbusTCPIPBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        #region fields

        #region Local Variables

        #endregion

        #region Constants

        /// <summary>
        /// Attribute names on each scanning-slot parameter that hold the address that profile
        /// assigns to the slot. ConstructTableData reads parameter.GetAttribute(profile) with one
        /// of these keys, and the Custom key also receives copies of the current layout before any
        /// user edit.
        /// </summary>
        private const string DefaultProfile = "DefaultProfile";
        private const string UnityProfile = "UnityProfile";
        private const string CustomProfile = "CustomProfile";
        private const string EAESettingsProfile = "EAESettings";


        /// <summary>
        /// Panel ids passed to GUIManagerBrick.GetPanelData and compared against the Panel strings
        /// carried by key, drag-drop and context-menu events. Any panel string other than the
        /// output one is handled as the input side in several handlers.
        /// </summary>
        private const string OutPutPanel = "ScannerOutPutGridPanelBase";
        private const string InPutGridPanel = "ScannerInPutGridPanelBase";

        /// <summary>
        /// The first two groups hold the parameters offered for selection in the dialogs. The two
        /// Current groups are kept in step with what the grids show before the newer selection
        /// dialog opens.
        /// </summary>
        private const string IOScanInputParameterGroup = "IOScanParametersGroup";
        private const string IOScanOutputParameterGroup = "IOScanOutputParametersGroup";
        private const string CurrentIOScanOutputParametersGroup = "CurrentIOScanOutputParametersGroup";
        private const string CurrentIOScanParametersGroup = "CurrentIOScanParametersGroup";
        /// <summary>
        /// The output slot loader reads the group named by OutPutScanningParametersGroup and the
        /// input slot loader reads the one named by InPutScanningParametersGroup. The strings are
        /// used exactly as they stand.
        /// </summary>
        private const string OutPutScanningParametersGroup = "InPutEmbbededScanningParameters";
        private const string InPutScanningParametersGroup = "OutPutEmbbededScanningParameters";

        /// <summary>
        /// These ids are used when the function manager reports the newer dialogs as available.
        /// Otherwise the code falls back to ParameterSelectionDialogId with a positional argument
        /// array.
        /// </summary>
        private const string NewParameterSelectionDialogId = "IOScanParamSelectionDialog";
        private const string NewParameterSelectionModifyDialogId = "IOScanParamSelectionModifyDialog";

        private const string ParameterSelectionDialogId = "PSParameterSelectionDialogExtendedId";


        /// <summary>
        /// Path strings resolved through parameterManagerPort.GetAttribute. The two size attributes
        /// receive the byte totals computed in the slot value handlers.
        /// </summary>
        private const string InputSizeValueAttributePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#IoScanParameter|ATB#InputSize";
        private const string OutputSizeValueAttributePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#IoScanParameter|ATB#OutputSize";
        private const string Value = "Value";
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string ExtraDataPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Option board name attributes on the topology brick; both are watched to decide whether
        /// an EtherNet/IP - ModbusTCP board is fitted.
        /// </summary>
        private const string OB1Path = "MDL#Topology|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";
        private const string OB2Path = "MDL#Topology|CFG#NERAOB2_Temp|PRM#NERAOB2_Identification|ATB#NERAOB2_Name";
        private const string ModbusTCPIOProfilePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#ModbusTCPIOProfile|ATB#Value";

        private const string ExtraDataTopolgyPath = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        /// <summary>
        /// Attribute on a slot parameter that the value handlers set to show whether the slot
        /// differs from its stored or factory state.
        /// </summary>
        private const string MODIFIED_PS_ATTR = "ModifiedPS";
        #endregion

        #region Private Variables

        /// <summary>
        /// Option board name attributes. They are subscribed only when both resolve, so a lone
        /// board name never raises optionBoardName_ValueChanged.
        /// </summary>
        private IAttribute ob1Name;
        private IAttribute ob2Name;
        /// <summary>
        /// Drive's I/O profile selection. It is subscribed in RegisterForProfileChangeAttribute,
        /// unsubscribed in ReleasePresenter, and written by SelectedProfile requests and by user
        /// edits that switch to Custom.
        /// </summary>
        protected IAttribute modbusTCPIOProfileAttribute;
        /// <summary>
        /// Translator-format key (for example CustomProfile) of the last profile passed to
        /// LoadProfile. It stays null until the first load, and drag-drop and context-menu edits do
        /// nothing while it is null.
        /// </summary>
        private string profileAttribute;
        protected ParametersManagerBrick _devicePm;
        private ParametersManagerBrick envPm;
        private ParametersManagerBrick topologyPm;
        private Dictionary<string, List<string>> ramParameterDict;
        /// <summary>
        /// Returned as the value of the GetParameterList info request.
        /// </summary>
        private IList<RAMParameters> _parameterList;
        private NeraParametersManagerBrick _neraParametersManagerBrick;

        /// <summary>
        /// Byte totals of the filled rows, recomputed after each drag-drop or menu edit and by
        /// GetInputSize and GetOutputSize. HandleMenuAction compares them with chnnelSize before it
        /// accepts a Modify or Insert.
        /// </summary>
        private int inputSize;
        private int outputSize;
        /// <summary>
        /// Maximum number of bytes one direction may map, used in the size checks and in the dialog
        /// selection limits. Each parameter counts 2 or 4 bytes.
        /// </summary>
        private const int chnnelSize = 64;
        /// <summary>
        /// Cleared while a slot value handler runs and while the presenter itself writes Custom
        /// into the profile attribute. While it is clear, the profile handler only raises its HMI
        /// event and does not reload the grids over the edit in progress.
        /// </summary>
        private bool updateProfile = true;

        private readonly object _syncObj = new object();
        private bool isDirectMode;
        private bool isLoadProfile;
        private IModel deviceModel;
        private IConfiguration ramConfiguration;
        private bool _shouldLoadProfile = true;
        private string _selectedProtocol;

        private IAttribute _ethernetProfileAttribute;
        private IAttribute _modbusTcpioProfileAttribute;
        private IAttribute _driveProtocolAttribute;
        private IAttribute _inputSizeValueAttribute;
        private IAttribute _outputSizeValueAttribute;
        private GUIManagerBrick _guiManager;
        private readonly object lockObj = new object();
        /// <summary>
        /// Row dictionaries keyed by slot parameter id, in slot order. A null value marks an empty
        /// slot, whose address is 0. Grids receive these dictionaries whole, and the insert and
        /// delete helpers rely on the key order staying fixed.
        /// </summary>
        private Dictionary<string, RowData> _outPutTableRowData;
        private Dictionary<string, RowData> _inPutTableRowData;
        /// <summary>
        /// Scanning-slot parameters whose Value attribute carries the Modbus address of the mapped
        /// RAM parameter.
        /// </summary>
        private List<IParameter> _outPutScanningParameters;
        private List<IParameter> _inPutScanningParameters;
        private ParametersManagerBrick _devicePmBrick;
        private FunctionsManagerBrick _functionManager;
        /// <summary>
        /// Totals computed inside the value handlers. GetInputSize and GetOutputSize use them
        /// instead of the size attributes when the Ethernet profile is "100" or "EAEC", because the
        /// attribute then holds channelSize rather than the real total.
        /// </summary>
        private int _inputSize;
        private int _outputSize;
        private bool _isDirectMode;
        private bool _isLoadProfile;
        /// <summary>
        /// Set by HandleInsertContextMenu around a multi-item insert. The channel parameters are
        /// then written only for the last item, and the value handlers skip the grid refresh until
        /// UpdateIOGrid runs once at the end.
        /// </summary>
        private bool isLastItemInsert;
        private bool isInsertProgress;

        /// <summary>
        /// Cache from Modbus address string to [parameter id, long label, data length]. It is
        /// filled from the input group first and then the output group, and the first parameter
        /// seen for an address keeps it.
        /// </summary>
        private Dictionary<String, List<String>> _mbAddressRamParameterDict;
        /// <summary>
        /// Dialog entries in "code § label" form. The DataLength2 variants hold only 2-byte
        /// parameters and are offered when just 2 bytes remain free.
        /// </summary>
        private IList<String> _inputRamParameterNameList;
        private IList<String> _inputRamParameterNameListWithDataLength2;
        private IList<String> _outputRamParameterNameList;
        private IList<String> _outputRamParameterNameListWithDataLength2;

        /// <summary>
        /// Selectable parameters per direction, sorted by Code. GetSelectedParameters searches them
        /// first.
        /// </summary>
        private IList<RAMParameters> _inputParameterList;
        private IList<RAMParameters> _outputParameterList;
        /// <summary>
        /// Written into the size attributes instead of the computed total when the Ethernet profile
        /// is "100" or "EAEC".
        /// </summary>
        private const int channelSize = 64;

        #endregion

        #region Constant Variables

        /// <summary>
        /// Supported and current selection groups from the device model, resolved by
        /// InitiliazeCurrentGroup. They stay null if deviceModel could not be read.
        /// </summary>
        private IGroup currentIOScan;
        private IGroup currentIOScanOutput;
        private IGroup supportedIOScan;
        private IGroup supportedIOScanOutput;

        /// <summary>
        /// Attribute switched to true before and back to false after the presenter writes a slot's
        /// Value, bracketing programmatic changes.
        /// </summary>
        private const string EDITING_ATTRIBUTE = "editing";
        /// <summary>
        /// True when either option board name starts with the EtherNet/IP - ModbusTCP prefix.
        /// GetVisibility answers with its negation.
        /// </summary>
        bool optionBoardPresent;

        #endregion

        #endregion

        #region Inherited methods

        /// <summary>
        /// Initialize parameter list presenter
        /// </summary>
        /// <param name="paramPanelId"></param>
        /// <returns></returns>
        public override bool InitializePresenter(string paramPanelId)
        {
            var result = true;
            panelId = paramPanelId;
            // The device brick is usable only as a NeraParametersManagerBrick. The extra-data and
            // topology bricks are looked up independently, and a missing topology brick just
            // leaves the option board watch off.
            var brick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            _neraParametersManagerBrick = brick as NeraParametersManagerBrick;
            envPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + ExtraDataPath);

            topologyPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + ExtraDataTopolgyPath);
			if(topologyPm != null)
			{
				ob1Name = topologyPm.parameterManagerPort.GetAttribute(OB1Path);
				ob2Name = topologyPm.parameterManagerPort.GetAttribute(OB2Path);
                if (ob1Name != null && ob2Name != null)
                {
                    ob1Name.ValueChanged += new IAttributeValueChangedHandler(optionBoardName_ValueChanged);
                    ob2Name.ValueChanged += new IAttributeValueChangedHandler(optionBoardName_ValueChanged);
                }
			}

            // The device model, RAM configuration and size attributes are read only when the Nera
            // brick is found. Otherwise the method reports failure but still continues with the
            // rest of the set-up.
            if (_neraParametersManagerBrick != null)
            {
                _devicePmBrick = _neraParametersManagerBrick;
                _devicePm = brick;
                deviceModel = _devicePm.GetModel("DeviceParameters");
                ramConfiguration = deviceModel.GetConfiguration("RAM");
                _inputSizeValueAttribute = _neraParametersManagerBrick.parameterManagerPort.GetAttribute(InputSizeValueAttributePath);
                _outputSizeValueAttribute = _neraParametersManagerBrick.parameterManagerPort.GetAttribute(OutputSizeValueAttributePath);
            }
            else
                result = false;

            _functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#FunctionModule#FunctionModule.DD.UserFunctions");
            _guiManager = kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];

            // Direct-wired mode changes how the value handlers set ModifiedPS, comparing with the
            // factory value instead of the Modified flag, and how channel parameters are written.
            isDirectMode = kernel.DtmMode == DtmMode.DirectWired;
            // LoadIoParametersFromModel needs _devicePmBrick from above. InitializeChannelSlots
            // subscribes the slot handlers before the row dictionaries exist. Those dictionaries
            // start empty, so the handlers ignore slot changes until a profile load fills them.
            LoadIoParametersFromModel();

            InitializeChannelSlots();

            _outPutTableRowData = new Dictionary<string, RowData>();
            _inPutTableRowData = new Dictionary<string, RowData>();
            // InitiliazeCurrentGroup needs deviceModel, which is set only in the Nera branch
            // above.
            InitiliazeCurrentGroup();
            RegisterForProfileChangeAttribute();

            // The non-short-circuit & makes the base initialization run even when this presenter's
            // own set-up failed.
            return result & base.InitializePresenter(paramPanelId);
        }

        private void optionBoardName_ValueChanged(object sender, IAttribute attribute)
        {
			// Either board being a ModbusTCP board is enough. A null name or a name without the
			// prefix counts as absent, and the result is re-evaluated from both names on every
			// change.
			if ((ob1Name != null && ob1Name.AsString() != null && ob1Name.AsString().StartsWith("EtherNet/IP - ModbusTCP")) ||
			    (ob2Name != null && ob2Name.AsString() != null && ob2Name.AsString().StartsWith("EtherNet/IP - ModbusTCP")))
			{
                optionBoardPresent = true;
			}
			else
			{
                optionBoardPresent = false;
			}

            // Tells the HMI the new presence flag on each change, even when it did not change.
            EventInfo eventInfo = new EventInfo(panelId) { InfoId = "OptionBoardPresent", Value = optionBoardPresent };
            NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        #region Scanner Methods

        /// <summary>
        /// Needs _neraParametersManagerBrick. Without it or without the attribute, profile changes
        /// are never observed and the grids load only through an UpdateGridData action.
        /// </summary>
        private void RegisterForProfileChangeAttribute()
        {
            if (_neraParametersManagerBrick != null)
                modbusTCPIOProfileAttribute = _neraParametersManagerBrick.parameterManagerPort.GetAttribute(ModbusTCPIOProfilePath);

            if (modbusTCPIOProfileAttribute != null)
                modbusTCPIOProfileAttribute.ValueChanged += modbusTCPIOProfileAttribute_ValueChanged;

        }

        private void modbusTCPIOProfileAttribute_ValueChanged(object sender, IAttribute attribute)
        {         
            if (attribute != null && attribute.AsString() != null)
            {
                // Change the profile name to match the translator format
                string strProfileName = attribute.AsString();
                if (strProfileName.Equals("Default"))
                    strProfileName = DefaultProfile;
                else if (strProfileName.Equals("Custom"))
                    strProfileName = CustomProfile;
                else if (strProfileName.Equals("Unity Library"))
                    strProfileName = UnityProfile;

                if (_devicePm != null)
                {
                    IModel deviceModel = _devicePm.GetModel("DeviceParameters");
                    if (deviceModel != null)
                    {
                        IGroup outPutScanningParametersGroup = deviceModel.GetGroup(OutPutScanningParametersGroup);
                        IGroup inPutScanningParametersGroup = deviceModel.GetGroup(InPutScanningParametersGroup);
                    }
                }
            }

            // The raw attribute string, such as "Default" or "ATV6XXDFB", is what
            // UpdateGridDataForProfileChange expects. The reload is skipped while updateProfile is
            // false, but the ProfileChange event is raised either way.
            if (attribute != null && attribute.AsString()!=null)
            {
                if (updateProfile == true)
                    UpdateGridDataForProfileChange(attribute.AsString());
                EventInfo eventInfo = new EventInfo(panelId) { InfoId = "ProfileChange", Value = attribute.AsString() };
                NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
            }
        }

        private void UpdateProfileParameters(string profileName, IGroup inputScanningParametersGroup)
        {

            if (inputScanningParametersGroup != null)
            {
                IList<IParameter> ioScanningParams = inputScanningParametersGroup.GetParameters();
                foreach (IParameter parameter in ioScanningParams)
                {
                    IExtendedAttribute extAttr = parameter.GetAttribute(profileName);
                    if (extAttr != null && extAttr.AsString() != null)
                    {
                        IExtendedAttribute valueAttr = parameter.GetAttribute(Value);
                        IExtendedAttribute profileAttribute = parameter.GetAttribute(modbusTCPIOProfileAttribute.AsString());
                        if (profileAttribute != null)
                            profileAttribute.ChangeFrom(this, extAttr.AsString());
                        if (valueAttr != null && valueAttr.AsString() != null)
                        {
                            IAttribute editingAttribute = parameter.GetAttribute(EDITING_ATTRIBUTE);
                            if (editingAttribute != null)
                            {
                                editingAttribute.ChangeFrom(this, true);
                                valueAttr.ChangeFrom(this, extAttr.AsString());
                                editingAttribute.ChangeFrom(this, false);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region HMI Interface

        /// <summary>
        /// Dispatches on the request's runtime type. Several GetInfo ids and SelectedProfile return
        /// at once, while other requests fall through and may return a response set earlier or
        /// null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage result = null;

            PerformActionRqst notificaiton = request as PerformActionRqst;
            if (request != null && notificaiton != null)
            {
                // Any PerformActionRqst goes to GetNotificationInfo, which answers null for an
                // unknown action.
                result = GetNotificationInfo(notificaiton);
            }

            GetInfoRqst infoRequest = request as GetInfoRqst;
            if (request != null && infoRequest != null)
            {
                // IsPS3FDT is answered by the base class implementation, not by this class's
                // GetInfoIdValue.
                if (infoRequest.InfoId != null && infoRequest.InfoId == "IsPS3FDT")
                {
                    result = base.GetInfoIdValue(infoRequest.InfoId);
                }
                if (("GetProfile".Equals(infoRequest.InfoId)) && (modbusTCPIOProfileAttribute != null))
                    return new GetInfoRsp(panelId) { Value = modbusTCPIOProfileAttribute.AsString() };

                if (("GetVisibility".Equals(infoRequest.InfoId)))
                    return new GetInfoRsp(panelId) { Value = !optionBoardPresent };

                if (("SEPStatus".Equals(infoRequest.InfoId)))
                    return new GetInfoRsp(panelId) { Value = GetSinglEntryPointStatus() };

            }

            SetInfoRqst setRequest = request as SetInfoRqst;
            if (setRequest != null)
            {
                // Only the attribute is written here. Grid reloading is left to the ValueChanged
                // handler registered on this attribute.
                if ("SelectedProfile".Equals(setRequest.InfoId) && (modbusTCPIOProfileAttribute != null))
                {
                    modbusTCPIOProfileAttribute.ChangeFromString(this, setRequest.Value.ToString(), true);
                    return new SetInfoRsp(panelId) { Success = true };
                }
            }

            // Null when the request matched no branch above.
            return result;
        }



        /// <summary>
        /// The profile handler and the per-parameter Value handlers are removed here.
        /// </summary>
        public override bool ReleasePresenter()
        {
            if (modbusTCPIOProfileAttribute != null)
                modbusTCPIOProfileAttribute.ValueChanged -= modbusTCPIOProfileAttribute_ValueChanged;
            if (_inPutScanningParameters != null)
                foreach (var parameter in _inPutScanningParameters)
                    if (parameter.GetAttribute(Value) != null)
                        parameter.GetAttribute(Value).ValueChanged -= valAtt_ValueChangedInPutScanningParameters;
            if (_outPutScanningParameters != null)
                foreach (var parameter in _outPutScanningParameters)
                    if (parameter.GetAttribute(Value) != null)
                        parameter.GetAttribute(Value).ValueChanged -= valAtt_ValueChangedOutPutScanningParameters;
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Only "GetParameterList" fills the response value. Any other non-empty id gets a response
        /// whose Value is left unset, and a null or empty id gets null.
        /// </summary>
        public UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
                return null;

            var getInfoRsp = new GetInfoRsp(panelId) { InfoId = infoId };
            if (infoId == "GetParameterList")
            {
                getInfoRsp.Value = GetParameterList();
            }
            return getInfoRsp;
        }

        /// <summary>
        /// Each known ActionId gets a PerformActionRspExt whose Result comes from the matching
        /// handler. An unknown or null action returns null.
        /// </summary>
        public virtual UiResponseMessage GetNotificationInfo(PerformActionRqst request)
        {
            if (request != null && request.ActionId != null)
            {
                PerformActionRspExt rsp = new PerformActionRspExt(panelId) { ActionId = request.ActionId };
                switch (request.ActionId)
                {
                    case "UpdateGridData":
                        // Reloads the grids for the profile currently stored in the attribute, and
                        // returns that raw profile name as the result.
                        if (modbusTCPIOProfileAttribute != null)
                            rsp.Result = UpdateGridDataForProfileChange(modbusTCPIOProfileAttribute.AsString());
                        return rsp;

                    case "EnterKeyPressed":
                        KeyEventInfo keyEventInfo = request.Arguments as KeyEventInfo;
                        if (keyEventInfo != null)
                        {
                            rsp.Result = EnterKeyPressedHandler(keyEventInfo);
                        }
                        return rsp;

                    case "DragDroped":
                        // Arguments that are not a DragDropInfo arrive as null, and
                        // DragDropHandler then changes nothing but still reports true.
                        rsp.Result = DragDropHandler(request.Arguments as DragDropInfo);
                        return rsp;


                    case "ShowParameterSelection":
                        // Expects object[] { panel id, menu item, row cells }. Any other shape
                        // makes the result false.
                        rsp.Result = ProcessContextMenuSelection(request.Arguments as object[]);
                        return rsp;

                }
            }
            return null;
        }

        /// <summary>
        /// Maps the profile attribute's display value to the attribute key used on slot parameters.
        /// For example, "ATV6XXDFB" loads UnityProfile and "EAEC" loads EAESettingsProfile. Any
        /// other string loads nothing and is simply returned.
        /// </summary>
        private object UpdateGridDataForProfileChange(string profile)
        {
            switch (profile)
            {
                case "Default":
                    LoadProfile(DefaultProfile);
                    break;
                case "ATV6XXDFB":
                    LoadProfile(UnityProfile);
                    break;
                case "Custom":
                    LoadProfile(CustomProfile);
                    break;
                 case "EAEC":
                    LoadProfile(EAESettingsProfile);
                    break;
            }

            return profile;
        }

        /// <summary>
        /// Compares the displayed factory value string with the given displayed value. It is false
        /// when the attribute is missing or the value is null or empty, so an empty slot never
        /// counts as changed.
        /// </summary>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            bool result = false;
            if (attribute != null && !string.IsNullOrEmpty(value))
                result = attribute.AsDisplayedValue() != value;
            return result;
        }
        #endregion

        #endregion


        #region IO Scanning
        /// <summary>
        /// Rebuilds the output slot list from the model group and subscribes each slot's Value
        /// attribute to the output handler. Every call adds another subscription, so it is expected
        /// to run once, from InitializeChannelSlots.
        /// </summary>
        private void LoadIOScanningOutputParameter()
        {
            if (_devicePm != null)
            {
                var deviceModel = _devicePm.GetModel("DeviceParameters");
                IGroup outPutScanningParametersGroup = deviceModel.GetGroup(OutPutScanningParametersGroup);

                if (outPutScanningParametersGroup != null)
                {
                    // Create a list of parameters for IO Scanning.
                    _outPutScanningParameters = new List<IParameter>();

                    IList<IParameter> ioScanningParameters = outPutScanningParametersGroup.GetParameters();
                    if (ioScanningParameters != null)
                    {
                        foreach (var parameter in ioScanningParameters)
                        {
                            // Add new parameter to the list
                            _outPutScanningParameters.Add(parameter);

                            // Add value changed event to value attribute
                            var attribute = parameter.GetAttribute(Value);
                            if (attribute != null)
                            {
                                attribute.ValueChanged += valAtt_ValueChangedOutPutScanningParameters;
                            }
                        }
                    }

                }
            }
        }
        #endregion


        #region Load Scanner Parameters

        /// <summary>
        /// Rebuilds the changed slot's row from its new address, recomputes the output byte total
        /// and size attribute, refreshes the grid unless a load or insert is running, and updates
        /// ModifiedPS. The lock serializes it with the input handler.
        /// </summary>
        private void valAtt_ValueChangedOutPutScanningParameters(object sender, IAttribute attribute)
        {
            lock (lockObj)
            {


                var parameter = attribute.Parent as IParameter;
                // Slots absent from the dictionary, for example before the first profile load, are
                // ignored.
                if (parameter != null && _outPutTableRowData.ContainsKey(parameter.Id))
                {
                    RowData row = new RowData() { Id = parameter.Id };
                    // Address "0" marks an empty slot, so the row becomes null and adds nothing to
                    // the total.
                    if (attribute.AsString() != "0")
                    {
                        List<string> param = null;
                        row.Address = attribute.AsString();
                        // Cached addresses give id, label and length in that order. An address
                        // missing from the cache is resolved by scanning the RAM configuration,
                        // which leaves the row's details unset when nothing matches.
                        if ((_mbAddressRamParameterDict != null) && _mbAddressRamParameterDict.TryGetValue(attribute.AsString(), out param))
                        {
                            if (param != null && param.Count > 0)
                            {
                                row.Code = param[0];
                                row.LongLabel = param[1];
                                row.Length = param[2];
                            }
                        }
                        else
                        {
                            GetParamFromMbaddress(ref row);
                        }
                        _outPutTableRowData[parameter.Id] = row;
                    }
                    else
                        _outPutTableRowData[parameter.Id] = null;

                    // Keeps the profile handler from reloading grids while this handler is still
                    // running.
                    updateProfile = false;
                    _outputSize = 0;

                    // Compute the Ethernet Profile Size
                    foreach (var item in _outPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            _outputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (_ethernetProfileAttribute != null)
                    {
                        // For Ethernet profile "100" or "EAEC" the size attribute gets the fixed
                        // 64 instead of the sum. GetOutputSize then reads _outputSize for the real
                        // figure.
                        if ("100".Equals(_ethernetProfileAttribute.AsString()) || "EAEC".Equals(_ethernetProfileAttribute.AsString()))
                        {
                            _outputSizeValueAttribute.ChangeFrom(this, channelSize);
                        }
                        else
                            _outputSizeValueAttribute.ChangeFrom(this, _outputSize);
                    }
                    else
                        _outputSizeValueAttribute.ChangeFrom(this, _outputSize);



                    // Skipped during LoadProfile and during multi-insert, because those paths send
                    // the whole dictionary to the grid once they finish.
                    if (!isLoadProfile && !isInsertProgress)
                    {
                        PanelData panelData = _guiManager.GetPanelData(OutPutPanel);
                        if (panelData != null)
                        {
                            var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                            if (presenter != null)
                                presenter.UpdateGridOnProfileChange(_outPutTableRowData);

                        }
                    }       
                   updateProfile = true;

                    // Outside direct mode, ModifiedPS copies the attribute's Modified flag and the
                    // handler returns. In direct mode it is true only when the displayed value
                    // differs from FactoryValue.
                    var modifiedPsAttr = parameter.GetAttribute(MODIFIED_PS_ATTR);
                    IAttribute factoryValueAttribute = null;
                    bool hasFactoryChange = false;

                    if (parameter != null)
                    {
                        factoryValueAttribute = parameter.GetAttribute("FactoryValue");
                        if (factoryValueAttribute != null && isDirectMode)
                        {
                            hasFactoryChange = IsDifferentFromFactoryValue(factoryValueAttribute, attribute.AsDisplayedValue());
                        }
                        if (modifiedPsAttr != null)
                        {
                            if (!isDirectMode)
                            {
                                modifiedPsAttr.ChangeFrom(this, attribute.Modified, true);
                                return;
                            }
                            else
                                modifiedPsAttr.ChangeFrom(this, hasFactoryChange, true);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Finds the first RAM parameter whose persisted mbAddress string equals the given text.
        /// Only text that parses as a UInt16 is searched, so "70000" returns false with an empty
        /// list. The match is textual, so "0100" does not match a stored "100".
        /// </summary>
        public bool GetParamFromMbaddress(string mbAddress, out List<string> paramDetails)
        {
            bool result = false;
            paramDetails = new List<string>();
            UInt16 mbAdress;
            if (UInt16.TryParse(mbAddress, out mbAdress))
            {
                foreach (IParameter parameter in ramConfiguration.GetParameters())
                {
                    IExtendedAttribute extAttrib = parameter.GetAttribute("mbAddress");
                    if (extAttrib != null && extAttrib.PersistedValueAsString() == mbAddress)
                    {
                        result = true;
                        // The list is built as id, then label if a LongLabel attribute exists,
                        // then length. Without a label it has only two entries.
                        paramDetails.Add(parameter.Id);
                        IExtendedAttribute longLabelAttrib = parameter.GetAttribute("LongLabel");
                        if (longLabelAttrib != null)
                        {
                            string LongLabel = longLabelAttrib.AsString();
                            paramDetails.Add(LongLabel);
                        }
                        IExtendedAttribute valueAttrib = parameter.GetAttribute("Value");
                        // The length defaults to 2 bytes; 16-bit types keep 2 and 32-bit types
                        // give 4.
                        string paramLength = "2";
                        if (valueAttrib != null)
                        {
                            if (valueAttrib.DataType is Int16Type || valueAttrib.DataType is UInt16Type)
                                paramLength = "2";
                            else if (valueAttrib.DataType is Int32Type || valueAttrib.DataType is UInt32Type)
                                paramLength = "4";
                        }
                        paramDetails.Add(paramLength);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills Code, LongLabel and Length of the given row from the first RAM parameter with the
        /// same address string. When the address does not parse or nothing matches, those fields
        /// stay as they were.
        /// </summary>
        private void GetParamFromMbaddress(ref RowData data)
        {
            UInt16 mbAdress;
            if (UInt16.TryParse(data.Address, out mbAdress))
            {
                foreach (IParameter parameter in ramConfiguration.GetParameters())
                {
                    IExtendedAttribute extAttrib = parameter.GetAttribute("mbAddress");
                    if (extAttrib != null && extAttrib.PersistedValueAsString() == data.Address)
                    {
                        IExtendedAttribute longLabelAttrib = parameter.GetAttribute("LongLabel");
                        if (longLabelAttrib != null)
                        {
                            string LongLabel = longLabelAttrib.AsString();
                            data.LongLabel = LongLabel;
                        }
                        data.Code = parameter.Id;
                        IExtendedAttribute valueAttrib = parameter.GetAttribute("Value");
                        string paramLength = "2";
                        if (valueAttrib != null)
                        {
                            if (valueAttrib.DataType is Int16Type || valueAttrib.DataType is UInt16Type)
                                paramLength = "2";
                            else if (valueAttrib.DataType is Int32Type || valueAttrib.DataType is UInt32Type)
                                paramLength = "4";
                        }
                        data.Length = paramLength;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Input counterpart of LoadIOScanningOutputParameter. It rebuilds the list and adds one
        /// subscription per slot on every call.
        /// </summary>
        private void LoadIOScanningInputParameter()
        {
            if (_devicePm != null)
            {
                var deviceModel = _devicePm.GetModel("DeviceParameters");
                IGroup inPutScanningParametersGroup = deviceModel.GetGroup(InPutScanningParametersGroup);

                if (inPutScanningParametersGroup != null)
                {
                    // Create a list of parameters for IO Scanning.
                    _inPutScanningParameters = new List<IParameter>();

                    IList<IParameter> ioScanningParameters = inPutScanningParametersGroup.GetParameters();
                    if (ioScanningParameters != null)
                    {
                        foreach (var parameter in ioScanningParameters)
                        {
                            // Add new parameter to the list
                            _inPutScanningParameters.Add(parameter);

                            // Add value changed event to value attribute
                            var attribute = parameter.GetAttribute(Value);
                            if (attribute != null)
                            {
                                attribute.ValueChanged += valAtt_ValueChangedInPutScanningParameters;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Mirrors the output handler for the input dictionary, using _inputSize,
        /// _inputSizeValueAttribute and the input grid panel. It shares lockObj with the output
        /// handler.
        /// </summary>
        private void valAtt_ValueChangedInPutScanningParameters(object sender, IAttribute attribute)
        {
            lock (lockObj)
            {
                var parameter = attribute.Parent as IParameter;
                List<string> paramDetails = null;
                if (parameter != null && _inPutTableRowData.ContainsKey(parameter.Id))
                {
                    RowData row = new RowData() { Id = parameter.Id };
                    // An address of "0" clears the slot to null.
                    if (attribute.AsString() != "0")
                    {
                        row.Address = attribute.AsString();
                        if ((_mbAddressRamParameterDict != null) && _mbAddressRamParameterDict.TryGetValue(attribute.AsString(), out paramDetails))
                        {
                            if (paramDetails != null && paramDetails.Count > 0)
                            {
                                row.Code = paramDetails[0];
                                row.LongLabel = paramDetails[1];
                                row.Length = paramDetails[2];
                            }
                        }
                        else
                        {
                            GetParamFromMbaddress(ref row);
                        }
                        _inPutTableRowData[parameter.Id] = row;
                    }
                    else
                        _inPutTableRowData[parameter.Id] = null;

                    updateProfile = false;
                    // Byte total of the input rows; rows with no Length count 0.
                    _inputSize = 0;
                    // Compute the Ethernet Profile Size
                    foreach (var item in _inPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            _inputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (_ethernetProfileAttribute != null)
                    {
                        if ("100".Equals(_ethernetProfileAttribute.AsString()) || "EAEC".Equals(_ethernetProfileAttribute.AsString()))
                        {
                            _inputSizeValueAttribute.ChangeFrom(this, channelSize);
                        }
                        else
                            _inputSizeValueAttribute.ChangeFrom(this, _inputSize);
                    }
                    else
                        _inputSizeValueAttribute.ChangeFrom(this, _inputSize);

                    // Grid refresh is left to LoadProfile or UpdateIOGrid while they are running.
                    if (!isLoadProfile && !isInsertProgress)
                    {
                        PanelData panelData = _guiManager.GetPanelData(InPutGridPanel);
                        if (panelData != null)
                        {

                            var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                            if (presenter != null)
                                presenter.UpdateGridOnProfileChange(_inPutTableRowData);

                        }
                    }
                    updateProfile = true;

                    // ModifiedPS follows the same direct-mode rules as in the output handler.
                    var modifiedPsAttr = parameter.GetAttribute(MODIFIED_PS_ATTR);
                    IAttribute factoryValueAttribute = null;
                    bool hasFactoryChange = false;

                    if (parameter != null)
                    {
                        factoryValueAttribute = parameter.GetAttribute("FactoryValue");
                        if (factoryValueAttribute != null && isDirectMode)
                        {
                            hasFactoryChange = IsDifferentFromFactoryValue(factoryValueAttribute, attribute.AsDisplayedValue());
                        }
                        if (modifiedPsAttr != null)
                        {
                            if (!isDirectMode)
                            {
                                modifiedPsAttr.ChangeFrom(this, attribute.Modified, true);
                                return;
                            }
                            else
                                modifiedPsAttr.ChangeFrom(this, hasFactoryChange, true);
                        }

                    }

                }
            }
        }
        #endregion

        #region RAM Parameters

        /// <summary>
        /// Returns the field as object for the HMI response. It is null when nothing has filled it.
        /// </summary>
        private object GetParameterList()
        {
            return _parameterList;
        }
        #endregion

        #region IO Scanning

        /// <summary>
        /// Initialize the IO Scanning channel data structures.
        /// </summary>
        private bool InitializeChannelSlots()
        {
            LoadIOScanningInputParameter();
            LoadIOScanningOutputParameter();
            return true;
        }
        #endregion

        #region Handle UI events

        /// <summary>
        /// Loading the parameters depending on the profile selected
        /// </summary>
        /// <param name="profile"></param>
        private void LoadProfile(string profile)
        {

            isLoadProfile = true;
            profileAttribute = profile;
            // Sizes restart at 0 and are accumulated by reference while each table is built.
            inputSize = 0;
            outputSize = 0;

            Stopwatch watch = new Stopwatch();

            if (_outPutScanningParameters != null)
            {
                watch.Start();
                _outPutTableRowData = ConstructTableData(profile, _outPutScanningParameters, ref outputSize);
                watch.Reset();
            }

            if (_inPutScanningParameters != null)
            {
                watch.Start();
                _inPutTableRowData = ConstructTableData(profile, _inPutScanningParameters, ref inputSize);
                watch.Reset();
            }

            watch.Start();
            // One refresh for both grids after both dictionaries are rebuilt.
            SendRowTabelToGridForProfile();
            watch.Stop();
            isLoadProfile = false;

        }

        /// <summary>
        /// Get the RAM parameter details.
        /// </summary>
        /// <param name="mbAddress"></param>
        /// <param name="paramDetails"></param>
        /// <returns></returns>
        private bool GetIOParameter(string mbAddress, out List<string> paramDetails)
        {
            bool result = false;
            paramDetails = null;
            if ((_mbAddressRamParameterDict != null) && _mbAddressRamParameterDict.TryGetValue(mbAddress, out paramDetails))
            {
                result = true;
            }
            else
            {
                result = GetParamFromMbaddress(mbAddress, out paramDetails);
            }
            return result;
        }

        /// <summary>
        /// Builds a dictionary in slot order with one entry per slot parameter that has both a
        /// Value and the profile's attribute. Each entry maps to the resolved row, or to null for
        /// address "0". Each filled row's length is added to size.
        /// </summary>
        private Dictionary<string, RowData> ConstructTableData(string profile, List<IParameter> profileParameter, ref int size)
        {
            var currentDictionary = new Dictionary<string, RowData>();
            List<string> paramDetails = null;
            foreach (IParameter parameter in profileParameter)
            {
                var watch = new Stopwatch();
                watch.Start();
                paramDetails = new List<string>();
                var attribute = parameter.GetAttribute("Value");
                var profileAttribute = parameter.GetAttribute(profile);


                var editingAttribute = parameter.GetAttribute(EDITING_ATTRIBUTE);

                // Slots lacking either attribute are left out, so the value handlers will ignore
                // their changes until the next load.
                if (attribute != null && profileAttribute != null)
                {
                    var rowData = new RowData
                    {
                        Id = parameter.Id
                    };

                    // For example, a profile attribute of "0" gives a null entry. An address that
                    // resolves to a 32-bit RAM parameter gives Length "4" and adds 4 to size.
                    if (profileAttribute?.AsString() != "0")
                    {
                        rowData.Address = profileAttribute.AsString();      // MB Address

                        if (GetIOParameter(profileAttribute.AsString(), out paramDetails) && paramDetails != null)
                        {
                            rowData.Code = paramDetails[0];                // Parameter Code
                            rowData.LongLabel = paramDetails[1];           // Parameter LongLabel
                            rowData.Length = paramDetails[2];              // Parameter  Length
                        }

                        size += Convert.ToInt16(rowData.Length);

                        // Dictionary.Add throws if two slot parameters share an Id.
                        currentDictionary.Add(rowData.Id, rowData);
                    }
                    else
                        currentDictionary.Add(rowData.Id, null);

                    // Copies the profile's address into the slot's Value, so the device
                    // configuration follows the selected profile.
                    ModifyIOScanningParameters(attribute, profileAttribute.AsString(), editingAttribute);
                    watch.Stop();
                }
            }
            return currentDictionary;
        }



        /// <summary>
        /// Writes the address between editing=true and editing=false when the slot has an editing
        /// attribute. Otherwise it writes the address alone.
        /// </summary>
        private void ModifyIOScanningParameters(IAttribute addressAttr, string p, IAttribute editingAttribute)
        {
            if (editingAttribute != null)
                editingAttribute.ChangeFrom(this, true);
            addressAttr.ChangeFrom(this, p);
            if (editingAttribute != null)
                editingAttribute.ChangeFrom(this, false);
        }


        /// <summary>
        /// To send the data to grid first time panel gets loaded
        /// </summary>
        private void SendRowTabelToGridForProfile()
        {
            if (_guiManager != null)
            {
                PanelData panelData = _guiManager.GetPanelData(OutPutPanel);
                if (panelData != null)
                {
                    var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                    if (presenter != null)
                        presenter.UpdateGridOnProfileChange(_outPutTableRowData);

                }
                PanelData panel = _guiManager.GetPanelData(InPutGridPanel);
                if (panel != null)
                {
                    var presenter = panel.Presenter as IOScanFlatGridBusinessPresenterBase;
                    if (presenter != null)
                        presenter.UpdateGridOnProfileChange(_inPutTableRowData);

                }
            }
        }

        /// <summary>
        /// Cell 4 of the row holds the slot parameter id. The entered value is written both to the
        /// slot's Value and to the attribute of the loaded profile, and the event is then forwarded
        /// to the panel's own presenter.
        /// </summary>
        private object EnterKeyPressedHandler(KeyEventInfo keyEventInfo)
        {

            if (keyEventInfo.Panel.Equals(OutPutPanel) || keyEventInfo.Panel.Equals(OutPutPanel))
            {
                //Handle output scanning parameter
                foreach (var parameter in _outPutScanningParameters)
                {
                    if (keyEventInfo.RowData[4].Equals(parameter.Id))
                    {
                        parameter.GetAttribute(Value).ChangeFromString(this, keyEventInfo.Parameter.Value);
                        parameter.GetAttribute(profileAttribute).ChangeFrom(this, keyEventInfo.Parameter.Value);
                        break;
                    }
                }
            }
            else
            {
                //Handle Input scanning parameter
                foreach (var parameter in _inPutScanningParameters)
                {
                    if (keyEventInfo.RowData[4].Equals(parameter.Id))
                    {
                        parameter.GetAttribute(Value).ChangeFromString(this, keyEventInfo.Parameter.Value);
                        parameter.GetAttribute(profileAttribute).ChangeFrom(this, keyEventInfo.Parameter.Value);
                        break;
                    }
                }
            }

            // The grid presenter handles its own display update for the edited row. The method
            // always reports true.
            PanelData panelData = _guiManager.GetPanelData(keyEventInfo.Panel);
            if (panelData != null)
            {
                var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                if (presenter != null)
                    presenter.EnterKeyPressedHandler(keyEventInfo);
            }
            return true;
        }

        /// <summary>
        /// On Drag and Drop activity we need to change the profile to custom.
        /// </summary>

        private object DragDropHandler(DragDropInfo dragDropInfo)
        {
            if (profileAttribute != null && !String.Empty.Equals(profileAttribute) && dragDropInfo != null)
            {

                bool result = false;

                if (dragDropInfo.Panel.Equals(OutPutPanel))
                {
                    result = HandleDropAction(_outPutScanningParameters, _inPutScanningParameters, _outPutTableRowData, dragDropInfo);
                }
                else
                {
                    result = HandleDropAction(_inPutScanningParameters, _outPutScanningParameters, _inPutTableRowData, dragDropInfo);
                }

                if (result)
                {
                    // Writes every slot's current row address, or 0 for an empty slot, into its
                    // Value and Custom attributes.
                    UpdateIOScanChannelParameter();

                    //based on profile attribute change the Custom to profile selected
                    if (!profileAttribute.Equals(CustomProfile))
                    {
                        // HandleDropAction has already copied the layout into the Custom
                        // attributes. Clearing updateProfile keeps the profile handler from
                        // reloading the grids, so the dropped rows stay in place.
                        updateProfile = false;
                        if (modbusTCPIOProfileAttribute != null)
                            modbusTCPIOProfileAttribute.ChangeFromString(this, "Custom", false);
                        updateProfile = true;
                    }

                    // Compute the Ethernet Profile Size
                    outputSize = 0;
                    foreach (var item in _outPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            outputSize += Convert.ToInt16(rowData.Length);
                        }
                    }
                    inputSize = 0;
                    foreach (var item in _inPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            inputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                }

            }
            return true;
        }


        /// <summary>
        /// Applies a Modify, Insert or Suppress to the panel's dictionary. When it is accepted, it
        /// writes slot attributes, switches to Custom and recomputes both totals. A rejected
        /// change, such as one that exceeds 64 bytes, leaves everything untouched.
        /// </summary>
        private object ContextMenuItemSelectedHandler(ContextMenuInfo contextMenuInfo)
        {
            if (profileAttribute != null && !String.Empty.Equals(profileAttribute) && contextMenuInfo != null)
            {

                bool result = false;

                if (contextMenuInfo.Panel.Equals(OutPutPanel))
                {
                    result = HandleMenuAction(_outPutScanningParameters, _inPutScanningParameters, _outPutTableRowData, contextMenuInfo);
                }
                else
                {
                    result = HandleMenuAction(_inPutScanningParameters, _outPutScanningParameters, _inPutTableRowData, contextMenuInfo);
                }

                if (result)
                {
                    // Modify IO Scan Channel parameter
                    if (!isInsertProgress || (isInsertProgress && isLastItemInsert))
                    {
                        UpdateIOScanChannelParameter();
                    }

                    //based on profile attribute change the Custom to profile selected
                    if (!profileAttribute.Equals(CustomProfile))
                    {
                        // Same guard as in DragDropHandler, so the edited layout is not replaced
                        // by a reload of the Custom profile.
                        updateProfile = false;
                        if (modbusTCPIOProfileAttribute != null)
                            modbusTCPIOProfileAttribute.ChangeFromString(this, "Custom");
                        updateProfile = true;
                    }

                    // Compute the Ethernet Profile Size
                    outputSize = 0;
                    foreach (var item in _outPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            outputSize += Convert.ToInt16(rowData.Length);
                        }
                    }
                    inputSize = 0;
                    foreach (var item in _inPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            inputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                }

            }
            return true;
        }

        /// <summary>
        /// Before the profile becomes Custom, every other slot in both lists gets its current
        /// profile address copied into its Custom attribute. The target slot instead receives the
        /// dragged row.
        /// </summary>
        private bool HandleDropAction(List<IParameter> parameterList1, List<IParameter> parameterList2, Dictionary<string, RowData> dictionary, DragDropInfo dragDropInfo)
        {
            bool result = true;
            foreach (IParameter parameter in parameterList1)
            {
                if (dragDropInfo.RowData.LinkedParameter.Equals(parameter.Id) == false)
                {
                    if (!(profileAttribute.Equals(CustomProfile)))
                        parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(profileAttribute).AsString());
                }
                else
                {
                    // The new row takes the dragged parameter's code as its Id, and its address,
                    // label and length from the dragged row.
                    RowData newRowData = new RowData() { Id = dragDropInfo.RowData.Code, Code = dragDropInfo.RowData.Code, LongLabel = dragDropInfo.RowData.LongLabel, Address = dragDropInfo.RowData.Address, Length = dragDropInfo.RowData.Length };
                    // If the target slot is empty, the row moves there and its old slot becomes
                    // empty. Otherwise the old slot is deleted, which shifts later rows up, and
                    // the row is inserted at the target, which shifts rows from there down.
                    if (dictionary[dragDropInfo.RowIndex] == null)
                    {
                        dictionary[dragDropInfo.RowIndex] = newRowData;
                        dictionary[dragDropInfo.RowData.LinkedParameter] = null;
                    }
                    else
                    {
                        DeleteDictionaryValue(dragDropInfo.RowData.LinkedParameter, ref dictionary);
                        InsertValueInDictionary(dragDropInfo.RowIndex, newRowData, ref dictionary);
                    }
                    // The grid is refreshed immediately with the changed dictionary.
                    PanelData panelData = _guiManager.GetPanelData(dragDropInfo.Panel);
                    if (panelData != null)
                    {
                        var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                        if (presenter != null)
                            presenter.UpdateGridOnProfileChange(dictionary);

                    }
                }
            }
            foreach (IParameter parameter in parameterList2)
            {
                if (!(profileAttribute.Equals(CustomProfile)))
                    parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(profileAttribute).AsString());
            }
            return result;
        }

        /// <summary>
        /// Finds the slot whose id equals row cell 4 and applies the menu item to it. The other
        /// slots get the profile-to-Custom copy. It returns false when no slot matches or the size
        /// limit is exceeded.
        /// </summary>
        private bool HandleMenuAction(List<IParameter> parameterList1, List<IParameter> parameterList2, Dictionary<string, RowData> dictionary, ContextMenuInfo contextMenuInfo)
        {
            bool result = false;
            foreach (IParameter parameter in parameterList1)
            {
                if (contextMenuInfo.RowData[4].Equals(parameter.Id) == false)
                {
                    if (!(profileAttribute.Equals(CustomProfile)))
                        parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(profileAttribute).AsString());
                }
                else
                {
                    if (contextMenuInfo.MenuItem.Equals("Modify"))
                    {
                        // A modify replaces the old row's bytes (cell 5) with the new parameter's
                        // length. At 62 bytes, swapping a 2-byte row for a 4-byte one gives 64 and
                        // is allowed. At 64, the same swap gives 66 and is rejected.
                        if (contextMenuInfo.Panel.EndsWith(OutPutPanel) && (outputSize - Convert.ToInt16(contextMenuInfo.RowData[5]) + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > chnnelSize))
                            return false;
                        else if (contextMenuInfo.Panel.EndsWith(InPutGridPanel) && (inputSize - Convert.ToInt16(contextMenuInfo.RowData[5]) + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > chnnelSize))
                            return false;
                        HandleModifyEvent(contextMenuInfo, ref dictionary);
                        result = true;

                    }
                    else if (contextMenuInfo.MenuItem.Equals("Insert"))
                    {
                        // An insert adds the new length to the current total. For example, 62 plus
                        // 4 exceeds 64 and is rejected, while 62 plus 2 is accepted.
                        if (contextMenuInfo.Panel.EndsWith(OutPutPanel) && (outputSize + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > chnnelSize))
                            return false;
                        else if (contextMenuInfo.Panel.EndsWith(InPutGridPanel) && (inputSize + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > chnnelSize))
                            return false;
                        HandleInsertEvent(contextMenuInfo, ref dictionary);
                        result = true;
                    }
                    else
                        if (contextMenuInfo.MenuItem.Equals("Suppress"))
                    {
                        // Suppress never fails the size check, since it only frees bytes.
                        HandleSuppressEvent(contextMenuInfo, ref dictionary);
                        result = true;
                    }

                }
            }
            foreach (IParameter parameter in parameterList2)
            {
                if (!(profileAttribute.Equals(CustomProfile)))
                    parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(profileAttribute).AsString());
            }
            return result;
        }

        /// <summary>
        /// Removes the row keyed by cell 4. Later rows move up one slot and the last slot becomes
        /// empty. The row's code (cell 1) is also removed from the matching current group, and the
        /// grid is refreshed.
        /// </summary>
        private void HandleSuppressEvent(ContextMenuInfo contextMenuInfo, ref Dictionary<string, RowData> dictionary)
        {
            DeleteDictionaryValue(contextMenuInfo.RowData[4], ref dictionary);

            if (contextMenuInfo.Panel.Equals(OutPutPanel))
            {
                RemoveParametersFromGroup(currentIOScanOutput, contextMenuInfo.RowData[1]);

            }
            else if (contextMenuInfo.Panel.Equals(InPutGridPanel))
            {
                RemoveParametersFromGroup(currentIOScan, contextMenuInfo.RowData[1]);
            }

            PanelData panelData = _guiManager.GetPanelData(contextMenuInfo.Panel);
            if (panelData != null)
            {
                var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                if (presenter != null)
                    presenter.UpdateGridOnProfileChange(dictionary);
            }
        }

        /// <summary>
        /// Builds a row from the selected RAM parameter, with the Modbus address in Address, and
        /// inserts it at the slot in cell 4. The grid is refreshed later by the caller through
        /// UpdateIOGrid.
        /// </summary>
        private void HandleInsertEvent(ContextMenuInfo contextMenuInfo, ref Dictionary<string, RowData> dictionary)
        {
            RowData rowData = new RowData() { Id = contextMenuInfo.Parameter.Code, Code = contextMenuInfo.Parameter.Code, LongLabel = contextMenuInfo.Parameter.Label, Address = contextMenuInfo.Parameter.Value, Length = contextMenuInfo.Parameter.DataLength };
            InsertValueInDictionary(contextMenuInfo.RowData[4], rowData, ref dictionary);
        }

        /// <summary>
        /// Replaces the row at the slot in cell 4 without shifting, then lets the grid presenter
        /// update that row from the same menu info.
        /// </summary>
        private void HandleModifyEvent(ContextMenuInfo contextMenuInfo, ref Dictionary<string, RowData> dictionary)
        {
            RowData rowData = new RowData() { Id = contextMenuInfo.Parameter.Code, Code = contextMenuInfo.Parameter.Code, LongLabel = contextMenuInfo.Parameter.Label, Address = contextMenuInfo.Parameter.Value, Length = contextMenuInfo.Parameter.DataLength };
            dictionary[contextMenuInfo.RowData[4]] = rowData;
            PanelData panelData = _guiManager.GetPanelData(contextMenuInfo.Panel);
            if (panelData != null)
            {
                var presenter = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                if (presenter != null)
                    presenter.MenuItemSelectedHandler(contextMenuInfo);
            }
        }

        /// <summary>
        /// Example: keys A, B, C holding a, b, c, with x inserted at B, give A:a, B:x, C:b. The row
        /// pushed past the last key, here c, is dropped.
        /// </summary>
        private void InsertValueInDictionary(string keyValue, object data, ref Dictionary<string, RowData> dictionary)
        {
            // Copies keys and rows into fixed arrays and rebuilds the dictionary in the same key
            // order, so each key keeps its slot while the new row is placed at keyValue and the
            // rows from there on move down one slot. The key array has 32 slots and CopyTo throws if the dictionary holds more than
            // 32 keys. If it holds fewer, the rebuild adds null keys, and Dictionary.Add throws on
            // a null key.
            RowData[] rowdataArr = new RowData[33];
            int i = 0;
            string[] keyArr = new string[32];
            dictionary.Keys.CopyTo(keyArr, 0);
            foreach (var item in dictionary)
            {
                if (item.Key.Equals(keyValue))
                {
                    // The new row takes keyValue's slot and the displaced row is stored in the
                    // following array cell.
                    rowdataArr[i] = (RowData)data;
                    i++;
                    dictionary.TryGetValue(item.Key, out rowdataArr[i]);
                }
                else
                {
                    dictionary.TryGetValue(item.Key, out rowdataArr[i]);
                }
                i++;
            }
            dictionary.Clear();
            // Keys are re-added in their original order so each slot id stays at its position in
            // the grid.
            for (int j = 0; j < keyArr.Length; j++)
            {
                dictionary.Add(keyArr[j], rowdataArr[j]);
            }

        }
        /// <summary>
        /// Packs every row except keyValue's toward the front and re-adds the original keys. A:a,
        /// B:b, C:c with B deleted gives A:a, B:c, C:null. It uses the same fixed 32-entry key
        /// array as InsertValueInDictionary.
        /// </summary>
        private void DeleteDictionaryValue(string keyValue, ref Dictionary<string, RowData> dictionary)
        {
            RowData[] rowdataArr = new RowData[32];
            int i = 0;
            string[] keyArr = new string[32];
            dictionary.Keys.CopyTo(keyArr, 0);
            foreach (var item in dictionary)
            {
                if (!(item.Key.Equals(keyValue)))
                {
                    dictionary.TryGetValue(item.Key, out rowdataArr[i]);
                    i++;
                }

            }
            dictionary.Clear();
            for (int j = 0; j < keyArr.Length; j++)
            {
                dictionary.Add(keyArr[j], rowdataArr[j]);
            }
        }

        /// <summary>
        /// Writes each slot's row address into its Value and Custom attributes, using 0 for empty
        /// slots, input slots first. Every Value write raises the slot's value handler, which
        /// rebuilds that slot's row and totals.
        /// </summary>
        private void UpdateIOScanChannelParameter()
        {
            string profile = CustomProfile;
            RowData rowData;

            foreach (var parameter in _inPutScanningParameters)
            {
                var paremeterCode = parameter.Id;
                _inPutTableRowData.TryGetValue(paremeterCode, out rowData);
                if (rowData != null)
                {
                    // In direct mode the Value write passes false as the extra argument, while the
                    // Custom copy is written the same way in both modes.
                    if (isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, rowData.Address, false);
                        parameter.GetAttribute(profile).ChangeFrom(this, rowData.Address);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, rowData.Address);
                        parameter.GetAttribute(profile).ChangeFrom(this, rowData.Address);
                    }
                }
                else
                {
                    if (isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0, false);
                        parameter.GetAttribute(profile).ChangeFrom(this, 0);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0);
                        parameter.GetAttribute(profile).ChangeFrom(this, 0);
                    }
                }

            }
            foreach (var parameter in _outPutScanningParameters)
            {
                var paremeterCode = parameter.Id;
                _outPutTableRowData.TryGetValue(paremeterCode, out rowData);
                if (rowData != null)
                {
                    if (isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, rowData.Address, false);
                        parameter.GetAttribute(profile).ChangeFrom(this, rowData.Address);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, rowData.Address);
                        parameter.GetAttribute(profile).ChangeFrom(this, rowData.Address);
                    }

                }
                else
                {
                    if (isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0, false);
                        parameter.GetAttribute(profile).ChangeFrom(this, 0);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0);
                        parameter.GetAttribute(profile).ChangeFrom(this, 0);
                    }
                }
            }
        }

        private void LoadParametersForIOScan()
        {

            _parameterList = new List<RAMParameters>();

            if (_devicePm != null)
            {
                ramParameterDict = new Dictionary<string, List<string>>();
                var deviceModel = _devicePm.GetModel("DeviceParameters");
                IGroup inputGroup = deviceModel.GetGroup(IOScanInputParameterGroup);
                List<string> parameterData = null;
                if (inputGroup != null)
                {
                    foreach (IParameter parameter in inputGroup.GetParameters())
                    {
                        if (parameter.GetType() == typeof(DeviceParameter))
                        {
                            RAMParameters param = new RAMParameters();
                            parameterData = new List<string>();
                            IExtendedAttribute codeAttribute = parameter.GetAttribute("Mnemo");
                            if (codeAttribute != null)
                            {
                                parameterData.Add(codeAttribute.AsString());
                                param.Code = codeAttribute.AsString();
                            }
                            else
                            {
                                parameterData.Add(string.Empty);
                                param.Code = string.Empty;
                            }
                            IExtendedAttribute labelAttribute = parameter.GetAttribute("LongLabel");
                            if (labelAttribute != null)
                            {
                                parameterData.Add(labelAttribute.AsString());
                                param.Label = labelAttribute.AsString();
                            }
                            else
                            {
                                parameterData.Add(string.Empty);
                                param.Label = string.Empty;
                            }
                            IExtendedAttribute valueAttr = parameter.GetAttribute(Value);
                            if (valueAttr != null)
                            {
                                param.DataLength = "2";
                                if (valueAttr.DataType is Int16Type || valueAttr.DataType is UInt16Type)
                                    param.DataLength = "2";
                                else if (valueAttr.DataType is Int32Type || valueAttr.DataType is UInt32Type)
                                    param.DataLength = "4";
                            }
                            else
                            {
                                param.DataLength = string.Empty;
                            }
                            parameterData.Add(param.DataLength);
                            IExtendedAttribute mbAddressAttribute = parameter.GetAttribute("mbAddress");
                            if (mbAddressAttribute != null)
                            {
                                param.Value = mbAddressAttribute.AsString();
                                ramParameterDict.Add(mbAddressAttribute.AsString(), parameterData);
                            }
                            else
                                param.Value = string.Empty;

                            _parameterList.Add(param);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the kernel's single-entry-point display information, or false when there is no
        /// kernel.
        /// </summary>
        private object GetSinglEntryPointStatus()
        {
            if (kernel != null)
            {
                var singleEntryPointInformation = new SingleEntryPointInformation(kernel);
                return singleEntryPointInformation.DisplaySingleEntryPointInformation();
            }
            return false;
        }
        #endregion

        #region Ethernet Scanning Popup

        /// <summary>
        /// Resets the address cache, then loads the input group before the output group, so an
        /// address present in both maps to the input parameter. It then builds the dialog string
        /// lists from the two sorted lists.
        /// </summary>
        private void LoadIoParametersFromModel()
        {
            _mbAddressRamParameterDict = new Dictionary<string, List<string>>();

            LoadParameters(IOScanInputParameterGroup, out _inputParameterList);
            LoadParameters(IOScanOutputParameterGroup, out _outputParameterList);

            _inputRamParameterNameList = new List<string>();
            _inputRamParameterNameListWithDataLength2 = new List<string>();
            _outputRamParameterNameList = new List<string>();
            _outputRamParameterNameListWithDataLength2 = new List<string>();
            GetRamParameterCodeList(_inputParameterList, out _inputRamParameterNameList, out _inputRamParameterNameListWithDataLength2);
            GetRamParameterCodeList(_outputParameterList, out _outputRamParameterNameList, out _outputRamParameterNameListWithDataLength2);

        }

        /// <summary>
        /// Turns each parameter with code and label into "code § label". For example, code P1 and
        /// label L give "P1 § L". Those with data length "2" also go into the 2-byte list used when
        /// only 2 bytes remain.
        /// </summary>
        private void GetRamParameterCodeList(IList<RAMParameters> ramParameters, out IList<String> allParameters, out IList<String> parametersWithDataLength2)
        {

            allParameters = new List<String>();
            parametersWithDataLength2 = new List<String>();
            foreach (RAMParameters ramParam in ramParameters)
            {
                if ((ramParam.Code != null) && (ramParam.Label != null))
                {
                    allParameters.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", ramParam.Code, ramParam.Label));
                    if (ramParam.DataLength.Equals("2"))
                    {
                        parametersWithDataLength2.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", ramParam.Code, ramParam.Label));
                    }
                }
            }
        }

        /// <summary>
        /// Collects each group parameter that has an mbAddress into a RAMParameters entry with
        /// code, label, data length and address, and caches the first details per address.
        /// Parameters without an address are left out of the list.
        /// </summary>
        private void LoadParameters(string groupName, out IList<RAMParameters> newParameterList)
        {
            List<RAMParameters> parameterList = new List<RAMParameters>();
            if (_devicePmBrick != null)
            {
                var deviceModel = _devicePmBrick.GetModel("DeviceParameters");
                IGroup group = deviceModel.GetGroup(groupName);
                List<string> paramData = null;
                if (group != null)
                {
                    foreach (var parameter in group.GetParameters())
                    {
                        if (parameter != null)
                        {
                            RAMParameters param = new RAMParameters();
                            paramData = new List<string>();
                            paramData.Add(parameter.Id);
                            param.Code = parameter.Id;
                            IExtendedAttribute labelAttribute = parameter.GetAttribute("LongLabel");
                            if (labelAttribute != null)
                            {
                                paramData.Add(labelAttribute.AsString());
                                param.Label = labelAttribute.AsString();
                            }
                            else
                            {
                                paramData.Add(string.Empty);
                                param.Label = string.Empty;
                            }
                            IExtendedAttribute valueAttr = parameter.GetAttribute(Value);
                            if (valueAttr != null)
                            {
                                // Same length rule as elsewhere: 2 by default and for 16-bit
                                // types, 4 for 32-bit types. A missing Value attribute gives an
                                // empty length.
                                param.DataLength = "2";
                                if (valueAttr.DataType is Int16Type || valueAttr.DataType is UInt16Type)
                                    param.DataLength = "2";
                                else if (valueAttr.DataType is Int32Type || valueAttr.DataType is UInt32Type)
                                    param.DataLength = "4";
                            }
                            else
                            {
                                param.DataLength = string.Empty;
                            }
                            paramData.Add(param.DataLength);
                            IExtendedAttribute mbAddressAttribute = parameter.GetAttribute("mbAddress");
                            if (mbAddressAttribute != null)
                            {
                                var address = mbAddressAttribute.AsString();
                                param.Value = address;
                                if (!_mbAddressRamParameterDict.ContainsKey(address))
                                    _mbAddressRamParameterDict.Add(address, paramData);
                                parameterList.Add(param);
                            }
                            else
                                param.Value = string.Empty;
                        }
                    }
                }
            }
            // Sorting the values
            parameterList.Sort((x, y) => x.Code.CompareTo(y.Code));
            newParameterList = parameterList;
        }

        /// <summary>
        /// Resolves the supported and current groups once. They stay null when the kernel or device
        /// model is missing.
        /// </summary>
        private void InitiliazeCurrentGroup()
        {
            if ((kernel != null) && (deviceModel != null))
            {
                supportedIOScan = deviceModel.GetGroup(IOScanInputParameterGroup);
                supportedIOScanOutput = deviceModel.GetGroup(IOScanOutputParameterGroup);

                currentIOScan = deviceModel.GetGroup(CurrentIOScanParametersGroup);
                currentIOScanOutput = deviceModel.GetGroup(CurrentIOScanOutputParametersGroup);

            }
        }

        /// <summary>
        /// Reads the output byte total from the size attribute. For Ethernet profile "100" or
        /// "EAEC" that attribute holds the fixed 64, so the handler-computed _outputSize is used
        /// instead. The result is also stored in outputSize, and it is 0 when the attribute is
        /// missing.
        /// </summary>
        private int GetOutputSize()
        {
            outputSize = 0;
            if (_outputSizeValueAttribute != null)
            {
                if (_ethernetProfileAttribute != null)
                {
                    if ("100".Equals(_ethernetProfileAttribute.AsString()) || "EAEC".Equals(_ethernetProfileAttribute.AsString()))
                    {
                        outputSize = _outputSize;
                    }
                    else
                        outputSize = Convert.ToInt16(_outputSizeValueAttribute.AsString());
                }
                else
                    outputSize = Convert.ToInt16(_outputSizeValueAttribute.AsString());
            }
            return outputSize;
        }

        /// <summary>
        /// Input counterpart of GetOutputSize; it also refreshes inputSize, which the Insert and
        /// Modify size checks read.
        /// </summary>
        private int GetInputSize()
        {
            inputSize = 0;
            if (_inputSizeValueAttribute != null)
            {
                if (_ethernetProfileAttribute != null)
                {
                    if ("100".Equals(_ethernetProfileAttribute.AsString()) || "EAEC".Equals(_ethernetProfileAttribute.AsString()))
                    {
                        inputSize = _inputSize;
                    }
                    else
                        inputSize = Convert.ToInt16(_inputSizeValueAttribute.AsString());
                }
                else
                    inputSize = Convert.ToInt16(_inputSizeValueAttribute.AsString());
            }
            return inputSize;
        }

        /// <summary>
        /// Unpacks panel id, menu item and row cells. "Add" leads to the insert flow. An unknown
        /// menu item does nothing but still returns true, and only a wrong argument shape returns
        /// false.
        /// </summary>
        private bool ProcessContextMenuSelection(object[] arguments)
        {
            bool result = true;

            if (arguments != null && arguments.Length == 3)
            {
                String ioPanel = arguments[0] as String;
                String contextMenu = arguments[1] as String;
                List<String> rowData = arguments[2] as List<String>;
                switch (contextMenu)
                {
                    case "Modify":
                        HandleModifyContextMenu(ioPanel, rowData);
                        break;
                    case "Add":
                        HandleInsertContextMenu(ioPanel, rowData);
                        break;
                    case "Suppress":
                        HandleSuppressContextMenu(ioPanel, rowData);
                        break;
                }

            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the input or output byte total for the given panel id, or 0 for any other id.
        /// </summary>
        private int GetCurrentParametersSize(string inputOrOutput)
        {
            int currentSize = 0;
            if (InPutGridPanel.Equals(inputOrOutput))
            {
                currentSize = GetInputSize();
            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                currentSize = GetOutputSize();
            }
            return currentSize;
        }

        /// <summary>
        /// Offers a one-parameter dialog to replace the selected row. At a full 64 bytes, only
        /// another 2-byte parameter may replace a 2-byte row, and a 4-byte row allows no selection.
        /// The chosen parameter goes through the regular Modify path and its size check.
        /// </summary>
        private void HandleModifyContextMenu(string inputOrOutput, List<string> selectedRow)
        {
            Object[] result = null;
            int multiSelect = 1;
            // The pop-up strings follow the UI culture.
            var culture = kernel.ServicesManager.GetUICulture();

            // The pop-up strings follow the UI culture.
            if (culture != null)
                Resource.Culture = culture;

            String windowTitle = Resource.MODIFY_PARAMETER;
            string profileType = string.Empty;
            IList<string> availableParametersList = null;
            IList<string> grayedoutList = new List<string>();

            if ((selectedRow == null) || string.IsNullOrEmpty(inputOrOutput))
                throw new ArgumentNullException("inputOrOutput + selectedRow", "One of the function arguments are null");

            // Cell 1 is passed to the newer dialog as its profile type when the row has more than
            // two cells.
            if (selectedRow.Count > 2)
            {
                profileType = selectedRow[1];
            }

            // The grayed list holds the parameters already mapped in this direction, as "code §
            // label".
            if (InPutGridPanel.Equals(inputOrOutput))
            {
                availableParametersList = _inputRamParameterNameList;
                InputCurrentPMList(grayedoutList);
            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                availableParametersList = _outputRamParameterNameList;
                OutputCurrentPMList(grayedoutList);
            }
            int availSize = GetCurrentParametersSize(inputOrOutput);

            multiSelect = 1;
            // Example: at 64 bytes with cell 5 equal to "2", the list narrows to 2-byte parameters
            // and the title changes. With cell 5 equal to "4", multiSelect drops to 0.
            if (availSize == 64)
            {
                if (selectedRow[5].Equals("2"))
                {
                    windowTitle = Resource.MODIFY_PARAMETER1;
                    if (InPutGridPanel.Equals(inputOrOutput))
                    {
                        availableParametersList = _inputRamParameterNameListWithDataLength2;
                        InputCurrentPMList(grayedoutList);
                    }
                    else if (OutPutPanel.Equals(inputOrOutput))
                    {
                        availableParametersList = _outputRamParameterNameListWithDataLength2;
                        OutputCurrentPMList(grayedoutList);
                    }
                }
                else
                    multiSelect = 0;
            }
            // Before the newer dialog opens, the current group is made to match the mapped
            // parameters: missing ones are added from the supported group or the RAM
            // configuration, and extra ones are removed.
            if (_functionManager.IsDisplayComplexDialogBoxAvailable(NewParameterSelectionModifyDialogId))
            {
                var supportedPmGroupName = string.Empty;
                var currentPmGroupName = string.Empty;
                ParameterSelectionDialogSettings parameterSelectionDialogSettings = null;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    supportedPmGroupName = IOScanInputParameterGroup;
                    currentPmGroupName = CurrentIOScanParametersGroup;
                    AddParametersToGroup(grayedoutList, supportedIOScan, currentIOScan);
                    RemoveUnusedParametersFromGroup(grayedoutList, currentIOScan);

                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    supportedPmGroupName = IOScanOutputParameterGroup;
                    currentPmGroupName = CurrentIOScanOutputParametersGroup;
                    AddParametersToGroup(grayedoutList, supportedIOScanOutput, currentIOScanOutput);
                    RemoveUnusedParametersFromGroup(grayedoutList, currentIOScanOutput);

                }

                parameterSelectionDialogSettings = new ParameterSelectionDialogSettings(supportedPmGroupName, currentPmGroupName, profileType);
                parameterSelectionDialogSettings.MaxAllowed = multiSelect;
                parameterSelectionDialogSettings.AllowInternalParameters = true;
                parameterSelectionDialogSettings.SelectionLimitByBitLength = true;
                result = DisplayComplexDialogBox(NewParameterSelectionModifyDialogId, new object[] { parameterSelectionDialogSettings });
            }
            else
            {
                // The fallback dialog takes positional arguments: candidates, already-mapped
                // entries, single-selection mode, a flag, a limit of 1 and the title.
                result = DisplayComplexDialogBox(ParameterSelectionDialogId,
                      new object[] { availableParametersList,
                    grayedoutList,
                    "Single",
                    false,
                    1,
                    windowTitle});
            }
            if (result != null)
            {
                // Only the first selected parameter is used. A cancelled dialog or an empty
                // selection leaves the row unchanged.
                var temp = GetSelectedParameters(result, inputOrOutput);
                RAMParameters selectedParameter = null;
                if (temp != null && temp.Count > 0)
                {
                    selectedParameter = temp[0];
                }
                if (selectedParameter != null)
                {
                    ContextMenuInfo contextMenuInfo =
                     new ContextMenuInfo(){
                                              Panel = inputOrOutput,
                                              MenuItem = "Modify",
                                              RowData = selectedRow,
                                              Parameter = selectedParameter
                                          };
                    //Call the context Menu click handler 
                    ContextMenuItemSelectedHandler(contextMenuInfo);
                }
            }
        }

        /// <summary>
        /// Adds "code § label" for every filled input row to the given list and skips empty slots.
        /// </summary>
        private void InputCurrentPMList(IList<string> grayedoutList)
        {
            //Not Null and Graeter Than 0
            if (_inPutTableRowData != null && _inPutTableRowData.Count > 0)
            {
                foreach (RowData rowData in _inPutTableRowData.Values)
                {
                    if (rowData != null)
                    {
                        grayedoutList.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", rowData.Code, rowData.LongLabel));
                    }
                }
            }
        }

        /// <summary>
        /// Output counterpart of InputCurrentPMList.
        /// </summary>
        private void OutputCurrentPMList(IList<string> grayedoutList)
        {
            //Not Null and Graeter Than 0
            if (_outPutTableRowData != null && _outPutTableRowData.Count > 0)
            {
                foreach (RowData rowData in _outPutTableRowData.Values)
                {
                    if (rowData != null)
                    {
                        grayedoutList.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", rowData.Code, rowData.LongLabel));
                    }
                }
            }
        }

        /// <summary>
        /// Removes the parameter with the given code from the group only if it is found, so an
        /// absent code leaves the group untouched. The removal happens after the loop, outside the
        /// enumeration.
        /// </summary>
        private void RemoveParametersFromGroup(IGroup currentGroup, string code)
        {
            bool found = false;
            foreach (IParameter p in currentGroup.GetParameters())
            {
                if (code.Equals(p.Id))
                {
                    found = true;
                }
            }
            if (found)
            {
                currentGroup.RemoveParameter(code);
            }
        }

        /// <summary>
        /// Adds each "code § label" entry's parameter to the current group unless it is already
        /// there. It looks in the supported group first, then in the RAM configuration, which is
        /// searched only when GetParameters returns a List&lt;IParameter&gt;.
        /// </summary>
        private void AddParametersToGroup(IList<string> parameterList, IGroup supportedGroup, IGroup currentGroup)
        {
            foreach (String newPM in parameterList)
            {
                string code = GetCodeFromString(newPM);
                IParameter parameter = supportedGroup.GetParameter(code);
                if (parameter != null)
                {
                    if (currentGroup.GetParameter(code) == null)
                    {
                        currentGroup.AddParameter(parameter, newPM);
                    }
                }
                else
                {
                    var tmpRamParameterList = ramConfiguration.GetParameters() as List<IParameter>;
                    if (tmpRamParameterList != null)
                    {
                        parameter = tmpRamParameterList.Find(p => p.Id == code);
                        if (parameter != null)
                        {
                            if (currentGroup.GetParameter(code) == null)
                            {
                                currentGroup.AddParameter(parameter, newPM);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// "P1 § L" gives "P1". A string without the separator is returned unchanged, which lets
        /// bare codes returned by the dialog pass through.
        /// </summary>
        private string GetCodeFromString(string value)
        {
            string codeValue = value;
            if (value.Contains("§"))
            {
                codeValue = value.Remove(value.IndexOf("§"));
                codeValue = codeValue.Trim(new char[] { ' ' });
            }
            return codeValue;
        }

        /// <summary>
        /// Opens a multi-select dialog for new rows at the selected position. It filters out
        /// parameters already mapped, then inserts each chosen parameter through the regular Insert
        /// path with isInsertProgress set, and refreshes the grid once at the end.
        /// </summary>
        private void HandleInsertContextMenu(string inputOrOutput, List<string> selectedRow)
        {

            bool isOk = true;
            int multiSelect = 1;
            int maxAllowed = 0;
            int currentSize = GetCurrentParametersSize(inputOrOutput);

            var culture = kernel.ServicesManager.GetUICulture();

            if (culture != null)
                Resource.Culture = culture;

            String selection = Resource.SELECT_PARAMETER;

            IList<string> availableParametersList = null;
            IList<string> grayedoutList = new List<string>();

            if (InPutGridPanel.Equals(inputOrOutput))
            {
                availableParametersList = _inputRamParameterNameList;
                InputCurrentPMList(grayedoutList);
            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                availableParametersList = _outputRamParameterNameList;
                OutputCurrentPMList(grayedoutList);
            }

            // With 64 or more bytes used the dialog still opens with a message, but isOk false
            // makes its result ignored.
            if (currentSize >= 64)
            {

                selection = Resource.INSERT_MESSAGE;
                multiSelect = 0;
                isOk = false;

            }
            else
            {
                // The limit counts 2-byte parameters. For example, 40 bytes used allows (64 - 40)
                // / 2 = 12 selections.
                multiSelect = (chnnelSize - currentSize) / 2;
            }

            // At exactly 62 bytes only one 2-byte parameter fits, so the candidates are restricted
            // to the 2-byte list.
            if (currentSize == 62)
            {
                selection = Resource.INSERT_MESSAGE1;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    grayedoutList = new List<string>();
                    availableParametersList = _inputRamParameterNameListWithDataLength2;
                    InputCurrentPMList(grayedoutList);
                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    grayedoutList = new List<string>();
                    availableParametersList = _outputRamParameterNameListWithDataLength2;
                    OutputCurrentPMList(grayedoutList);
                }
            }

            // The newer dialog's limit depends on the starting row, not on the bytes used.
            maxAllowed = ComputeMaxAllowed(selectedRow, grayedoutList.Count);
            Object[] result = null ;
            if (_functionManager.IsDisplayComplexDialogBoxAvailable(NewParameterSelectionDialogId))
            {
                var supportedPmGroupName = string.Empty;
                var currentPmGroupName = string.Empty;
                ParameterSelectionDialogSettings parameterSelectionDialogSettings = null;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    supportedPmGroupName = IOScanInputParameterGroup;
                    currentPmGroupName = CurrentIOScanParametersGroup;
                    AddParametersToGroup(grayedoutList, supportedIOScan, currentIOScan);
                    RemoveUnusedParametersFromGroup(grayedoutList, currentIOScan);

                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    supportedPmGroupName = IOScanOutputParameterGroup;
                    currentPmGroupName = CurrentIOScanOutputParametersGroup;
                    AddParametersToGroup(grayedoutList, supportedIOScanOutput, currentIOScanOutput);
                    RemoveUnusedParametersFromGroup(grayedoutList, currentIOScanOutput);

                }

                parameterSelectionDialogSettings = new ParameterSelectionDialogSettings(supportedPmGroupName, currentPmGroupName, grayedoutList, maxAllowed, false, false, false);
                parameterSelectionDialogSettings.AllowInternalParameters = true;
                parameterSelectionDialogSettings.SelectionLimitByBitLength = true;
                result = DisplayComplexDialogBox(NewParameterSelectionDialogId, new object[] { parameterSelectionDialogSettings });
            }
            else
            {
                result = DisplayComplexDialogBox(ParameterSelectionDialogId,
                new object[] { availableParametersList,
                 grayedoutList, "MultiSelectAll", false,
                 multiSelect, selection}
                 );
            }


            // Codes that are already mapped are removed from the returned code list before it is
            // resolved into parameters.
            if (isOk && result != null)
            {
                if (result.Length != 0)
                {
                    object[] temp = result[0] as object[];
                    if (temp != null)
                    {
                        List<String> retVal;
                        if ((retVal = temp[0] as List<String>) != null)
                        {
                            foreach (string checkedValue in grayedoutList)
                            {
                                string code = (checkedValue.Split('§'))[0].Trim();
                                if (retVal.Contains(code))
                                {
                                    retVal.Remove(code);
                                }
                            }
                            (result[0] as object[])[0] = retVal;

                        }
                    }
                }
                var selectedParameters = GetSelectedParameters(result, inputOrOutput);
                if (selectedParameters != null && selectedParameters.Count > 0)
                {
                    // Each selected item is inserted one slot further down, through
                    // CreateModelForRowData. Only the last item writes the slot attributes, and
                    // the value handlers skip grid refreshes until UpdateIOGrid.
                    isInsertProgress = true;
                    for (int index = 0; index < selectedParameters.Count; index++)
                    {
                        var selectedParameter = selectedParameters[index];
                        if (selectedParameter != null)
                        {
                            ContextMenuInfo contextMenuInfo = new ContextMenuInfo(){
                                                       Panel = inputOrOutput,
                                                       MenuItem = "Insert",
                                                       RowData = CreateModelForRowData(index, selectedRow, selectedParameter),
                                                       Parameter = selectedParameter
                                                   };
                            // Marks the final item so ContextMenuItemSelectedHandler writes the
                            // slot attributes once, with the complete layout.
                            if (index == selectedParameters.Count - 1)
                            {
                                isLastItemInsert = true;
                            }
                            //Call the context Menu click handler 
                            ContextMenuItemSelectedHandler(contextMenuInfo);
                        }
                    }
                    UpdateIOGrid(inputOrOutput);
                    isLastItemInsert = false;
                    isInsertProgress = false;
                }

            }
        }

        /// <summary>
        /// Removes from the current group every parameter whose code is not among the "code §
        /// label" entries of the grayed list. Entries without the separator never count as a match.
        /// </summary>
        private void RemoveUnusedParametersFromGroup(IList<string> grayedoutList, IGroup currentParamGroup)
        {
            bool linkTronPmFound = false;
            List<IParameter> used = new List<IParameter>();

            foreach (IParameter parameter in currentParamGroup.GetParameters())
            {
                linkTronPmFound = false;
                foreach (var pmData in grayedoutList)
                {
                    string[] pmDetails = pmData.Split('§');
                    if ((pmDetails.Length > 1))
                    {
                        if (parameter.Id == pmDetails[0].Trim())
                        {
                            linkTronPmFound = true;
                            break;
                        }
                    }
                }
                if (!linkTronPmFound)
                {
                    currentParamGroup.RemoveParameter(parameter.Id);
                }
            }
        }

        /// <summary>
        /// Turns the 1-based row number in cell 0 into a slot limit. Row 1 gives 32 and row 11
        /// gives (64 - 20) / 2 = 22. A row number that does not parse counts as 0, which gives 33.
        /// </summary>
        private int ComputeMaxAllowed(List<string> selectedRow, int currentParamCount)
        {
            int maxAllowed = 0;
            if (selectedRow != null)
            {
                // If there are pre-configured parameters to be shown in the dialogue
                int startingPosition = 0;
                bool isParsed = Int32.TryParse(selectedRow[0], out startingPosition);
                maxAllowed = (chnnelSize - (startingPosition - 1) * 2) / 2;
            }
            return maxAllowed;
        }

        /// <summary>
        /// Sends the output dictionary to the output panel. Any other panel id gets the input
        /// dictionary.
        /// </summary>
        private void UpdateIOGrid(string ioPanel)
        {
            PanelData panelData = _guiManager.GetPanelData(ioPanel);
            if (panelData != null)
            {
                var obj = panelData.Presenter as IOScanFlatGridBusinessPresenterBase;
                if (obj != null)
                {
                    var ioScanparameterList = _inPutTableRowData;
                    if (OutPutPanel.Equals(ioPanel))
                    {
                        ioScanparameterList = _outPutTableRowData;
                    }
                    obj.UpdateGridOnProfileChange(ioScanparameterList);
                }
            }
        }

        /// <summary>
        /// Returns null when there is no function manager. Callers then treat it like a cancelled
        /// dialog.
        /// </summary>
        private Object[] DisplayComplexDialogBox(string dialoglId, object[] userData)
        {
            Object[] result = null;

            if (_functionManager != null)
            {
                result = _functionManager.DisplayComplexDialogBox(dialoglId, userData);
            }

            return result;
        }

        /// <summary>
        /// Builds the cells for the index-th inserted row: row number plus index, three empty
        /// cells, a shifted slot id and length "0". When the row number or data length does not
        /// parse, the first cell is left out and later cells move one position earlier.
        /// </summary>
        private IList<string> CreateModelForRowData(int index, List<string> refrenceRow, RAMParameters selectedRamParam)
        {
            List<string> returnList = new List<string>();
            if ((refrenceRow != null) && (selectedRamParam != null))
            {
                int rowId = 0;
                bool isParsed = Int32.TryParse(refrenceRow[0], out rowId);
                int length = 0;
                bool isDataLength = Int32.TryParse(selectedRamParam.DataLength, out length);
                if (isParsed && isDataLength)
                    returnList.Add((rowId + index).ToString());
                returnList.Add(string.Empty);
                returnList.Add(string.Empty);
                returnList.Add(string.Empty);

                // Multiple Entry of Modbus Address
                string addrType = refrenceRow[4].Substring(0, 2);
                // Cell 4 is split into a two-character prefix and a number that is advanced by
                // index with its width kept. "AB07" with index 2 gives "AB09". A number that does
                // not parse leaves the slot id cell out.
                string addrValue = refrenceRow[4].Substring(2, refrenceRow[4].Length - 2);
                int outValue = 0;
                if (Int32.TryParse(addrValue, out outValue))
                    returnList.Add(addrType + (outValue + index).ToString().PadLeft(addrValue.Length, '0'));
                returnList.Add("0");
            }
            return returnList;
        }

        /// <summary>
        /// Suppress needs no dialog; the row cells alone identify the slot, and no Parameter is
        /// set.
        /// </summary>
        private void HandleSuppressContextMenu(string inputOrOutput, List<string> selectedRow)
        {


            ContextMenuInfo contextMenuInfo =
                       new ContextMenuInfo()
                       {
                           Panel = inputOrOutput,
                           MenuItem = "Suppress",
                           RowData = selectedRow
                       };
            //Call the context Menu click handler 
            ContextMenuItemSelectedHandler(contextMenuInfo);
        }

        /// <summary>
        /// Reads the chosen codes from the first element of the dialog result. An empty selection
        /// gives an empty list before the groups are touched. Otherwise the codes are added to the
        /// current group and resolved into RAMParameters.
        /// </summary>
        private List<RAMParameters> GetSelectedParameters(Object[] result, string inputOrOutput)
        {
            RAMParameters ramParam = null;
            List<RAMParameters> selectedParameters = new List<RAMParameters>();
            List<string> selectedItemList = new List<string>(0);
            var temp = result[0] as object[];
            // The code list is read only when the inner array has more than one element. Otherwise
            // no codes are selected.
            if (temp != null && temp.Length > 1)
            {
                List<string> values;
                if ((values = temp[0] as List<string>) != null)
                {
                    if (values.Count == 0)
                        return selectedParameters;
                    selectedItemList = values;
                }
                string selectedSize = string.Empty;
                if (selectedItemList.Count > 0)
                    selectedSize = selectedItemList[0];
            }

            IList<RAMParameters> parameterList = null;

            if (InPutGridPanel.Equals(inputOrOutput))
            {
                parameterList = _inputParameterList;
                AddParametersToGroup(selectedItemList, supportedIOScan, currentIOScan);

            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                parameterList = _outputParameterList;
                AddParametersToGroup(selectedItemList, supportedIOScanOutput, currentIOScanOutput);

            }

            if (parameterList != null)
            {
                foreach (string itemValue in selectedItemList)
                {
                    string selectedItem = itemValue;
                    // The sorted list of this direction is searched first. A code found only in
                    // the RAM configuration gets a new entry with its persisted label, length rule
                    // and Modbus address. A code found in neither adds null, which the callers
                    // skip.
                    ramParam = parameterList.FirstOrDefault(item => selectedItem.Equals(item.Code));
                    if (ramParam == null)
                    {
                        if (ramConfiguration != null)
                        {
                            IParameter parameter = ramConfiguration.GetParameter(selectedItem);
                            if (parameter != null)
                            {
                                ramParam = new RAMParameters();
                                ramParam.Code = selectedItem;
                                IExtendedAttribute labelAttribute = parameter.GetAttribute("LongLabel");
                                ramParam.Label = labelAttribute != null ? labelAttribute.PersistedValueAsString() : string.Empty;
                                IExtendedAttribute valueAttr = parameter.GetAttribute(Value);
                                if (valueAttr != null)
                                {
                                    ramParam.DataLength = "2";
                                    if (valueAttr.DataType is Int16Type || valueAttr.DataType is UInt16Type)
                                        ramParam.DataLength = "2";
                                    else if (valueAttr.DataType is Int32Type || valueAttr.DataType is UInt32Type)
                                        ramParam.DataLength = "4";
                                }
                                else
                                {
                                    ramParam.DataLength = string.Empty;
                                }
                                IExtendedAttribute mbAddressAttribute = parameter.GetAttribute("mbAddress");
                                ramParam.Value = mbAddressAttribute != null ? mbAddressAttribute.AsString() : string.Empty;
                            }
                        }
                    }
                    selectedParameters.Add(ramParam);
                }
            }
            return selectedParameters;
        }
        #endregion



    }
}
