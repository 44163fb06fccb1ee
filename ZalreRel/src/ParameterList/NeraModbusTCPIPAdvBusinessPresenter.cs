/*
 * Keeps a drive's input and output IO-scanning grids in step with its parameter model. Each grid
 * row is a scanning parameter whose Value holds a Modbus address, which is resolved to a RAM
 * parameter's code, label and byte length. InitializePresenter builds the address lookups,
 * subscribes to the slot, protocol and profile attributes, and creates the row tables keyed by
 * slot Id. A profile change rebuilds both tables through LoadProfile and ConstructTableData,
 * pushes them to the grid panels and writes the byte totals back. Drag-and-drop and the Modify,
 * Add and Suppress menus edit the tables within a 64-byte budget, then switch the profile
 * attribute to Custom without reloading.
 */
using CommonParameterTemplates;
using GUIDeviceLibrary.SketchView;
using GUILibraryInterfaces.DialogBox;
using GUIManager.Architecture;
using GUIManager.Common;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;
using NeraParametersManager;
using NeraSketchViewCommon;
using ZalreRel.Properties;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using UIMessagesLibrary;
using UIMessagesLibrary.UISpecificMessages;
using CommonFmkBusinessLib;
using CommonDtmShared;
using DataTypes = ParametersManager.Descriptors.DataTypes;

namespace ZalreRel.ParameterList
{
    /// <summary>
    /// IO scanning class
    /// </summary>
    public partial class NeraModbusTCPIPAdvBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        #region private const

        /// <summary>
        /// Each profile name below is also the name of an attribute on every slot parameter; that
        /// attribute holds the slot's address under the profile. ConstructTableData reads the
        /// attribute whose name UpdateGridDataForProfileChange picked from the profile value.
        /// </summary>
        private const string DefaultProfile = "DefaultProfile";
        private const string UnityProfile = "UnityProfile";
        private const string CustomProfile = "CustomProfile";
        private const string UnitySolutionAssemblyProfile105_106 = "105/106UnitySolutionAssemblyProfile";
        private const string AssemblyProfile100_101 = "100/101AssemblyProfile";
        private const string CIPAssemblyProfile21_71 = "CIP21/71AssemblyProfile";
        private const string CIPAssemblyProfile20_70 = "CIP20/70AssemblyProfile";
        private const string EAESettingsProfile = "EAESettings";
        /// <summary>
        /// Declared alongside channelSize with the same value of 64; the size checks in this class
        /// use channelSize or the literal 64.
        /// </summary>
        private const int chnnelSize = 64;
        /// <summary>
        /// Panel ids used to fetch the grid presenters from the GUI manager. They are also compared
        /// against the panel named in drag-drop and context menu requests to choose which table an
        /// edit applies to.
        /// </summary>
        private const string OutPutPanel = "ScannerOutPutGridPanel";
        private const string InPutGridPanel = "ScannerInPutGridPanel";
        /// <summary>
        /// DeviceParameters names the model and RAM its configuration; the RAM parameters carry the
        /// mbAddress attribute that every address lookup in this class matches against.
        /// </summary>
        private const string DeviceParameters = "DeviceParameters";
        private const string Ram = "RAM";
        /// <summary>
        /// Attribute read for the human-readable label shown in each grid row and used in the "code
        /// § label" strings.
        /// </summary>
        private const string LongLabel = "LongLabel";
        /// <summary>
        /// Value written to the Modbus or EthernetIP profile attribute after a manual edit; the
        /// switch in UpdateGridDataForProfileChange maps it back to the CustomProfile attribute
        /// name.
        /// </summary>
        private const string Custom = "Custom";

        #endregion

        #region private fields

        /// <summary>
        /// Gates the two profile ValueChanged handlers: while false they skip rebuilding the
        /// tables. It is cleared around the Custom switch after an edit and around size writes in
        /// the Value handlers, then set back to true.
        /// </summary>
        private bool _shouldLoadProfile = true;
        /// <summary>
        /// Synchronized state attribute from the environment extra-data module; the Modbus profile
        /// handler does its extra work only when this reads SynchronizedNo.
        /// </summary>
        private IAttribute _connectedAtt;
        private ParametersManagerBrick _devicePm;
        private IModel deviceModel;
        private IConfiguration ramConfiguration;
        /// <summary>
        /// Current drive protocol as text. Only "Modbus" and "EthernetIP" pick a profile attribute;
        /// with any other value the profile-dependent branches do nothing.
        /// </summary>
        private string _selectedProtocol;
        private IAttribute _ethernetProfileAttribute;
        private IAttribute _modbusTcpioProfileAttribute;
        private IAttribute _driveProtocolAttribute;
        /// <summary>
        /// Model attributes that receive the byte total of the input and output rows, or a fixed 64
        /// while the Ethernet profile value is "100" or "EAEC".
        /// </summary>
        private IAttribute _inputSizeValueAttribute;
        private IAttribute _outputSizeValueAttribute;
        /// <summary>
        /// Set by every attribute change handler and cleared by the UpdateGridData action. When set
        /// and cancel is not applied, ConstructTableData writes each profile address into Value one
        /// more time.
        /// </summary>
        private bool _isProfileSelectedByUser;
        /// <summary>
        /// Name of the per-slot profile attribute last passed to LoadProfile, such as
        /// CustomProfile. Drag and menu edits read current addresses through it, and they are
        /// refused while it is null or empty.
        /// </summary>
        private string _profileAttribute;
        private GUIManagerBrick _guiManager;
        /// <summary>
        /// Row tables keyed by slot parameter Id in grid order; a null value marks an empty slot.
        /// LoadProfile replaces them, edits move values between keys without changing the keys, and
        /// the grid presenters always receive whole tables.
        /// </summary>
        private Dictionary<string, RowData> _outPutTableRowData;
        private Dictionary<string, RowData> _inPutTableRowData;
        /// <summary>
        /// Slot parameters whose Value attribute has a ValueChanged handler attached;
        /// ReleasePresenter walks the same lists to detach them, so the lists must stay the ones
        /// used for subscribing.
        /// </summary>
        private List<IParameter> _outPutScanningParameters;
        private List<IParameter> _inPutScanningParameters;
        private ParametersManagerBrick _devicePmBrick;
        private DD.FM.Architecture.FunctionsManagerBrick _functionManager;
        /// <summary>
        /// Cached byte totals of the filled rows in each table. They are recomputed after each load
        /// or edit, and HandleMenuAction and the insert dialog check them against 64.
        /// </summary>
        private int _inputSize;
        private int _outputSize;
        private bool _isDirectMode;
        private bool _isLoadProfile;
        /// <summary>
        /// object to lock while updating the dictionary
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Group names: the two IOScan groups list every selectable IO parameter, the two Current
        /// groups hold the ones placed in the grid, and the two scanning groups hold the slot
        /// parameters.
        /// </summary>
        private const string CurrentIOScanOutputParametersGroup = "AdvCurrentIOScanOutputParametersGroup";
        private const string CurrentIOScanParametersGroup = "AdvCurrentIOScanParametersGroup";
        private const string OutPutScanningParametersGroup = "InPutAdvanceScanningParameters";
        private const string InPutScanningParametersGroup = "OutPutAdvanceScanningParameters";
        private const string IOScanInputParameterGroup = "IOScanParametersGroup";
        private const string IOScanOutputParameterGroup = "IOScanOutputParametersGroup";
        /// <summary>
        /// Byte capacity per direction used by ComputeMaxAllowed to count how many 2-byte rows fit
        /// below a given row.
        /// </summary>
        private const int channelSize = 64;
        /// <summary>
        /// ParameterSelectionDialogId is the fallback dialog fed with plain string lists; the other
        /// two are used for insert and modify when the function manager reports them available.
        /// </summary>
        private const string ParameterSelectionDialogId = "PSParameterSelectionDialogExtendedId";
        private const string NewParameterSelectionDialogId = "IOScanParamSelectionDialog";
        private const string NewParameterSelectionModifyDialogId = "IOScanParamSelectionModifyDialog";
        private const string Value = "Value";
        /// <summary>
        /// Appended to kernel.DomainId to fetch the device parameters brick that holds the model,
        /// the RAM configuration and the slot parameters.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// Attribute paths resolved through parameterManagerPort.GetAttribute on the device brick;
        /// a path that resolves to nothing leaves the matching field null and its feature inactive.
        /// </summary>
        private const string ModbusTCPIOProfilePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#ModbusTCPIOAdvanceProfile|ATB#Value";
        private const string EthernetProfilePath = "MDL#DeviceParameters|CFG#RAM|PRM#CIO2|ATB#Value";
        private const string DriveProtocolPath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#DriveProtocol|ATB#Value";
        private const string InputSizeValueAttributePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#AdvanceIoScanParameter|ATB#InputSize";
        private const string OutputSizeValueAttributePath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#AdvanceIoScanParameter|ATB#OutputSize";
        private const string ExtraDataPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Per-slot flag updated by the Value handlers; how it is computed depends on isDirectMode.
        /// </summary>
        private const string MODIFIED_PS_ATTR = "ModifiedPS";
        private const string SystemExtraPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Read through the environment extra-data brick. The Modbus profile handler resets it to
        /// false, and ConstructTableData checks it before the extra user-selection write.
        /// </summary>
        private const string IsCancelApplied = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsCancelApplied";

        /// <summary>
        /// Appended to the domain id and EnvironmentModuleElementId to build a full attribute path,
        /// which is why it starts with a separator.
        /// </summary>
        private const string SynchronizedPath = "|MDL#Environment|CFG#States|" +
               "CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SynchronizedNo = "NO";

        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// Strings of the form "code § label" offered by the fallback dialog. The WithDataLength2
        /// variants keep only 2-byte parameters, for use when just 2 bytes remain.
        /// </summary>
        private IList<string> _inputRamParameterNameList;
        private IList<string> _inputRamParameterNameListWithDataLength2;
        private IList<string> _outputRamParameterNameList;
        private IList<string> _outputRamParameterNameListWithDataLength2;
        /// <summary>
        /// RAM parameters of the supported input and output groups that have an mbAddress;
        /// GetSelectedParameters looks a selected code up here before trying the RAM configuration.
        /// </summary>
        private IList<RAMParameters> _inputParameterList;
        private IList<RAMParameters> _outputParameterList;
        /// <summary>
        /// The supported and current groups of each direction, fetched once by
        /// InitiliazeCurrentGroup and edited by the dialogs, ConstructTableData and the Suppress
        /// handler.
        /// </summary>
        private IGroup currentIOScan;
        private IGroup currentIOScanOutput;
        private IGroup supportedIOScan;
        private IGroup supportedIOScanOutput;
        /// <summary>
        /// Maps an mbAddress string to [parameter Id, long label, byte length]. The first parameter
        /// registered for an address wins; a missing address falls back to a scan of the RAM
        /// configuration.
        /// </summary>
        private Dictionary<string, List<string>> _mbAddressRamParameterDict;
        /// <summary>
        /// True only while the last item of a multi-item insert is handled, so
        /// ContextMenuItemSelectedHandler writes the tables to the model once at the end of the
        /// batch.
        /// </summary>
        private bool isLastItemInsert;
        /// <summary>
        /// Built by LoadParametersForIOScan and keyed by mbAddress, with the Mnemo attribute, not
        /// the Id, as the first entry.
        /// </summary>
        private Dictionary<string, List<string>> ramParameterDict;
        /// <summary>
        /// True when the kernel runs in DtmMode.Direct; it changes the arguments of the Value
        /// writes and how ModifiedPS is derived.
        /// </summary>
        private bool isDirectMode;
        /// <summary>
        /// Set for the whole of a multi-item insert; the Value handlers then skip their per-change
        /// grid refresh and model writes wait for the last item.
        /// </summary>
        private bool isInsertOrSuppressInProgress;
        /// <summary>
        /// True while LoadProfile runs; the Value handlers then skip refreshing the grid, because
        /// LoadProfile sends both tables at the end.
        /// </summary>
        private bool isLoadProfile;
        /// <summary>
        /// True only for the span of the unsynchronized branch of the Modbus profile handler.
        /// </summary>
        private bool IsProfilePersisted;
        /// <summary>
        /// Filled by LoadParametersForIOScan and returned for the GetParameterList info request.
        /// </summary>
        private IList<RAMParameters> _parameterList;
        private NeraParametersManagerBrick _neraParametersManagerBrick;
        /// <summary>
        /// Boolean IsCancelApplied attribute; stays null when the extra-data brick or its port is
        /// missing, and every reader checks for null.
        /// </summary>
        private IAttribute isCancelClicked;

        #endregion

        #region public Method

        /// <summary>
        /// Initializes the presenter.
        /// </summary>
        /// <param name="paramPanelId">The parameter panel id.</param>
        /// <returns></returns>
        public override bool InitializePresenter(string paramPanelId)
        {
            // Initialization continues when the device brick is not a NeraParametersManagerBrick;
            // the model fields then stay null and ret reports the failure to the caller.
            bool ret = true;
            panelId = paramPanelId;

            // The brick is looked up by domain id plus the fixed module suffix; _devicePm and
            // _devicePmBrick are assigned only when the cast to the Nera brick succeeds.
            var elt = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            string path = kernel.DomainId + EnvironmentModuleElementId + SynchronizedPath;
            this._connectedAtt = ElementPath.GetAttribute(path, kernel);
            this._neraParametersManagerBrick = elt as NeraParametersManagerBrick;
            if (_neraParametersManagerBrick != null)
            {
                this._devicePmBrick = this._neraParametersManagerBrick;
                this._devicePm = elt;
                this.deviceModel = this._devicePm.GetModel(DeviceParameters);
                // The RAM configuration is the search space for GetParamFromMbaddress and the
                // fallback source for AddParametersToGroup and GetSelectedParameters.
                this.ramConfiguration = this.deviceModel.GetConfiguration(Ram);

                // The size attributes are resolved here so that every later profile load, edit and
                // Value change can write the byte totals back.
                this._inputSizeValueAttribute = this._neraParametersManagerBrick.parameterManagerPort.GetAttribute(InputSizeValueAttributePath);
                this._outputSizeValueAttribute = this._neraParametersManagerBrick.parameterManagerPort.GetAttribute(OutputSizeValueAttributePath);
            }
            else
            {
                ret = false;
            }

            // Supplies the parameter selection dialogs opened from the context menus;
            // DisplayComplexDialogBox returns null while it is null.
            this._functionManager = kernel.ElementsProvider.GetElement<DD.FM.Architecture.FunctionsManagerBrick>(kernel.DomainId + "#FunctionModule#FunctionModule.DD.UserFunctions");

            this.isDirectMode = (kernel.DtmMode == DtmMode.Direct);
            // The first registered GUI manager is used to find the grid panels by id, so at least
            // one must be registered.
            this._guiManager = kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];
            // Address lookups and the "code § label" lists are built first; the Value handlers
            // consult the address dictionary and scan the RAM configuration only when it lacks an
            // entry.
            this.LoadIoParametersFromModel();

            // Attaches the Value handlers of the input and then the output slot parameters; the
            // handlers act only on slots whose Id is a key in the row tables created next.
            this.InitializeChannelSlots();
            _outPutTableRowData = new Dictionary<string, RowData>();
            _inPutTableRowData = new Dictionary<string, RowData>();
            InitiliazeCurrentGroup();
            // Runs after the tables exist. It also reads _selectedProtocol, which lets the first
            // UpdateGridData request choose the right profile attribute.
            RegisterForProfileChangeAttribute();

            // The null-conditional chain leaves isCancelClicked null instead of throwing when the
            // kernel, the brick or its port is missing.
            var env = kernel?.ElementsProvider?.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(kernel?.DomainId + SystemExtraPath);
            this.isCancelClicked = env?.parameterManagerPort?.GetAttribute(IsCancelApplied);

            // The non-short-circuit & still runs the base initialization when ret is already
            // false.
            return ret & base.InitializePresenter(paramPanelId);
        }

        /// <summary>
        /// Treat current request
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // PerformActionRqst requests go to GetNotificationInfo; GetInfoRqst requests are
            // answered by their id, and anything unrecognised yields null.
            UiResponseMessage res = null;

            var message = request as PerformActionRqst;
            if (request != null)
            {
                if (message != null)
                {
                    res = this.GetNotificationInfo(message);
                }
            }

            if (request != null)
            {
                if (request is GetInfoRqst infoRqst)
                {
                    // IsPS3FDT is answered by the base class implementation; the GetInfoIdValue
                    // declared in this class, which handles GetParameterList, is not reached from
                    // here.
                    if (infoRqst.InfoId != null && infoRqst.InfoId == "IsPS3FDT")
                    {
                        res = base.GetInfoIdValue(infoRqst.InfoId);
                    }

                    // GetProfile returns the raw Modbus profile value whichever protocol is
                    // selected, and it needs the Modbus profile attribute to be resolved.
                    if ("GetProfile".Equals(infoRqst.InfoId) && this._modbusTcpioProfileAttribute != null)
                    {
                        return new GetInfoRsp(this.panelId) { Value = this._modbusTcpioProfileAttribute.AsString() };
                    }
                    else if ("SEPStatus".Equals(infoRqst.InfoId))
                    {
                        // SEPStatus is answered with the single entry point information, or false
                        // when there is no kernel.
                        return new GetInfoRsp(this.panelId) { Value = this.GetSinglEntryPointStatus() };
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Releases the presenter.
        /// </summary>
        /// <returns></returns>
        public override bool ReleasePresenter()
        {
            // The profile, protocol and per-parameter Value handlers are detached.
            if (this._inPutScanningParameters != null)
            {
                foreach (IParameter param in this._inPutScanningParameters)
                {
                    IExtendedAttribute valAtt = param.GetAttribute(Value);
                    if (valAtt != null)
                    {
                        valAtt.ValueChanged -= this.valAtt_ValueChangedInPutScanningParameters;
                    }
                }
            }

            if (this._outPutScanningParameters != null)
            {
                foreach (IParameter param in this._outPutScanningParameters)
                {
                    IExtendedAttribute valAtt = param.GetAttribute(Value);
                    if (valAtt != null)
                    {
                        valAtt.ValueChanged -= this.valAtt_ValueChangedOutPutScanningParameters;
                    }
                }
            }

            if (this._modbusTcpioProfileAttribute != null)
            {
                this._modbusTcpioProfileAttribute.ValueChanged -= this.modbusTCPIOProfileAttribute_ValueChanged;
            }

            if (this._driveProtocolAttribute != null)
            {
                this._driveProtocolAttribute.ValueChanged -= this.DriveProtocolAttribute_ValueChanged;
            }

            if (this._ethernetProfileAttribute != null)
            {
                this._ethernetProfileAttribute.ValueChanged -= this.EthernetProfileAttribute_ValueChanged;
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Gets the information identifier value.
        /// </summary>
        /// <param name="infoId">The information identifier.</param>
        /// <returns></returns>
        public UiResponseMessage GetInfoIdValue(string infoId)
        {
            // Any non-empty id gets a response carrying that id; only GetParameterList also fills
            // Value, with _parameterList.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var result = new GetInfoRsp(panelId) { InfoId = infoId };

            if (infoId == "GetParameterList")
            {
                result.Value = this.GetParameterList();
            }

            return result;
        }

        /// <summary>
        /// Gets the notification information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public UiResponseMessage GetNotificationInfo(PerformActionRqst request)
        {
            // Each known action answers with a PerformActionRspExt whose Result is the handler's
            // return value; a null request or action id gives null.
            if (request != null && request.ActionId != null)
            {
                var result = new PerformActionRspExt(panelId) { ActionId = request.ActionId };
                switch (request.ActionId)
                {
                    // Clearing _isProfileSelectedByUser first means ConstructTableData skips its
                    // extra user-selection write during this rebuild.
                    case "UpdateGridData":
                        this._isProfileSelectedByUser = false;
                        string selectedProfile = string.Empty;
                        if ("Modbus".Equals(this._selectedProtocol))
                        {
                            if (this._modbusTcpioProfileAttribute != null)
                            {
                                selectedProfile = this._modbusTcpioProfileAttribute.AsString();
                            }

                            // An empty Modbus profile falls back to UnityProfile and an empty
                            // EthernetIP profile to "UNCG"; with any other protocol the profile
                            // passed on stays empty.
                            if (string.Empty.Equals(selectedProfile))
                            {
                                selectedProfile = UnityProfile;
                            }
                        }
                        else if ("EthernetIP".Equals(this._selectedProtocol))
                        {
                            if (this._ethernetProfileAttribute != null)
                            {
                                selectedProfile = this._ethernetProfileAttribute.AsString();
                            }

                            if (string.Empty.Equals(selectedProfile))
                            {
                                selectedProfile = "UNCG";
                            }
                        }

                        // The action result is the profile string that was passed on, because
                        // UpdateGridDataForProfileChange returns its argument unchanged.
                        result.Result = this.UpdateGridDataForProfileChange(selectedProfile);
                        return result;

                    // Arguments of the wrong type arrive as null: DragDropHandler then changes
                    // nothing and returns true, and ProcessContextMenuSelection returns false.
                    case "DragDroped":
                        result.Result = this.DragDropHandler(request.Arguments as DragDropInfo);
                        return result;

                    case "ShowParameterSelection":
                        result.Result = this.ProcessContextMenuSelection(request.Arguments as object[]);
                        return result;
                }
            }

            // Unknown action ids and requests without an action id fall through to null.
            return null;
        }

        /// <summary>
        /// Determines whether [is different from factory value] [the specified att].
        /// </summary>
        /// <param name="att">The att.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if [is different from factory value] [the specified att]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            // Compares display strings, so two values that render the same count as equal; a null
            // attribute or an empty value reports no difference.
            bool isDifferent = false;

            if (attribute != null && !string.IsNullOrEmpty(value))
            {
                isDifferent = (attribute.AsDisplayedValue() != value);
            }

            return isDifferent;
        }

        /// <summary>
        /// function to initialize grid data on startup
        /// </summary>
        private void InitiliazeCurrentGroup()
        {
            // The supported groups list every selectable IO parameter, and the current groups
            // mirror what sits in the grid. The groups stay null when the kernel or the device
            // model is missing.
            if (kernel != null && deviceModel != null)
            {
                this.supportedIOScan = this.deviceModel.GetGroup(IOScanInputParameterGroup);
                this.supportedIOScanOutput = this.deviceModel.GetGroup(IOScanOutputParameterGroup);
                this.currentIOScan = this.deviceModel.GetGroup(CurrentIOScanParametersGroup);
                this.currentIOScanOutput = this.deviceModel.GetGroup(CurrentIOScanOutputParametersGroup);
            }
        }

        /// <summary>
        /// Reads the protocol and profile attributes and subscribes the handlers that
        /// ReleasePresenter unsubscribes; the current protocol is taken from the drive protocol.
        /// </summary>
        private void RegisterForProfileChangeAttribute()
        {
            // Without the Nera brick no attribute is resolved, so nothing is subscribed and
            // _selectedProtocol stays null.
            if (this._neraParametersManagerBrick != null)
            {
                this._modbusTcpioProfileAttribute = this._neraParametersManagerBrick.parameterManagerPort.GetAttribute(ModbusTCPIOProfilePath);
                this._driveProtocolAttribute = this._neraParametersManagerBrick.parameterManagerPort.GetAttribute(DriveProtocolPath);
                this._ethernetProfileAttribute = this._neraParametersManagerBrick.parameterManagerPort.GetAttribute(EthernetProfilePath);
            }

            if (this._modbusTcpioProfileAttribute != null)
            {
                this._modbusTcpioProfileAttribute.ValueChanged += this.modbusTCPIOProfileAttribute_ValueChanged;
            }

            if (this._driveProtocolAttribute != null)
            {
                this._selectedProtocol = this._driveProtocolAttribute.AsString();
                this._driveProtocolAttribute.ValueChanged += this.DriveProtocolAttribute_ValueChanged;
            }

            if (this._ethernetProfileAttribute != null)
            {
                this._ethernetProfileAttribute.ValueChanged += this.EthernetProfileAttribute_ValueChanged;
            }
        }

        /// <summary>
        /// Drive protocol attribute value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="att">The att.</param>
        private void DriveProtocolAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // A protocol switch reloads the grid from the profile attribute of the new protocol;
            // for any other protocol the tables stay as they are.
            this._isProfileSelectedByUser = true;
            this._selectedProtocol = attribute.AsString();
            if ("Modbus".Equals(this._selectedProtocol))
            {
                string profileValue = this._modbusTcpioProfileAttribute.AsString();
                this.UpdateGridDataForProfileChange(profileValue);
            }

            if ("EthernetIP".Equals(this._selectedProtocol) && this._ethernetProfileAttribute != null)
            {
                string profileValue = this._ethernetProfileAttribute.AsString();
                this.UpdateGridDataForProfileChange(profileValue);
            }
        }

        /// <summary>
        /// Ethe rnet protoco profile changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="att">The att.</param>
        private void EthernetProfileAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // The user flag is set even while _shouldLoadProfile is false, so the Custom switch
            // made after an edit still marks the profile as chosen by the user.
            this._isProfileSelectedByUser = true;
            if (this._shouldLoadProfile)
            {
                this.UpdateGridDataForProfileChange(attribute.AsString());
            }
        }

        /// <summary>
        /// modbus protocol profile changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="att">The att.</param>
        private void modbusTCPIOProfileAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // Reloads from the new Modbus profile unless an edit in progress has cleared
            // _shouldLoadProfile.
            this._isProfileSelectedByUser = true;
            if (this._shouldLoadProfile)
            {
                this.UpdateGridDataForProfileChange(attribute.AsString());
            }

            // When the environment reports not synchronized, IsCancelApplied is reset to false
            // and, under EthernetIP, the grid is reloaded from the Ethernet profile, so a Modbus
            // profile change also refreshes an EthernetIP layout.
            if (this._connectedAtt != null && this._connectedAtt.AsString().Equals(SynchronizedNo))
            {
                this.IsProfilePersisted = true;
                if (this.isCancelClicked != null)
                {
                    this.isCancelClicked?.ChangeFrom(this, false, true);
                }

                if ("EthernetIP".Equals(this._selectedProtocol))
                {
                    this._isProfileSelectedByUser = true;
                    if (this._shouldLoadProfile)
                    {
                        if (this._ethernetProfileAttribute != null)
                        {
                            string profileValue = this._ethernetProfileAttribute.AsString();
                            this.UpdateGridDataForProfileChange(profileValue);
                        }
                    }
                }

                this.IsProfilePersisted = false;
            }
        }

        /// <summary>
        /// update data in grid when profile change
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        private object UpdateGridDataForProfileChange(string profile)
        {
            // The totals are zeroed first because LoadProfile adds each row's length to them.
            string selectedProfile = string.Empty;
            this._inputSize = 0;
            this._outputSize = 0;
            // Maps the profile value to the attribute name read on each slot, for example "20" to
            // CIPAssemblyProfile20_70 or "ATV6XXDFB" to UnityProfile. A value not listed leaves
            // selectedProfile empty.
            switch (profile)
            {
                case "20":
                    selectedProfile = CIPAssemblyProfile20_70;
                    break;
                case "21":
                    selectedProfile = CIPAssemblyProfile21_71;
                    break;
                case "UNCG":
                    selectedProfile = UnitySolutionAssemblyProfile105_106;
                    break;
                case "100":
                    selectedProfile = AssemblyProfile100_101;
                    break;
                case "Default":
                    selectedProfile = DefaultProfile;
                    break;
                case "Custom":
                    selectedProfile = CustomProfile;
                    break;
                case "ATV6XXDFB":
                    selectedProfile = UnityProfile;
                    break;
                case "EAEC":
                    selectedProfile = EAESettingsProfile;
                    break;
            }

            // LoadProfile rebuilds both tables, adds the row lengths into _inputSize and
            // _outputSize and refreshes both grids.
            this.LoadProfile(selectedProfile);

            if (this._inputSizeValueAttribute != null)
            {
                // Ethernet profiles "100" and "EAEC" pin both size attributes to 64 whatever the
                // rows add up to; otherwise the total is written, e.g. three 2-byte rows and one
                // 4-byte row give 10.
                if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                {
                    this._inputSizeValueAttribute.ChangeFrom(this, 64, true);
                }
                else
                {
                    this._inputSizeValueAttribute.ChangeFrom(this, this._inputSize, true);
                }
            }

            if (this._outputSizeValueAttribute != null)
            {
                if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                {
                    this._outputSizeValueAttribute.ChangeFrom(this, 64, true);
                }
                else
                {
                    this._outputSizeValueAttribute.ChangeFrom(this, this._outputSize, true);
                }
            }

            return profile;
        }

        /// <summary>
        /// initializes  application parameters
        /// along with the groups to be read by the grid
        /// for initializing Channel Slots for IOScanning
        /// </summary>
        private void LoadIOScanningOutputParameter()
        {
            // Reads the slot parameters of the group named by OutPutScanningParametersGroup. The
            // list stays null when that group is absent, and LoadProfile then skips the output
            // table.
            if (this._devicePm != null)
            {
                var model = this._devicePm.GetModel(DeviceParameters);

                var paramGroupOutput = model.GetGroup(OutPutScanningParametersGroup);
                if (paramGroupOutput != null)
                {
                    _outPutScanningParameters = new List<IParameter>();
                    IList<IParameter> listOfParameters = paramGroupOutput.GetParameters();
                    if (listOfParameters != null)
                    {
                        foreach (IParameter param in listOfParameters)
                        {
                            _outPutScanningParameters.Add(param);
                            IExtendedAttribute valAtt = param.GetAttribute(Value);
                            if (valAtt != null)
                            {
                                valAtt.ValueChanged += this.valAtt_ValueChangedOutPutScanningParameters;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the output row of the slot whose Value changed, re-totals the output bytes,
        /// refreshes the grid and updates ModifiedPS. It runs under lockObj, so the row rebuild and
        /// the total see one consistent dictionary.
        /// </summary>
        private void valAtt_ValueChangedOutPutScanningParameters(object sender, IAttribute attribute)
        {
            lock (this.lockObj)
            {
                var parameter = attribute.Parent as IParameter;
                // Only slots already keyed in the output table are handled; changes on other
                // parameters are ignored.
                if (parameter != null && this._outPutTableRowData.ContainsKey(parameter.Id))
                {
                    var data = new RowData { Id = parameter.Id };

                    // An address of "0" empties the slot. Any other value is resolved first
                    // through _mbAddressRamParameterDict and then by a scan of the RAM
                    // configuration.
                    if (attribute.AsString() != "0")
                    {
                        List<string> paramDetails = null;
                        data.Address = attribute.AsString();

                        if (null != this._mbAddressRamParameterDict &&
                               this._mbAddressRamParameterDict.TryGetValue(attribute.AsString(), out paramDetails))
                        {
                            if (paramDetails != null)
                            {
                                // Dictionary entries hold [Id, long label, byte length] in that
                                // order.
                                data.Code = paramDetails[0];
                                data.LongLabel = paramDetails[1];
                                data.Length = paramDetails[2];
                            }
                        }
                        else
                        {
                            // An address found in neither place leaves Code, LongLabel and Length
                            // null, while the row still shows its address.
                            this.GetParamFromMbaddress(ref data);
                        }

                        this._outPutTableRowData[parameter.Id] = data;
                    }
                    else
                    {
                        this._outPutTableRowData[parameter.Id] = null;
                    }

                    // While false, the profile handlers do not reload the grid; it is set back to
                    // true once the size and grid updates are done.
                    this._shouldLoadProfile = false;
                    this._outputSize = 0;

                    // Convert.ToInt16 turns a null Length into 0, so unresolved rows add nothing:
                    // lengths 2, 4 and null give 6.
                    foreach (var item in this._outPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            this._outputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                    {
                        this._outputSizeValueAttribute.ChangeFrom(this, 64);
                    }
                    else
                    {
                        this._outputSizeValueAttribute.ChangeFrom(this, this._outputSize);
                    }

                    // During LoadProfile or a multi-item insert the grid is refreshed once by the
                    // caller instead of on every Value change.
                    if (!this.isLoadProfile && !this.isInsertOrSuppressInProgress)
                    {
                        var panel = this._guiManager.GetPanelData(OutPutPanel);
                        if (panel != null && panel.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                        {
                            presenter.UpdateGridOnProfileChange(this._outPutTableRowData);
                        }
                    }

                    this._shouldLoadProfile = true;
                    // Offline, ModifiedPS follows the attribute's Modified flag. In direct mode it
                    // is true when the displayed Value differs from the displayed FactoryValue,
                    // and false when there is no FactoryValue.
                    var modifiedAtt = parameter.GetAttribute(MODIFIED_PS_ATTR);
                    IAttribute factoryValueAtt = null;
                    bool isDiffFromFactoryValue = false;
                    if (parameter != null)
                    {
                        factoryValueAtt = parameter.GetAttribute("FactoryValue");
                        if (factoryValueAtt != null && this.isDirectMode)
                        {
                            isDiffFromFactoryValue = IsDifferentFromFactoryValue(factoryValueAtt, attribute.AsDisplayedValue());
                        }

                        if (modifiedAtt != null)
                        {
                            if (!this.isDirectMode)
                            {
                                modifiedAtt.ChangeFrom(this, attribute.Modified, true);
                            }
                            else
                            {
                                modifiedAtt.ChangeFrom(this, isDiffFromFactoryValue, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gets the output parameters from modbus mem address
        /// </summary>
        /// <param name="modbusAddress"></param>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        public bool GetParamFromMbaddress(string mbAddress, out List<string> paramDetails)
        {
            // Walks the RAM configuration for the first parameter whose persisted mbAddress string
            // equals mbAddress exactly, so "010" does not match "10". Text that is not a number
            // from 0 to 65535 finds nothing. On a match paramDetails holds the Id, the long label
            // when present and the length.
            bool isFound = false;
            ushort address;
            paramDetails = new List<string>();

            if (ushort.TryParse(mbAddress, out address))
            {
                foreach (var ram in this.ramConfiguration.GetParameters())
                {
                    var mbAddressAtt = ram.GetAttribute("mbAddress");
                    if (mbAddressAtt != null && mbAddressAtt.PersistedValueAsString() == mbAddress)
                    {
                        isFound = true;
                        paramDetails.Add(ram.Id);
                        IExtendedAttribute longLabelAtt = ram.GetAttribute(LongLabel);
                        if (longLabelAtt != null)
                        {
                            string longLabel = longLabelAtt.AsString();
                            paramDetails.Add(longLabel);
                        }

                        IExtendedAttribute valueAttribute = ram.GetAttribute(Value);
                        // Length in bytes: 32-bit integer types give "4", while 16-bit types, any
                        // other type or a missing Value attribute give "2".
                        string length = "2";
                        if (valueAttribute != null)
                        {
                            if (valueAttribute.DataType is DataTypes.Int16Type || valueAttribute.DataType is DataTypes.UInt16Type)
                            {
                                length = "2";
                            }
                            else if (valueAttribute.DataType is DataTypes.Int32Type || valueAttribute.DataType is DataTypes.UInt32Type)
                            {
                                length = "4";
                            }
                        }

                        paramDetails.Add(length);
                        break;
                    }
                }
            }

            return isFound;
        }

        /// <summary>
        /// Same search as the public overload, but it fills the row in place. When nothing matches,
        /// the row keeps its address and its code, label and length stay null.
        /// </summary>
        private void GetParamFromMbaddress(ref RowData data)
        {
            ushort address;
            if (ushort.TryParse(data.Address, out address))
            {
                foreach (var ram in this.ramConfiguration.GetParameters())
                {
                    var mbAddressAtt = ram.GetAttribute("mbAddress");
                    if (mbAddressAtt != null && mbAddressAtt.PersistedValueAsString() == data.Address)
                    {
                        IExtendedAttribute longLabelAtt = ram.GetAttribute(LongLabel);
                        if (longLabelAtt != null)
                        {
                            string longLabel = longLabelAtt.AsString();
                            data.LongLabel = longLabel;
                        }

                        data.Code = ram.Id;

                        IExtendedAttribute valueAttribute = ram.GetAttribute(Value);
                        string length = "2";
                        if (valueAttribute != null)
                        {
                            if (valueAttribute.DataType is DataTypes.Int16Type || valueAttribute.DataType is DataTypes.UInt16Type)
                            {
                                length = "2";
                            }
                            else if (valueAttribute.DataType is DataTypes.Int32Type || valueAttribute.DataType is DataTypes.UInt32Type)
                            {
                                length = "4";
                            }
                        }

                        data.Length = length;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the output handler for the input table, _inputSize and the input panel; an
        /// entry from the dictionary is used only when it is non-empty.
        /// </summary>
        private void valAtt_ValueChangedInPutScanningParameters(object sender, IAttribute attribute)
        {
            lock (this.lockObj)
            {
                var parameter = attribute.Parent as IParameter;
                if (parameter != null && this._inPutTableRowData.ContainsKey(parameter.Id))
                {
                    var data = new RowData { Id = parameter.Id };
                    if (attribute.AsString() != "0")
                    {
                        List<string> paramDetails = null;
                        data.Address = attribute.AsString();
                        if (this._mbAddressRamParameterDict != null &&
                           this._mbAddressRamParameterDict.TryGetValue(attribute.AsString(), out paramDetails))
                        {
                            if (paramDetails != null && paramDetails.Count > 0)
                            {
                                data.Code = paramDetails[0];
                                data.LongLabel = paramDetails[1];
                                data.Length = paramDetails[2];
                            }
                        }
                        else
                        {
                            this.GetParamFromMbaddress(ref data);
                        }

                        this._inPutTableRowData[parameter.Id] = data;
                    }
                    else
                    {
                        this._inPutTableRowData[parameter.Id] = null;
                    }

                    this._shouldLoadProfile = false;
                    this._inputSize = 0;
                    foreach (var item in this._inPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            this._inputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                    {
                        this._inputSizeValueAttribute.ChangeFrom(this, 64);
                    }
                    else
                    {
                        this._inputSizeValueAttribute.ChangeFrom(this, this._inputSize);
                    }

                    if (!this.isLoadProfile && !this.isInsertOrSuppressInProgress)
                    {
                        GUIManager.Common.PanelData panel = this._guiManager.GetPanelData(InPutGridPanel);
                        if (panel != null)
                        {
                            if (panel.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                            {
                                presenter.UpdateGridOnProfileChange(this._inPutTableRowData);
                            }
                        }
                    }

                    this._shouldLoadProfile = true;
                    var modifiedAtt = parameter.GetAttribute(MODIFIED_PS_ATTR);
                    IAttribute factoryValueAtt = null;
                    bool isDiffFromFactoryValue = false;
                    if (parameter != null)
                    {
                        factoryValueAtt = parameter.GetAttribute("FactoryValue");
                        if (factoryValueAtt != null && this.isDirectMode)
                        {
                            isDiffFromFactoryValue = IsDifferentFromFactoryValue(factoryValueAtt, attribute.AsDisplayedValue());
                        }

                        if (modifiedAtt != null)
                        {
                            if (!this.isDirectMode)
                            {
                                modifiedAtt.ChangeFrom(this, attribute.Modified, true);
                            }
                            else
                            {
                                modifiedAtt.ChangeFrom(this, isDiffFromFactoryValue, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// initializes input application parameters
        /// along with the groups to be read by the grid
        /// for initializing Channel Slots for IOScanning
        /// </summary>
        private void LoadIOScanningInputParameter()
        {
            // Reads the slot parameters of the group named by InPutScanningParametersGroup. The
            // list stays null when that group is absent, and LoadProfile then skips the input
            // table.
            if (this._devicePm != null)
            {
                var model = this._devicePm.GetModel(DeviceParameters);

                var paramGroup = model.GetGroup(InPutScanningParametersGroup);
                if (paramGroup != null)
                {
                    _inPutScanningParameters = new List<IParameter>();
                    IList<IParameter> listOfParameters = paramGroup.GetParameters();
                    if (listOfParameters != null)
                    {
                        foreach (IParameter param in listOfParameters)
                        {
                            _inPutScanningParameters.Add(param);
                            IExtendedAttribute valAtt = param.GetAttribute(Value);
                            if (valAtt != null)
                            {
                                valAtt.ValueChanged += this.valAtt_ValueChangedInPutScanningParameters;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// get the parameter list
        /// </summary>
        /// <returns></returns>
        private object GetParameterList()
        {
            // Holds whatever LoadParametersForIOScan last built, and null before that has run.
            return this._parameterList;
        }

        /// <summary>
        /// Initializes the channel slots.
        /// </summary>
        private void InitializeChannelSlots()
        {
            // Input before output; each only fills its slot list and attaches Value handlers, and
            // no rows are built here.
            this.LoadIOScanningInputParameter();
            this.LoadIOScanningOutputParameter();
        }

        /// <summary>
        /// Loads the profile.
        /// </summary>
        /// <param name="profile">The profile.</param>
        private void LoadProfile(string profile)
        {
            // isLoadProfile stays set for the whole rebuild, so Value handlers that run meanwhile
            // update rows and totals but leave the grid refresh to the final
            // SendRowTabelToGridForProfile.
            this.isLoadProfile = true;
            // Recorded so that later drag and menu edits read addresses from the same profile
            // attribute.
            this._profileAttribute = profile;
            this._inputSize = 0;
            this._outputSize = 0;
            var timer = new Stopwatch();
            if (this._outPutScanningParameters != null)
            {
                timer.Start();
                // A null slot list leaves the previous table of that direction in place, and its
                // total stays 0.
                this._outPutTableRowData = this.ConstructTableData(this.currentIOScanOutput, profile, this._outPutScanningParameters, ref this._outputSize);
                timer.Reset();
            }

            if (this._inPutScanningParameters != null)
            {
                timer.Start();
                this._inPutTableRowData = this.ConstructTableData(this.currentIOScan, profile, this._inPutScanningParameters, ref this._inputSize);
                timer.Reset();
            }

            timer.Start();
            this.SendRowTabelToGridForProfile();
            timer.Stop();
            this.isLoadProfile = false;
        }

        /// <summary>
        /// Tries the dictionary first and the RAM scan second. It returns false with an empty
        /// paramDetails when neither knows the address.
        /// </summary>
        private bool GetIOParameter(string mbAddress, out List<string> paramDetails)
        {
            bool isFound = false;
            paramDetails = null;
            if (null != this._mbAddressRamParameterDict &&
               this._mbAddressRamParameterDict.TryGetValue(mbAddress, out paramDetails))
            {
                isFound = true;
            }
            else
            {
                isFound = this.GetParamFromMbaddress(mbAddress, out paramDetails);
            }

            return isFound;
        }

        /// <summary>
        /// Constructs the table data.
        /// </summary>
        /// <param name="currentIoParameterGroup">The current io parameter group.</param>
        /// <param name="profile">The profile.</param>
        /// <param name="profileParameter">The profile parameter.</param>
        /// <param name="size">The size.</param>
        private Dictionary<string, RowData> ConstructTableData(IGroup currentIoParameterGroup, string profile, List<IParameter> profileParameter, ref int size)
        {
            // Builds a fresh table from the profile attribute of each slot. Each slot with a
            // nonzero address becomes a row with resolved code, label and length, its RAM
            // parameter joins the current group, and its Value receives the address. A "0" slot
            // becomes a null entry with Value 0. size adds the lengths, e.g. 2, 2 and 4 give 8.
            var tabledata = new Dictionary<string, RowData>();
            List<string> paramDetails = null;
            foreach (IParameter parameter in profileParameter)
            {
                var timer = new Stopwatch();
                timer.Start();
                paramDetails = new List<string>();
                IAttribute data = parameter.GetAttribute(Value);
                IExtendedAttribute attribute = parameter.GetAttribute(profile);

                // Slots lacking a Value or the profile attribute get no table entry at all.
                if (data != null && attribute != null)
                {
                    var rowData = new RowData { Id = parameter.Id };
                    if (attribute.AsString() != "0")
                    {
                        rowData.Address = attribute.AsString();

                        //get io parameter from address
                        if (this.GetIOParameter(attribute.AsString(), out paramDetails))
                        {
                            if (paramDetails != null)
                            {
                                rowData.Code = paramDetails[0];
                                rowData.LongLabel = paramDetails[1];
                                rowData.Length = paramDetails[2];
                            }
                        }

                        // A null Length, from an unresolved address, converts to 0 and adds
                        // nothing to size.
                        size += Convert.ToInt16(rowData.Length);
                        tabledata.Add(rowData.Id, rowData);
                        // The RAM parameter is looked up by code and added under that code, so the
                        // current group reflects the profile's layout.
                        currentIoParameterGroup.AddParameter(this.ramConfiguration?.GetParameter(rowData.Code), rowData.Code, false);
                        this.ModifyIOScanningParameters(data, attribute.AsString());
                    }
                    else
                    {
                        this.ModifyIOScanningParameters(data, "0");
                        tabledata.Add(rowData.Id, null);
                    }

                    // In both branches Value ends up holding the profile's address, "0" for an
                    // empty slot.
                    this.ModifyIOScanningParameters(data, attribute.AsString());
                    if (this._isProfileSelectedByUser && this.isCancelClicked != null && !this.isCancelClicked.AsBoolean())
                    {
                        this.ModifyIOScanningParameters(data, attribute.AsString());
                    }

                    timer.Stop();
                }
            }

            return tabledata;
        }

        /// <summary>
        /// Modifies the io scanning parameters.
        /// </summary>
        /// <param name="addressAttr">The address attribute.</param>
        /// <param name="p">The p.</param>
        private void ModifyIOScanningParameters(IAttribute addressAttr, string p)
        {
            addressAttr.ChangeFrom(this, p);
        }

        /// <summary>
        /// updates with the profile data
        /// </summary>
        private void SendRowTabelToGridForProfile()
        {
            // Pushes both whole tables to their grid presenters; a missing panel or a presenter of
            // another type is skipped.
            if (this._guiManager != null)
            {
                GUIManager.Common.PanelData outputPanelData = this._guiManager.GetPanelData(OutPutPanel);
                if (outputPanelData != null)
                {
                    if (outputPanelData.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                    {
                        presenter.UpdateGridOnProfileChange(this._outPutTableRowData);
                    }
                }

                GUIManager.Common.PanelData inputPanelData = this._guiManager.GetPanelData(InPutGridPanel);
                if (inputPanelData != null)
                {
                    if (inputPanelData.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                    {
                        presenter.UpdateGridOnProfileChange(this._inPutTableRowData);
                    }
                }
            }
        }

        /// <summary>
        /// Drags the drop handler.
        /// </summary>
        /// <param name="dragDropInfo">The drag drop information.</param>
        /// <returns></returns>
        private object DragDropHandler(DragDropInfo dragDropInfo)
        {
            // Needs a resolved protocol attribute, a loaded profile and drop info; without them
            // nothing changes. The result is always true.
            if (this._driveProtocolAttribute != null && this._profileAttribute != null &&
                !string.Empty.Equals(this._profileAttribute) && dragDropInfo != null)
            {
                bool isHandled = false;
                // A drop on the output panel moves a row within the output table and seeds the
                // input slots; any other panel is treated as input.
                if (dragDropInfo.Panel.Equals(OutPutPanel))
                {
                    isHandled = this.HandleDropAction(this._outPutScanningParameters, this._inPutScanningParameters, this._outPutTableRowData, dragDropInfo);
                }
                else
                {
                    isHandled = this.HandleDropAction(this._inPutScanningParameters, this._outPutScanningParameters, this._inPutTableRowData, dragDropInfo);
                }

                if (isHandled)
                {
                    // Tables are written into Value and CustomProfile first, so the Custom profile
                    // already holds the edited addresses when the profile attribute switches to
                    // Custom below.
                    this.UpdateIOScanChannelParameter(this._selectedProtocol);

                    if ("Modbus".Equals(this._selectedProtocol) && !string.IsNullOrEmpty(this._profileAttribute) && !this._profileAttribute.Equals(CustomProfile)
                        && this._modbusTcpioProfileAttribute != null)
                    {
                        // _shouldLoadProfile is false across the switch, so the profile handler
                        // does not rebuild the tables that were just edited.
                        this._shouldLoadProfile = false;
                        this._modbusTcpioProfileAttribute.ChangeFromString(this, Custom, false);
                    }

                    if ("EthernetIP".Equals(this._selectedProtocol) && !string.IsNullOrEmpty(this._profileAttribute) && !this._profileAttribute.Equals(CustomProfile)
                        && this._ethernetProfileAttribute != null)
                    {
                        this._shouldLoadProfile = false;
                        this._ethernetProfileAttribute.ChangeFromString(this, Custom, false);
                    }

                    this._shouldLoadProfile = true;
                    // Both totals are recomputed from the edited tables; moving a row leaves each
                    // sum unchanged.
                    this._outputSize = 0;

                    foreach (var item in this._outPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            this._outputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                    {
                        this._outputSizeValueAttribute.ChangeFrom(this, 64, true);
                    }
                    else
                    {
                        this._outputSizeValueAttribute.ChangeFrom(this, this._outputSize);
                    }

                    this._inputSize = 0;
                    foreach (var item in this._inPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            this._inputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                    {
                        this._inputSizeValueAttribute.ChangeFrom(this, 64, true);
                    }
                    else
                    {
                        this._inputSizeValueAttribute.ChangeFrom(this, this._inputSize);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Context menu item selected handler.
        /// </summary>
        /// <param name="contextMenuInfo">The context menu information.</param>
        /// <returns></returns>
        private object ContextMenuItemSelectedHandler(ContextMenuInfo contextMenuInfo)
        {
            // Same guard and follow-up as DragDropHandler, for Modify, Insert and Suppress; the
            // result is always true.
            if (this._driveProtocolAttribute != null && this._profileAttribute != null &&
                    !string.Empty.Equals(this._profileAttribute) && contextMenuInfo != null)
            {
                bool isHandled = false;
                if (contextMenuInfo.Panel.Equals(OutPutPanel))
                {
                    isHandled = this.HandleMenuAction(this._outPutScanningParameters, this._inPutScanningParameters, this._outPutTableRowData, contextMenuInfo);
                }
                else
                {
                    isHandled = this.HandleMenuAction(this._inPutScanningParameters, this._outPutScanningParameters, this._inPutTableRowData, contextMenuInfo);
                }

                if (isHandled)
                {
                    // In a multi-item insert the tables are written to the model only for the last
                    // item, which the caller signals through isLastItemInsert.
                    if (!this.isInsertOrSuppressInProgress || this.isInsertOrSuppressInProgress && this.isLastItemInsert)
                    {
                        this.UpdateIOScanChannelParameter(this._selectedProtocol);
                    }

                    if ("Modbus".Equals(this._selectedProtocol) && !string.IsNullOrEmpty(this._profileAttribute) && !this._profileAttribute.Equals(CustomProfile)
                        && this._modbusTcpioProfileAttribute != null)
                    {
                        this._shouldLoadProfile = false;
                        this._modbusTcpioProfileAttribute.ChangeFromString(this, Custom);
                    }

                    if ("EthernetIP".Equals(this._selectedProtocol) && !string.IsNullOrEmpty(this._profileAttribute) && !this._profileAttribute.Equals(CustomProfile)
                        && this._ethernetProfileAttribute != null)
                    {
                        this._shouldLoadProfile = false;
                        this._ethernetProfileAttribute.ChangeFromString(this, Custom);
                    }

                    this._shouldLoadProfile = true;
                    // Totals are recomputed after every item, so the 64-byte checks in
                    // HandleMenuAction see the earlier inserts of the same batch.
                    this._outputSize = 0;

                    foreach (var item in this._outPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            this._outputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                    {
                        this._outputSizeValueAttribute.ChangeFrom(this, 64);
                    }
                    else
                    {
                        this._outputSizeValueAttribute.ChangeFrom(this, this._outputSize);
                    }

                    this._inputSize = 0;
                    foreach (var item in this._inPutTableRowData)
                    {
                        if (item.Value != null)
                        {
                            var rowData = item.Value;
                            this._inputSize += Convert.ToInt16(rowData.Length);
                        }
                    }

                    if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                    {
                        this._inputSizeValueAttribute.ChangeFrom(this, 64);
                    }
                    else
                    {
                        this._inputSizeValueAttribute.ChangeFrom(this, this._inputSize);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the drop action.
        /// </summary>
        /// <param name="parameterList1">The parameter list1.</param>
        /// <param name="parameterList2">The parameter list2.</param>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="dragDropInfo">The drag drop information.</param>
        /// <returns></returns>
        private bool HandleDropAction(List<IParameter> parameterList1, List<IParameter> parameterList2, Dictionary<string, RowData> dictionary, DragDropInfo dragDropInfo)
        {
            // Under Modbus or EthernetIP with a non-Custom profile, every slot other than the
            // dragged row's copies its current profile address into its CustomProfile attribute,
            // so a switch to Custom keeps the layout. The dragged row's slot moves the row
            // instead.
            bool isHandled = true;
            foreach (var parameter in parameterList1)
            {
                if (!dragDropInfo.RowData.LinkedParameter.Equals(parameter.Id))
                {
                    if ("Modbus".Equals(this._selectedProtocol))
                    {
                        if (this._profileAttribute.Equals(CustomProfile))
                        {
                            continue;
                        }

                        parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                        continue;
                    }
                    else if ("EthernetIP".Equals(this._selectedProtocol))
                    {
                        if (this._profileAttribute.Equals(CustomProfile))
                        {
                            continue;
                        }

                        parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                        continue;
                    }
                }

                // The moved row keeps the dragged row's code, label, address and length, and takes
                // the code as its Id.
                var oldRowData = new RowData
                {
                    Id = dragDropInfo.RowData.Code,
                    Code = dragDropInfo.RowData.Code,
                    LongLabel = dragDropInfo.RowData.LongLabel,
                    Address = dragDropInfo.RowData.Address,
                    Length = dragDropInfo.RowData.Length
                };

                // Dropping on an empty row places the row there, then closes the gap at the
                // source. Dropping on a filled row removes the source first and inserts at the
                // target: rows A,B,C,null with C dropped on B's slot give A,C,B,null.
                if (dictionary[dragDropInfo.RowIndex] == null)
                {
                    dictionary[dragDropInfo.RowIndex] = oldRowData;
                    this.DeleteDictionaryValue(dragDropInfo.RowData.LinkedParameter, ref dictionary);
                }
                else
                {
                    this.DeleteDictionaryValue(dragDropInfo.RowData.LinkedParameter, ref dictionary);
                    this.InsertValueInDictionary(dragDropInfo.RowIndex, oldRowData, ref dictionary);
                }

                var panel = this._guiManager.GetPanelData(dragDropInfo.Panel);
                if (panel != null)
                {
                    if (panel.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                    {
                        presenter.UpdateGridOnProfileChange(dictionary);
                    }
                }
            }

            // Every slot of the other direction copies its current profile address into
            // CustomProfile too, so both tables survive the switch to Custom.
            foreach (var parameter in parameterList2)
            {
                if ("Modbus".Equals(this._selectedProtocol) && !this._profileAttribute.Equals(CustomProfile))
                {
                    parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                }
                else if ("EthernetIP".Equals(this._selectedProtocol) && !this._profileAttribute.Equals(CustomProfile))
                {
                    parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                }
            }

            return isHandled;
        }

        /// <summary>
        /// handles context menu actions
        /// </summary>
        /// <param name="parameterList1"></param>
        /// <param name="parameterList2"></param>
        /// <param name="dictionary"></param>
        /// <param name="contextMenuInfo"></param>
        /// <returns></returns>
        private bool HandleMenuAction(List<IParameter> parameterList1, List<IParameter> parameterList2, Dictionary<string, RowData> dictionary, ContextMenuInfo contextMenuInfo)
        {
            // Acts on the slot whose Id equals RowData[4]; the other slots seed CustomProfile as
            // in HandleDropAction. A Modify or Insert that would take the panel past 64 bytes
            // returns false before its row is changed.
            bool isHandled = false;
            foreach (var parameter in parameterList1)
            {
                if (!contextMenuInfo.RowData[4].Equals(parameter.Id))
                {
                    if ("Modbus".Equals(this._selectedProtocol))
                    {
                        if (this._profileAttribute.Equals(CustomProfile))
                        {
                            continue;
                        }

                        parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                        continue;
                    }
                    else if ("EthernetIP".Equals(this._selectedProtocol))
                    {
                        if (this._profileAttribute.Equals(CustomProfile))
                        {
                            continue;
                        }

                        parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                        continue;
                    }
                }

                if (contextMenuInfo.MenuItem.Equals("Modify"))
                {
                    // Modify swaps the row's length RowData[5] for the new one. At 62 bytes, a
                    // 2-byte row replaced by a 4-byte parameter gives 62-2+4=64 and is allowed; at
                    // 64 bytes the same swap gives 66 and is refused.
                    if (contextMenuInfo.Panel.EndsWith(OutPutPanel) &&
                        this._outputSize - Convert.ToInt16(contextMenuInfo.RowData[5]) + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > 64)
                    {
                        return false;
                    }

                    if (contextMenuInfo.Panel.EndsWith(InPutGridPanel) &&
                        this._inputSize - Convert.ToInt16(contextMenuInfo.RowData[5]) + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > 64)
                    {
                        return false;
                    }

                    this.HandleModifyEvent(contextMenuInfo, ref dictionary);
                    isHandled = true;
                }
                else if (contextMenuInfo.MenuItem.Equals("Insert"))
                {
                    // Insert adds the new length on top: 62+2=64 passes, while 62+4=66 fails.
                    if (contextMenuInfo.Panel.EndsWith(OutPutPanel) &&
                       this._outputSize + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > 64)
                    {
                        return false;
                    }

                    if (contextMenuInfo.Panel.EndsWith(InPutGridPanel) &&
                         this._inputSize + Convert.ToInt16(contextMenuInfo.Parameter.DataLength) > 64)
                    {
                        return false;
                    }

                    this.HandleInsertEvent(contextMenuInfo, ref dictionary);
                    isHandled = true;
                }
                else if (contextMenuInfo.MenuItem.Equals("Suppress"))
                {
                    this.HandleSuppressEvent(contextMenuInfo, ref dictionary);
                    isHandled = true;
                }
            }

            // For the other direction, EthernetIP seeds the AssemblyProfile100_101 attribute
            // instead of CustomProfile, unless that is already the current profile.
            foreach (var parameter in parameterList2)
            {
                if ("Modbus".Equals(this._selectedProtocol) && !this._profileAttribute.Equals(CustomProfile))
                {
                    parameter.GetAttribute(CustomProfile).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                }
                else if ("EthernetIP".Equals(this._selectedProtocol) && !this._profileAttribute.Equals(AssemblyProfile100_101))
                {
                    parameter.GetAttribute(AssemblyProfile100_101).ChangeFrom(this, parameter.GetAttribute(this._profileAttribute).AsString());
                }
            }

            return isHandled;
        }

        /// <summary>
        /// Removes the row at key RowData[4] and shifts later rows up, drops the RAM parameter
        /// RowData[1] from the current group of that panel, then refreshes the panel.
        /// </summary>
        private void HandleSuppressEvent(ContextMenuInfo contextMenuInfo, ref Dictionary<string, RowData> dictionary)
        {
            this.DeleteDictionaryValue(contextMenuInfo.RowData[4], ref dictionary);
            if (contextMenuInfo.Panel.Equals(OutPutPanel))
            {
                this.RemoveParametersFromGroup(this.currentIOScanOutput, contextMenuInfo.RowData[1]);
            }
            else if (contextMenuInfo.Panel.Equals(InPutGridPanel))
            {
                this.RemoveParametersFromGroup(this.currentIOScan, contextMenuInfo.RowData[1]);
            }

            var panel = this._guiManager.GetPanelData(contextMenuInfo.Panel);
            if (panel != null)
            {
                if (panel.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                {
                    presenter.UpdateGridOnProfileChange(dictionary);
                }
            }
        }

        /// <summary>
        /// Inserts the chosen parameter as a row at key RowData[4], shifting later rows down and
        /// dropping the last one. The grid is not refreshed here; the insert loop calls
        /// UpdateIOGrid once at the end.
        /// </summary>
        private void HandleInsertEvent(ContextMenuInfo contextMenuInfo, ref Dictionary<string, RowData> dictionary)
        {
            var rowData = new RowData
            {
                Id = contextMenuInfo.Parameter.Code,
                Code = contextMenuInfo.Parameter.Code,
                LongLabel = contextMenuInfo.Parameter.Label,
                Address = contextMenuInfo.Parameter.Value,
                Length = contextMenuInfo.Parameter.DataLength
            };

            this.InsertValueInDictionary(contextMenuInfo.RowData[4], rowData, ref dictionary);
        }

        /// <summary>
        /// Replaces the row at key RowData[4] in place with no shifting, then lets the grid
        /// presenter apply the menu change itself.
        /// </summary>
        private void HandleModifyEvent(ContextMenuInfo contextMenuInfo, ref Dictionary<string, RowData> dictionary)
        {
            var rowData = new RowData
            {
                Id = contextMenuInfo.Parameter.Code,
                Code = contextMenuInfo.Parameter.Code,
                LongLabel = contextMenuInfo.Parameter.Label,
                Address = contextMenuInfo.Parameter.Value,
                Length = contextMenuInfo.Parameter.DataLength
            };

            dictionary[contextMenuInfo.RowData[4]] = rowData;

            var panel = this._guiManager.GetPanelData(contextMenuInfo.Panel);
            if (panel != null)
            {
                if (panel.Presenter is IOScanFlatGridBusinessPresenterBase presenter)
                {
                    presenter.MenuItemSelectedHandler(contextMenuInfo);
                }
            }
        }

        /// <summary>
        /// Keys and values are paired by their position in the dictionary's own enumeration, and
        /// the 32-entry key array assumes a 32-row table. The 33rd value slot takes the value
        /// pushed off the end, which is dropped. Inserting X at the third key of A,B,C,… gives
        /// A,B,X,C,…; an unmatched keyValue leaves every value in place.
        /// </summary>
        private void InsertValueInDictionary(string keyValue, object data, ref Dictionary<string, RowData> dictionary)
        {
            var array = new RowData[33];
            int i = 0;
            string[] keyArray = new string[32];
            dictionary.Keys.CopyTo(keyArray, 0);
            foreach (var item in dictionary)
            {
                // The new row lands at keyValue's index and i is advanced for it, so the current
                // value of keyValue and every later row move down one index.
                if (item.Key.Equals(keyValue))
                {
                    array[i] = (RowData)data;
                    i++;
                }

                dictionary.TryGetValue(item.Key, out array[i]);

                i++;
            }

            dictionary.Clear();
            for (int j = 0; j < keyArray.Length; j++)
            {
                dictionary.Add(keyArray[j], array[j]);
            }
        }

        /// <summary>
        /// Moves every value after keyValue up one key; the last key gets null because its array
        /// slot is never set. Deleting B from A,B,C,D,… gives A,C,D,…,null. It keeps the same
        /// 32-row assumption as InsertValueInDictionary, and an unmatched key leaves the table
        /// unchanged.
        /// </summary>
        private void DeleteDictionaryValue(string keyValue, ref Dictionary<string, RowData> dictionary)
        {
            var array = new RowData[32];
            int i = 0;
            string[] keyArray = new string[32];
            dictionary.Keys.CopyTo(keyArray, 0);
            foreach (var item in dictionary)
            {
                if (!item.Key.Equals(keyValue))
                {
                    dictionary.TryGetValue(item.Key, out array[i]);
                    i++;
                }
            }

            dictionary.Clear();
            for (int j = 0; j < keyArray.Length; j++)
            {
                dictionary.Add(keyArray[j], array[j]);
            }
        }

        /// <summary>
        /// updates the parameter before sending it to driver
        /// </summary>
        private void UpdateIOScanChannelParameter(string selectedProtocol)
        {
            // Writes each slot's row address, or 0 for an empty slot, into both its Value and its
            // CustomProfile attribute, so the Custom profile matches the grid. In direct mode the
            // Value write passes false as a third argument.
            string selectedProfile = "CustomProfile";
            RowData decriptor;
            foreach (IParameter parameter in this._inPutScanningParameters)
            {
                string id = parameter.Id;
                this._inPutTableRowData.TryGetValue(id, out decriptor);

                if (decriptor != null)
                {
                    if (this.isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, decriptor.Address, false);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, decriptor.Address);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, decriptor.Address);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, decriptor.Address);
                    }
                }
                else
                {
                    if (this.isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0, false);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, 0);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, 0);
                    }
                }
            }

            foreach (IParameter parameter in this._outPutScanningParameters)
            {
                string id = parameter.Id;
                this._outPutTableRowData.TryGetValue(id, out decriptor);

                if (decriptor != null)
                {
                    if (this.isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, decriptor.Address, false);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, decriptor.Address);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, decriptor.Address);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, decriptor.Address);
                    }
                }
                else
                {
                    if (this.isDirectMode)
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0, false);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, 0);
                    }
                    else
                    {
                        parameter.GetAttribute(Value).ChangeFrom(this, 0);
                        parameter.GetAttribute(selectedProfile).ChangeFrom(this, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the parameters for io scan.
        /// </summary>
        private void LoadParametersForIOScan()
        {
            // Builds _parameterList from the supported input group, taking Code from the Mnemo
            // attribute, and fills ramParameterDict keyed by mbAddress. The type test is exact, so
            // only DeviceParameter itself qualifies, and Dictionary.Add throws ArgumentException
            // when two parameters share an mbAddress.
            this._parameterList = new List<RAMParameters>();
            if (this._devicePm != null)
            {
                this.ramParameterDict = new Dictionary<string, List<string>>();
                var model = this._devicePm.GetModel(DeviceParameters);
                var paramGroup = model.GetGroup(IOScanInputParameterGroup);

                if (paramGroup != null)
                {
                    List<string> paramDetails;
                    foreach (IParameter param in paramGroup.GetParameters())
                    {
                        if (param.GetType() == typeof(DeviceParameter))
                        {
                            var parameter = new RAMParameters();
                            paramDetails = new List<string>();
                            var codeAtt = param.GetAttribute("Mnemo");
                            if (codeAtt != null)
                            {
                                paramDetails.Add(codeAtt.AsString());
                                parameter.Code = codeAtt.AsString();
                            }
                            else
                            {
                                paramDetails.Add(string.Empty);
                                parameter.Code = string.Empty;
                            }

                            var longLabelAtt = param.GetAttribute(LongLabel);
                            if (longLabelAtt != null)
                            {
                                paramDetails.Add(longLabelAtt.AsString());
                                parameter.Label = longLabelAtt.AsString();
                            }
                            else
                            {
                                paramDetails.Add(string.Empty);
                                parameter.Label = string.Empty;
                            }

                            var valueAttribute = param.GetAttribute(Value);
                            if (valueAttribute != null)
                            {
                                parameter.DataLength = "2";
                                if (valueAttribute.DataType is DataTypes.Int16Type || valueAttribute.DataType is DataTypes.UInt16Type)
                                {
                                    parameter.DataLength = "2";
                                }
                                else if (valueAttribute.DataType is DataTypes.Int32Type || valueAttribute.DataType is DataTypes.UInt32Type)
                                {
                                    parameter.DataLength = "4";
                                }
                            }
                            else
                            {
                                parameter.DataLength = string.Empty;
                            }

                            paramDetails.Add(parameter.DataLength);

                            var dataTypeAtt = param.GetAttribute("mbAddress");
                            if (dataTypeAtt != null)
                            {
                                parameter.Value = dataTypeAtt.AsString();
                                this.ramParameterDict.Add(dataTypeAtt.AsString(), paramDetails);
                            }
                            else
                            {
                                parameter.Value = string.Empty;
                            }

                            this._parameterList.Add(parameter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// get the output and input size initialized in pm
        /// </summary>
        /// <returns></returns>
        public int[] GetProfileSize()
        {
            // Returns the cached totals as [input, output], not the size attributes, so the
            // Ethernet profiles "100" and "EAEC" still report the real row totals here.
            int[] dataSize = new int[2];
            dataSize[0] = this._inputSize;
            dataSize[1] = this._outputSize;

            return dataSize;
        }

        private object GetSinglEntryPointStatus()
        {
            // Without a kernel the info response carries a boxed false.
            if (this.kernel != null)
            {
                SingleEntryPointInformation seInfo = new SingleEntryPointInformation(this.kernel);
                return seInfo.DisplaySingleEntryPointInformation();
            }

            return false;
        }

        /// <summary>
        /// Loads the io parameters from model.
        /// </summary>
        private void LoadIoParametersFromModel()
        {
            // The input group is loaded first, so when an mbAddress appears in both groups the
            // input entry stays in _mbAddressRamParameterDict.
            this._mbAddressRamParameterDict = new Dictionary<string, List<string>>();

            this.LoadParameters(IOScanInputParameterGroup, out this._inputParameterList);
            this.LoadParameters(IOScanOutputParameterGroup, out this._outputParameterList);

            this._inputRamParameterNameList = new List<string>();
            this._inputRamParameterNameListWithDataLength2 = new List<string>();
            this._outputRamParameterNameList = new List<string>();
            this._outputRamParameterNameListWithDataLength2 = new List<string>();

            // The lists built just above are replaced through the out parameters.
            this.GetRamParameterCodeList(this._inputParameterList, out this._inputRamParameterNameList, out this._inputRamParameterNameListWithDataLength2);
            this.GetRamParameterCodeList(this._outputParameterList, out this._outputRamParameterNameList, out this._outputRamParameterNameListWithDataLength2);
        }

        /// <summary>
        /// Gets the ram parameter code list.
        /// </summary>
        /// <param name="ramParameters">The ram parameters.</param>
        /// <param name="allParameters">All parameters.</param>
        /// <param name="parametersWithDataLength2">The parameters with data length2.</param>
        private void GetRamParameterCodeList(IList<RAMParameters> ramParameters, out IList<string> allParameters, out IList<string> parametersWithDataLength2)
        {
            // Only parameters with both a code and a label enter the lists, and the 2-byte ones
            // also go into the second list.
            allParameters = new List<string>();

            parametersWithDataLength2 = new List<string>();
            foreach (var parameter in ramParameters)
            {
                if (parameter.Code != null && parameter.Label != null)
                {
                    allParameters.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", parameter.Code, parameter.Label));
                    if (parameter.DataLength.Equals("2"))
                    {
                        parametersWithDataLength2.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", parameter.Code, parameter.Label));
                    }
                }
            }
        }

        /// <summary>
        /// Loads the parameters.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="parameterList">The parameter list.</param>
        private void LoadParameters(string groupName, out IList<RAMParameters> parameterList)
        {
            // Code is the parameter Id, and only parameters with an mbAddress attribute reach
            // parameterList. An address already in _mbAddressRamParameterDict keeps its first
            // entry, and a missing Value attribute leaves DataLength empty.
            parameterList = new List<RAMParameters>();

            if (this._devicePmBrick != null)
            {
                var model = this._devicePmBrick.GetModel(DeviceParameters);
                var paramGroup = model.GetGroup(groupName);

                if (paramGroup != null)
                {
                    List<string> paramDetails;
                    foreach (IParameter param in paramGroup.GetParameters())
                    {
                        if (param != null)
                        {
                            var parameter = new RAMParameters();
                            paramDetails = new List<string>();
                            paramDetails.Add(param.Id);

                            parameter.Code = param.Id;
                            var longLabelAtt = param.GetAttribute(LongLabel);
                            if (longLabelAtt != null)
                            {
                                paramDetails.Add(longLabelAtt.AsString());
                                parameter.Label = longLabelAtt.AsString();
                            }
                            else
                            {
                                paramDetails.Add(string.Empty);
                                parameter.Label = string.Empty;
                            }

                            var valueAttribute = param.GetAttribute(Value);
                            if (valueAttribute != null)
                            {
                                parameter.DataLength = "2";
                                if (valueAttribute.DataType is DataTypes.Int16Type || valueAttribute.DataType is DataTypes.UInt16Type)
                                {
                                    parameter.DataLength = "2";
                                }
                                else if (valueAttribute.DataType is DataTypes.Int32Type || valueAttribute.DataType is DataTypes.UInt32Type)
                                {
                                    parameter.DataLength = "4";
                                }
                            }
                            else
                            {
                                parameter.DataLength = string.Empty;
                            }

                            paramDetails.Add(parameter.DataLength);

                            var dataTypeAtt = param.GetAttribute("mbAddress");
                            if (dataTypeAtt != null)
                            {
                                string address = dataTypeAtt.AsString();
                                parameter.Value = address;
                                if (!this._mbAddressRamParameterDict.ContainsKey(address))
                                {
                                    this._mbAddressRamParameterDict.Add(address, paramDetails);
                                }

                                parameterList.Add(parameter);
                            }
                            else
                            {
                                parameter.Value = string.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For the Ethernet profiles "100" and "EAEC" the attribute is pinned at 64, so the cached
        /// total is used instead; otherwise the attribute text is parsed. Without the attribute the
        /// size is 0.
        /// </summary>
        private int GetOutputSize()
        {
            int outputSize = 0;
            if (this._outputSizeValueAttribute != null)
            {
                if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                {
                    outputSize = this._outputSize;
                }
                else
                {
                    outputSize = Convert.ToInt16(this._outputSizeValueAttribute.AsString());
                }
            }

            return outputSize;
        }

        /// <summary>
        /// Input counterpart of GetOutputSize, with the same rules for the pinned profiles and the
        /// missing attribute.
        /// </summary>
        private int GetInputSize()
        {
            int inputSize = 0;
            if (this._inputSizeValueAttribute != null)
            {
                if (this._ethernetProfileAttribute != null && ("100".Equals(this._ethernetProfileAttribute.AsString()) || "EAEC".Equals(this._ethernetProfileAttribute.AsString())))
                {
                    inputSize = this._inputSize;
                }
                else
                {
                    inputSize = Convert.ToInt16(this._inputSizeValueAttribute.AsString());
                }
            }

            return inputSize;
        }

        #region Context Menu item actions

        /// <summary>
        /// Arguments are [panel id, menu item, row cells], and "Add" is handled as an insert. Only
        /// a null array or one of another length returns false; unknown menu items return true.
        /// </summary>
        private bool ProcessContextMenuSelection(object[] arguments)
        {
            bool ret = true;

            if (arguments != null && arguments.Length == 3)
            {
                string inputOrOutput = arguments[0] as string;
                string clickedMenuItem = arguments[1] as string;
                List<string> selectedRow = arguments[2] as List<string>;
                switch (clickedMenuItem)
                {
                    case "Modify":
                        this.HandleModifyContextMenu(inputOrOutput, selectedRow);
                        break;
                    case "Add":
                        this.HandleInsertContextMenu(inputOrOutput, selectedRow);
                        break;
                    case "Suppress":
                        this.HandleSuppressContextMenu(inputOrOutput, selectedRow);
                        break;
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// A panel id other than the two grid panels gives 0.
        /// </summary>
        private int GetCurrentParametersSize(string inputOrOutput)
        {
            int currentParamSize = 0;
            if (InPutGridPanel.Equals(inputOrOutput))
            {
                currentParamSize = this.GetInputSize();
            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                currentParamSize = this.GetOutputSize();
            }

            return currentParamSize;
        }

        /// <summary>
        /// Opens a single-choice selection to replace one row, applies it as a Modify through
        /// ContextMenuItemSelectedHandler, then drops the old parameter from the current group.
        /// Cell 1 of the row is its code and cell 5 its byte length.
        /// </summary>
        private void HandleModifyContextMenu(string inputOrOutput, List<string> selectedRow)
        {
            object[] result = null;
            int multiSelect = 1;
            // Resource strings follow the UI culture when the services manager provides one.
            CultureInfo culture = kernel.ServicesManager.GetUICulture();
            if (culture != null)
            {
                Resource.Culture = culture;
            }

            var dialogTitle = Resource.MODIFY_PARAMETER;
            string selectedRowParam = string.Empty;
            IList<string> all = null;
            IList<string> grayedOutParams = new List<string>();
            // A null row or an empty panel id throws ArgumentNullException before any dialog
            // opens.
            if (selectedRow == null || string.IsNullOrEmpty(inputOrOutput))
            {
                throw new ArgumentNullException("inputOrOutput + selectedRow", "One of the function arguments are null");
            }

            // The current code is read only from rows with more than two cells; otherwise it stays
            // empty.
            if (selectedRow.Count > 2)
            {
                selectedRowParam = selectedRow[1];
            }

            // The full list and the list of parameters already used are both taken for the panel;
            // an unknown panel leaves all null.
            if (InPutGridPanel.Equals(inputOrOutput))
            {
                all = this._inputRamParameterNameList;
                this.InputCurrentPMList(grayedOutParams);
            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                all = this._outputRamParameterNameList;
                this.OutputCurrentPMList(grayedOutParams);
            }

            int currentParamSize = this.GetCurrentParametersSize(inputOrOutput);
            multiSelect = 1;
            IList<string> showOnlyDataLength2 = null;

            // At a full 64 bytes a 2-byte row may only be replaced by another 2-byte parameter,
            // and this needs at least six cells. For any other row length MaxAllowed becomes 0.
            if (currentParamSize == 64)
            {
                if (selectedRow[5].Equals("2"))
                {
                    dialogTitle = Resource.MODIFY_PARAMETER1;
                    if (InPutGridPanel.Equals(inputOrOutput))
                    {
                        all = this._inputRamParameterNameListWithDataLength2;
                        this.InputCurrentPMList(grayedOutParams);
                    }
                    else if (OutPutPanel.Equals(inputOrOutput))
                    {
                        all = this._outputRamParameterNameListWithDataLength2;
                        this.OutputCurrentPMList(grayedOutParams);
                    }
                }
                else
                {
                    multiSelect = 0;
                }
            }

            var selectionType = "Single";

            // The newer dialog reads the groups themselves, so the current group is first brought
            // in line with the used parameters: missing ones are added and the rest removed.
            if (this._functionManager.IsDisplayComplexDialogBoxAvailable(NewParameterSelectionModifyDialogId))
            {
                string fullGroupName = string.Empty, currentGroupName = string.Empty;
                ParameterSelectionDialogSettings parameterSelectionDialogInput = null;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    fullGroupName = IOScanInputParameterGroup;
                    currentGroupName = CurrentIOScanParametersGroup;
                    this.AddParametersToGroup(grayedOutParams, this.supportedIOScan, this.currentIOScan);
                    this.RemoveUnusedParametersFromGroup(grayedOutParams, this.currentIOScan);
                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    fullGroupName = IOScanOutputParameterGroup;
                    currentGroupName = CurrentIOScanOutputParametersGroup;
                    this.AddParametersToGroup(grayedOutParams, this.supportedIOScanOutput, this.currentIOScanOutput);
                    this.RemoveUnusedParametersFromGroup(grayedOutParams, this.currentIOScanOutput);
                }

                parameterSelectionDialogInput = new ParameterSelectionDialogSettings(fullGroupName, currentGroupName, selectedRowParam)
                {
                    MaxAllowed = multiSelect,
                    AllowInternalParameters = true,
                    SelectionLimitByBitLength = true
                };

                result = this.DisplayComplexDialogBox(NewParameterSelectionModifyDialogId, new object[] { parameterSelectionDialogInput });
            }
            else
            {
                // The fallback dialog receives [all, grayed out, "Single", false, 1, title].
                result = this.DisplayComplexDialogBox(ParameterSelectionDialogId, new object[] { all, grayedOutParams, selectionType, false, 1, dialogTitle });
            }

            if (result != null)
            {
                // Only the first selection is used; GetSelectedParameters also adds the selected
                // parameters to the current group.
                var selectedItem = this.GetSelectedParameters(result, inputOrOutput);

                RAMParameters selectedRamParameter = null;
                if (selectedItem != null && selectedItem.Count > 0)
                {
                    selectedRamParameter = selectedItem[0];
                }

                if (selectedRamParameter != null)
                {
                    var contextMenu = new ContextMenuInfo
                    {
                        Panel = inputOrOutput,
                        MenuItem = "Modify",
                        RowData = selectedRow,
                        Parameter = selectedRamParameter
                    };

                    this.ContextMenuItemSelectedHandler(contextMenu);
                    //remove parameter from the current Group if the current parameter 
                    //and selected parameter are not same
                    if (!selectedRowParam.Equals(selectedRamParameter.Code))
                    {
                        // Group members may be registered by plain Id or as "Id § label", so
                        // removal tries the Id first and then that display form.
                        var longLabel = this.ramConfiguration?.GetParameter(selectedRowParam)?.GetAttributeValue(LongLabel);

                        if (InPutGridPanel.Equals(inputOrOutput) && !this.currentIOScan.RemoveParameter(selectedRowParam))
                        {
                            this.currentIOScan.RemoveParameter(selectedRowParam + " § " + longLabel);
                        }
                        else if (OutPutPanel.Equals(inputOrOutput) && !this.currentIOScanOutput.RemoveParameter(selectedRowParam))
                        {
                            this.currentIOScanOutput.RemoveParameter(selectedRowParam + " § " + longLabel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads result[0] as an array with at least two elements whose first element is the list
        /// of chosen codes; anything else yields an empty list. Each code is matched by Code in the
        /// supported list, then in the RAM configuration, where a RAMParameters is built with
        /// label, length and mbAddress. An unknown code adds a null entry, which callers skip.
        /// </summary>
        private List<RAMParameters> GetSelectedParameters(object[] result, string inputOrOutput)
        {
            RAMParameters parameter = null;
            List<RAMParameters> parameters = new List<RAMParameters>();
            IList<string> selectedParameterName = new List<string>(0);
            object[] results = result[0] as object[];
            List<string> tempSelectedParameterNames;
            if (results != null && results.Length > 1)
            {
                if ((tempSelectedParameterNames = results[0] as List<string>) != null)
                {
                    selectedParameterName = tempSelectedParameterNames;
                }

                IList<RAMParameters> ioParameters = null;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    ioParameters = this._inputParameterList;
                    this.AddParametersToGroup(selectedParameterName, this.supportedIOScan, this.currentIOScan);
                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    ioParameters = this._outputParameterList;
                    this.AddParametersToGroup(selectedParameterName, this.supportedIOScanOutput, this.currentIOScanOutput);
                }

                if (ioParameters != null)
                {
                    for (int i = 0; i < selectedParameterName.Count; ++i)
                    {
                        string selectedItem = selectedParameterName[i];
                        parameter = ioParameters.FirstOrDefault(item => selectedItem.Equals(item.Code));
                        if (parameter == null && this.ramConfiguration != null)
                        {
                            var param = this.ramConfiguration.GetParameter(selectedItem);
                            if (param != null)
                            {
                                parameter = new RAMParameters
                                {
                                    Code = selectedItem,
                                    Label = param.GetAttribute(LongLabel) != null ? param.GetAttribute(LongLabel).PersistedValueAsString() : string.Empty
                                };

                                var valueAttribute = param.GetAttribute(Value);
                                if (valueAttribute != null)
                                {
                                    parameter.DataLength = "2";
                                    if (valueAttribute.DataType is DataTypes.Int16Type || valueAttribute.DataType is DataTypes.UInt16Type)
                                    {
                                        parameter.DataLength = "2";
                                    }
                                    else if (valueAttribute.DataType is DataTypes.Int32Type || valueAttribute.DataType is DataTypes.UInt32Type)
                                    {
                                        parameter.DataLength = "4";
                                    }
                                }
                                else
                                {
                                    parameter.DataLength = string.Empty;
                                }

                                parameter.Value = param.GetAttribute("mbAddress") != null ? param.GetAttribute("mbAddress").AsString() : string.Empty;
                            }
                        }

                        parameters.Add(parameter);
                    }
                }
            }

            return parameters;
        }

        /// <summary>
        /// Acts only when the code is a member of the group. It tries removal by Id, then by "Id §
        /// label" using that member's LongLabel.
        /// </summary>
        private void RemoveParametersFromGroup(IGroup currentGroup, string code)
        {
            bool found = false;
            string addresslabel = string.Empty;
            foreach (IParameter parameter in currentGroup.GetParameters())
            {
                if (code.Equals(parameter.Id))
                {
                    found = true;
                    addresslabel = parameter.GetAttribute(LongLabel).AsString();
                }
            }

            if (found && !currentGroup.RemoveParameter(code))
            {
                currentGroup.RemoveParameter(code + " § " + addresslabel);
            }
        }

        /// <summary>
        /// Adds each entry, written as "code § label" or as a bare code, to currentGroup under the
        /// full string, taking the parameter from supportedGroup or else the RAM configuration.
        /// Existing members and unknown codes are skipped, and the RAM fallback works only when
        /// GetParameters returns a List&lt;IParameter&gt;.
        /// </summary>
        private void AddParametersToGroup(IList<string> parameterList, IGroup supportedGroup, IGroup currentGroup)
        {
            foreach (var param in parameterList)
            {
                //gray out
                string name = this.GetCodeFromString(param);
                IParameter grayOutParam = supportedGroup.GetParameter(name);
                if (grayOutParam != null)
                {
                    if (currentGroup.GetParameter(name) == null)
                    {
                        currentGroup.AddParameter(grayOutParam, param);
                    }
                }
                else
                {
                    var rams = this.ramConfiguration.GetParameters() as List<IParameter>;
                    if (rams != null)
                    {
                        grayOutParam = rams.Find(p => p.Id == name);

                        if (grayOutParam != null)
                        {
                            if (currentGroup.GetParameter(name) == null)
                            {
                                currentGroup.AddParameter(grayOutParam, param);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text before the first §, trimmed of spaces: "P1 § Label" gives "P1". A
        /// string without § is returned as it is.
        /// </summary>
        private string GetCodeFromString(string value)
        {
            string name = value;
            if (value.Contains("§"))
            {
                name = value.Remove(value.IndexOf("§"));
                name = name.Trim(' ');
            }

            return name;
        }

        /// <summary>
        /// Opens a multi-select dialog of IO parameters and inserts each choice after the selected
        /// row, one Insert per item, leaving out parameters already in the panel.
        /// </summary>
        private void HandleInsertContextMenu(string inputOrOutput, List<string> selectedRow)
        {
            bool enable = true;
            int multiSelect = 1;
            int maxAllowed = 0;

            int currentParamSize = this.GetCurrentParametersSize(inputOrOutput);

            CultureInfo culture = kernel.ServicesManager.GetUICulture();
            if (culture != null)
            {
                Resource.Culture = culture;
            }

            var dialogTitle = Resource.SELECT_PARAMETER;
            IList<string> all = null;
            IList<string> grayedOutParams = new List<string>();

            if (InPutGridPanel.Equals(inputOrOutput))
            {
                all = this._inputRamParameterNameList;
                this.InputCurrentPMList(grayedOutParams);
            }
            else if (OutPutPanel.Equals(inputOrOutput))
            {
                all = this._outputRamParameterNameList;
                this.OutputCurrentPMList(grayedOutParams);
            }

            // At 64 bytes or more the dialog still opens but enable stays false, so nothing is
            // inserted. At exactly 62 only 2-byte parameters are offered, since only 2 bytes
            // remain.
            if (currentParamSize >= 64)
            {
                dialogTitle = Resource.INSERT_MESSAGE;
                multiSelect = 0;
                enable = false;
            }

            if (currentParamSize == 62)
            {
                dialogTitle = Resource.INSERT_MESSAGE1;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    grayedOutParams = new List<string>();
                    all = this._inputRamParameterNameListWithDataLength2;
                    this.InputCurrentPMList(grayedOutParams);
                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    grayedOutParams = new List<string>();
                    all = this._outputRamParameterNameListWithDataLength2;
                    this.OutputCurrentPMList(grayedOutParams);
                }
            }

            // MaxAllowed is the number of 2-byte rows from the selected row to the end of the 64
            // bytes.
            maxAllowed = this.ComputeMaxAllowed(selectedRow, grayedOutParams.Count);
            var selectionType = "MultiSelectAll";
            object[] result = null;
            if (this._functionManager.IsDisplayComplexDialogBoxAvailable(NewParameterSelectionDialogId))
            {
                string fullGroupName = string.Empty, currentGroupName = string.Empty;
                ParameterSelectionDialogSettings parameterSelectionDialogInput = null;
                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    fullGroupName = IOScanInputParameterGroup;
                    currentGroupName = CurrentIOScanParametersGroup;
                    this.AddParametersToGroup(grayedOutParams, this.supportedIOScan, this.currentIOScan);
                    this.RemoveUnusedParametersFromGroup(grayedOutParams, this.currentIOScan);
                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    fullGroupName = IOScanOutputParameterGroup;
                    currentGroupName = CurrentIOScanOutputParametersGroup;
                    this.AddParametersToGroup(grayedOutParams, this.supportedIOScanOutput, this.currentIOScanOutput);
                    this.RemoveUnusedParametersFromGroup(grayedOutParams, this.currentIOScanOutput);
                }

                parameterSelectionDialogInput = new ParameterSelectionDialogSettings(fullGroupName, currentGroupName, grayedOutParams, maxAllowed, false, false, false);
                parameterSelectionDialogInput.AllowInternalParameters = true;
                parameterSelectionDialogInput.SelectionLimitByBitLength = true;
                result = this.DisplayComplexDialogBox(NewParameterSelectionDialogId, new object[] { parameterSelectionDialogInput });
            }
            else
            {
                result = this.DisplayComplexDialogBox(ParameterSelectionDialogId, new object[] { all, grayedOutParams, selectionType, false, multiSelect, dialogTitle });
            }

            if (enable && result != null)
            {
                // A null or empty result, for example when the dialog is cancelled or there is no
                // function manager, inserts nothing.
                if (result.Length != 0)
                {
                    // Codes already in the panel are removed from the selection, matching on the
                    // code part before §.
                    object[] sel = result[0] as object[];
                    if (sel != null)
                    {
                        List<string> selectedParameterName;
                        if ((selectedParameterName = sel[0] as List<string>) != null)
                        {
                            foreach (string selectedItem in grayedOutParams)
                            {
                                string selectedItemCode = selectedItem.Split('§')[0].Trim();
                                if (selectedParameterName.Contains(selectedItemCode))
                                {
                                    selectedParameterName.Remove(selectedItemCode);
                                }
                            }

                            (result[0] as object[])[0] = selectedParameterName;
                        }
                    }
                }

                var selectedItems = this.GetSelectedParameters(result, inputOrOutput);
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    // The flag holds back per-change grid refreshes and model writes until the
                    // last item. Each item gets consecutive row and slot numbers from
                    // CreateModelForRowData, and UpdateIOGrid refreshes the panel once afterwards.
                    this.isInsertOrSuppressInProgress = true;
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        var parameter = selectedItems[i];
                        if (parameter != null)
                        {
                            var contextMenu = new ContextMenuInfo
                            {
                                Panel = inputOrOutput,
                                MenuItem = "Insert",
                                RowData = this.CreateModelForRowData(i, selectedRow, parameter),
                                Parameter = parameter
                            };

                            // check for the last item insert
                            if (i == selectedItems.Count - 1)
                            {
                                this.isLastItemInsert = true;
                            }

                            this.ContextMenuItemSelectedHandler(contextMenu);
                        }
                    }

                    this.UpdateIOGrid(inputOrOutput);
                    this.isLastItemInsert = false;
                    this.isInsertOrSuppressInProgress = false;
                }
            }
        }

        /// <summary>
        /// Removes each group member whose Id is not the code part of a "code § label" entry in
        /// grayedoutList. Entries without § never match, so a list of bare codes empties the group.
        /// </summary>
        private void RemoveUnusedParametersFromGroup(IList<string> grayedoutList, IGroup currentParamGroup)
        {
            bool found = false;

            foreach (IParameter parameter in currentParamGroup.GetParameters())
            {
                found = false;
                foreach (string grayOutCode in grayedoutList)
                {
                    string[] grayOutParameterValues = grayOutCode.Split(new char[] { '§' });
                    if (grayOutParameterValues.Length > 1 && parameter.Id == grayOutParameterValues[0].Trim())
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    currentParamGroup.RemoveParameter(parameter.Id);
                }
            }
        }

        /// <summary>
        /// Builds the row cells for the index-th inserted item: [row+index, "", "", "", slot Id
        /// advanced by index, "0"]. The slot Id keeps its first two characters and adds index to
        /// the rest, padded to its length: row "3" and Id "AB07" at index 2 give "5" and "AB09". A
        /// non-numeric tail adds no Id cell.
        /// </summary>
        private IList<string> CreateModelForRowData(int index, List<string> refrenceRow, RAMParameters selectedRamParam)
        {
            List<string> dataList = new List<string>();

            if (refrenceRow != null && selectedRamParam != null)
            {
                bool isRowParsed = int.TryParse(refrenceRow[0], out int row);

                bool isLengthParsed = int.TryParse(selectedRamParam.DataLength, out int codeLength);

                if (isRowParsed & isLengthParsed)
                {
                    dataList.Add((row + index).ToString());
                }

                dataList.Add(string.Empty);
                dataList.Add(string.Empty);
                dataList.Add(string.Empty);
                var type = refrenceRow[4].Substring(0, 2);
                var address = refrenceRow[4].Substring(2, refrenceRow[4].Length - 2);
                int returnAddress = 0;
                if (int.TryParse(address, out returnAddress))
                {
                    dataList.Add(type + (returnAddress + index).ToString().PadLeft(address.Length, '0'));
                }

                dataList.Add("0");
            }

            return dataList;
        }

        /// <summary>
        /// Counts the 2-byte rows that fit from the selected row to the end of channelSize: row 1
        /// gives (64-0)/2=32, row 5 gives (64-8)/2=28. A null row gives 0.
        /// </summary>
        private int ComputeMaxAllowed(List<string> selectedRow, int currentParamCount)
        {
            int maxAllowed = 0;
            if (selectedRow != null)
            {
                int currentSelectedRow = 0;
                int.TryParse(selectedRow[0], out currentSelectedRow);
                maxAllowed = (channelSize - (currentSelectedRow - 1) * 2) / 2;
            }

            return maxAllowed;
        }

        /// <summary>
        /// Sends the output table for the output panel id and the input table for any other id; a
        /// missing panel or a presenter of another type is skipped.
        /// </summary>
        private void UpdateIOGrid(string ioPanel)
        {
            var panel = this._guiManager.GetPanelData(ioPanel);
            if (panel != null)
            {
                var presenter = panel.Presenter as IOScanFlatGridBusinessPresenterBase;
                var newRowTableRowData = this._inPutTableRowData;
                if (OutPutPanel.Equals(ioPanel))
                {
                    newRowTableRowData = this._outPutTableRowData;
                }

                if (presenter == null)
                {
                    return;
                }

                presenter.UpdateGridOnProfileChange(newRowTableRowData);
            }
        }

        /// <summary>
        /// Appends "code § label" for each filled input row to the given list and keeps what the
        /// list already holds.
        /// </summary>
        private void InputCurrentPMList(IList<string> grayedoutList)
        {
            if (this._inPutTableRowData != null && this._inPutTableRowData.Count > 0)
            {
                foreach (RowData item in this._inPutTableRowData.Values)
                {
                    if (item != null)
                    {
                        grayedoutList.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", item.Code, item.LongLabel));
                    }
                }
            }
        }

        /// <summary>
        /// Output counterpart of InputCurrentPMList, read from the output table.
        /// </summary>
        private void OutputCurrentPMList(IList<string> grayedoutList)
        {
            if (this._outPutTableRowData != null && this._outPutTableRowData.Count > 0)
            {
                foreach (var item in this._outPutTableRowData.Values)
                {
                    if (item != null)
                    {
                        grayedoutList.Add(string.Format(CultureInfo.InvariantCulture, "{0} § {1}", item.Code, item.LongLabel));
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no function manager was found at initialization.
        /// </summary>
        private object[] DisplayComplexDialogBox(string dialoglId, object[] userData)
        {
            object[] result = null;
            if (this._functionManager != null)
            {
                result = this._functionManager.DisplayComplexDialogBox(dialoglId, userData);
            }

            return result;
        }

        /// <summary>
        /// Suppress needs only the row cells, so no Parameter is set.
        /// </summary>
        private void HandleSuppressContextMenu(string inputOrOutput, List<string> selectedRow)
        {
            var contextMenu = new ContextMenuInfo
            {
                Panel = inputOrOutput,
                MenuItem = "Suppress",
                RowData = selectedRow
            };

            this.ContextMenuItemSelectedHandler(contextMenu);
        }

        /// <summary>
        /// Single-choice form of GetSelectedParameters. It returns the RAMParameters of the first
        /// chosen code, or null for an empty choice, a malformed result or an unknown code, and it
        /// adds nothing to the current group.
        /// </summary>
        private RAMParameters GetSelectedParameter(object[] result, string inputOrOutput)
        {
            RAMParameters parameter = null;
            IList<string> selectedParameterName = new List<string>(0);

            object[] results = result[0] as object[];
            if (results != null && results.Length > 1)
            {
                if (results[0] is List<string> tempSelParamNames)
                {
                    if (tempSelParamNames.Count == 0)
                    {
                        return parameter;
                    }

                    selectedParameterName = tempSelParamNames;
                }

                string selectedParam = selectedParameterName[0];
                IList<RAMParameters> ioParameters = null;

                if (InPutGridPanel.Equals(inputOrOutput))
                {
                    ioParameters = this._inputParameterList;
                }
                else if (OutPutPanel.Equals(inputOrOutput))
                {
                    ioParameters = this._outputParameterList;
                }

                if (ioParameters != null)
                {
                    parameter = ioParameters.FirstOrDefault(item => selectedParam.Equals(item.Code));
                    if (parameter == null && this.ramConfiguration != null)
                    {
                        var param = this.ramConfiguration.GetParameter(selectedParam);
                        if (param != null)
                        {
                            parameter = new RAMParameters
                            {
                                Code = selectedParam,
                                Label = param.GetAttribute(LongLabel) != null ? param.GetAttribute(LongLabel).PersistedValueAsString() : string.Empty
                            };

                            var valueAttribute = param.GetAttribute(Value);
                            if (valueAttribute != null)
                            {
                                parameter.DataLength = "2";
                                if (valueAttribute.DataType is DataTypes.Int16Type || valueAttribute.DataType is DataTypes.UInt16Type)
                                {
                                    parameter.DataLength = "2";
                                }
                                else if (valueAttribute.DataType is DataTypes.Int32Type || valueAttribute.DataType is DataTypes.UInt32Type)
                                {
                                    parameter.DataLength = "4";
                                }
                            }
                            else
                            {
                                parameter.DataLength = string.Empty;
                            }

                            parameter.Value = param.GetAttribute("mbAddress") != null ? param.GetAttribute("mbAddress").AsString() : string.Empty;
                        }
                    }
                }
            }

            return parameter;
        }
        #endregion
        #endregion
    }
}
