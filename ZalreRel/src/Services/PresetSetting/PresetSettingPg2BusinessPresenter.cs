/*
 * Lets the user choose which drive parameters form the preset, then applies, imports, exports and
 * reports that preset. InitializePresenter resolves the drive device brick, its DeviceParameters
 * model, the functions manager and three Environment attributes, and subscribes to them. HMI
 * requests arrive through TreatCurrentRequest and are dispatched by action id in PerformAction.
 * Applying a preset (UpdatePresetData) checks the drive state, always refreshes the offline model,
 * and when online deletes the old preset on the drive and downloads the new file under two mode
 * writes. The presetApplyProgress flag and the presetActive attribute are shared by the apply path
 * and the Conf0Value change handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CommonDtmShared.DeviceConfigurationCountersImpl;
using FMP.FileTransfert;
using GUIDeviceLibrary.SketchView;
using GUILibraryInterfaces.DialogBox;
using KernelInterfaces.Techno;
using ZalreRel.Properties;
using ParametersManager.Tools;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using CommonDtmComponent;      
using DD.FM;                   
using DD.FM.Architecture; 
using System.Runtime.InteropServices;
using CommonParametersManager;
using CommonParameterTemplates;
using DD.SysDev.Architecture;
using DD.SysDev;

namespace ZalreRel.Services.PresetSetting
{
    internal partial class PresetSettingPg2BusinessPresenter : SketchViewBaseBusinessPresenter
    {
        private readonly ParametersManagerElementCopier _modelCopier = new ParametersManagerElementCopier();

        /// <summary>
        /// Parameters taken out of the preset group since the last apply; UpdatePresetDataOffline
        /// clears their ReadOnly property and then empties the list, and re-adding a parameter
        /// drops it from here.
        /// </summary>
        private readonly List<IParameter> _removedList = new List<IParameter>();

        /// <summary>
        /// Keys passed to IParameter.GetAttribute and IAttribute.GetProperty; they must match the
        /// attribute names in the parameter model exactly.
        /// </summary>
        protected static class AttributeNames
        {
            public const string Value = "Value";

            public const string Conf0Value = "Conf0Value";

            public const string Editing = "editing";

            public const string LongLabel = "LongLabel";

            public const string ReadOnly = "ReadOnly";

            public const string FactoryValue = "FactoryValue";

            public const string ShortLabel = "ShortLabel";

            public const string RangeChanged = "RangeChanged";

            public const string DecimalNumber = "DecimalNb";

            public const string ModbusAddress = "mbAddress";

            public const string ModifiedFs = "ModifiedFS";

            public const string GatingOff = "GatingOff";

            public const string MutableValue = "MutableValue";

            public const string MaxValue = "DisplayedMaxValue";

            public const string MinValue = "DisplayedMinValue";
        }

        protected static class ServiceIds
        {
            public const string WriteSyncParameter = "WriteSynchronizedParameter";

            public const string ParametersManager = "ParametersManagerServices";
        }

        // Brick path variables
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Element ids are built by prefixing kernel.DomainId: DeviceBrickPath and
        /// FunctionsManagerBrickPath are joined with an extra "#", while this id already starts
        /// with "#" and is appended as is.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// These three pipe-separated paths are addresses on the Environment parameter manager
        /// port, resolved once in InitializePresenter.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string PresetConfigPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#PresetActive";
        private const string MotorRunningPath = "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#MotorRunning|ATB#value";
        private const string FunctionsManagerBrickPath = "FunctionModule#FunctionModule.DD.UserFunctions";
        
        /// <summary>
        /// Compared exactly, case included, with the synchronized attribute's string value; any
        /// other value counts as offline.
        /// </summary>
        private const string SynchronizedAttributeEnumYes = "YES";
        private const string DEVICE_STATE_MANAGEMENT_CONFIGURATION = "DeviceConfigStateManagement";
        private ParametersManager.Valorizations.Attributes.IAttribute _synchronizedAttribute;

        private DD.SysDev.Architecture.IDeviceBrick _deviceBrick;
        private IConfiguration _ramConfiguration;
        private DD.FM.Architecture.FunctionsManagerBrick _functionManager;
        private const string ParamSelectionDialogId = "ParameterSelectionDialogBox";
        private IGroup _allParametersGroup;
        private IGroup _presetParameterGroup;
        /// <summary>
        /// Name of the group in the DeviceParameters model whose members make up the preset.
        /// </summary>
        private const string PresetGroupName = "PresetParameterGroup";
        private CommonDtmShared.PleaseWaitDialogBox.PleaseDialogBoxManager pleaseDialogBoxManager;

        /// <summary>
        /// Detaches PresetValueChanged from every member's Conf0Value when the group is cleared,
        /// matching the attach done per parameter on add.
        /// </summary>
        private void _presetParameterGroup_OnGroupCleared(IGroup group)
        {
            if (group != null)
            {
                foreach (IParameter param in group.GetParameters())
                {
                    var attribute = param.GetAttribute(AttributeNames.Conf0Value);
                    if (attribute != null)
                    {
                        attribute.ValueChanged -= PresetValueChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the Conf0Value handler of a parameter leaving the preset group, so edits to it
        /// no longer mark the preset inactive.
        /// </summary>
        private void _presetParameterGroup_OnParameterRemoved(IGroup group, IParameter parameter)
        {
            if (parameter != null)
            {
                var attribute = parameter.GetAttribute(AttributeNames.Conf0Value);
                if (attribute != null)
                {
                    attribute.ValueChanged -= PresetValueChanged;
                }
            }
        }

        /// <summary>
        /// Attaches PresetValueChanged to the new member's Conf0Value; parameters without that
        /// attribute are skipped and never affect the preset state.
        /// </summary>
        private void _presetParameterGroup_OnParameterAdded(IGroup group, IParameter parameter)
        {
            if (parameter != null)
            {
                var attribute = parameter.GetAttribute(AttributeNames.Conf0Value);
                if (attribute != null)
                {
                    attribute.ValueChanged += PresetValueChanged;
                }
            }
        }

        /// <summary>
        /// PerformActionRqst goes to PerformAction; GetInfoRqst goes to an info lookup. Any other
        /// request type, or an info request with a null InfoId, yields null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage result = null;
            var messageRequest = request as PerformActionRqst;
            if (messageRequest != null)
            {
                result = PerformAction(messageRequest.ActionId, messageRequest.Arguments);
            }
            else
            {
                var info = request as GetInfoRqst;
                // "IsPS3FDT" is routed explicitly to the base implementation, while every other
                // info id goes through the unqualified GetInfoIdValue call.
                if (info != null && info.InfoId != null && info.InfoId!="IsPS3FDT")
                {
                    result = GetInfoIdValue(info.InfoId);
                }
                else if (info != null && info.InfoId != null && info.InfoId == "IsPS3FDT")
                {
                    result = base.GetInfoIdValue(info.InfoId);
                }
                
            }
            return result;
        }

        /// <summary>
        /// Detaches every handler this presenter attached to shared attributes and groups, so the
        /// presenter no longer receives their events once released. The removed list is emptied, so
        /// a later apply will not reset ReadOnly on stale parameters.
        /// </summary>
        /// <summary>
        /// Finds the drive device, its model (RAM configuration, all parameters, preset group, configuration
        /// state), the system device, the functions manager and the Environment states; follows the synchronized
        /// state, the preset's active state and the preset group's parameters, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Each lookup below is null-propagated, so a missing device or model leaves the
            // related fields null instead of throwing here.
            _deviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            var deviceModel = _deviceBrick?.ParametersManager?.GetModel("DeviceParameters");
            _ramConfiguration = deviceModel?.GetConfiguration("RAM");
            _allParametersGroup = deviceModel?.GetGroup("AllParameters");
            _presetParameterGroup = deviceModel?.GetGroup(PresetGroupName);
            // Becomes null when the configuration or parameter is missing or of another type;
            // CheckDriveStatus dereferences it without a check.
            deviceStateParam = deviceModel?.GetConfiguration(DEVICE_STATE_MANAGEMENT_CONFIGURATION)?.GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
            _systemDevice = SystemDevice as DeviceBrick;
            _functionManager = kernel.ElementsProvider.GetElement<DD.FM.Architecture.FunctionsManagerBrick>(kernel.DomainId + "#" + FunctionsManagerBrickPath);
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.parameterManagerPort.GetAttribute(SynchronizedPath);
            presetActive = environment?.parameterManagerPort.GetAttribute(PresetConfigPath);
            motorRunning = environment?.parameterManagerPort.GetAttribute(MotorRunningPath);
            // The subscriptions below are undone in ReleasePresenter; each is guarded so a missing
            // Environment attribute simply disables that notification.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (presetActive != null)
            {
                presetActive.ValueChanged += UpdatePresetStateCondition;
            }
            if (_presetParameterGroup != null)
            {
                _presetParameterGroup.OnParameterAdded += _presetParameterGroup_OnParameterAdded;
                _presetParameterGroup.OnParameterRemoved += _presetParameterGroup_OnParameterRemoved;
                _presetParameterGroup.OnGroupCleared += _presetParameterGroup_OnGroupCleared;
                // Members already in the group fire no OnParameterAdded, so the handler is called
                // by hand to attach their Conf0Value listeners.
                foreach (IParameter param in _presetParameterGroup.GetParameters())
                {
                    _presetParameterGroup_OnParameterAdded(_presetParameterGroup, param);
                }
            }
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            // Emptying the list stops a later offline apply from clearing ReadOnly on parameters
            // tracked by this instance.
            if (this._removedList != null)
            {
                this._removedList.Clear();
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (_presetParameterGroup != null)
            {
                _presetParameterGroup.OnParameterAdded -= _presetParameterGroup_OnParameterAdded;
                _presetParameterGroup.OnParameterRemoved -= _presetParameterGroup_OnParameterRemoved;
                _presetParameterGroup.OnGroupCleared -= _presetParameterGroup_OnGroupCleared;
                // Same per-parameter detach as on removal, since those handlers are attached to
                // the parameters and not to the group.
                foreach (IParameter param in _presetParameterGroup.GetParameters())
                {
                    var attribute = param.GetAttribute(AttributeNames.Conf0Value);
                    if (attribute != null)
                    {
                        attribute.ValueChanged -= PresetValueChanged;
                    }
                }
            }
            if (presetActive != null)
            {
                presetActive.ValueChanged -= UpdatePresetStateCondition;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Turns the synchronized attribute into an "IsOnline" HMI event: true only for "YES",
        /// false for every other value; a null attribute sends nothing.
        /// </summary>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool value = false;
            if (attribute != null)
            {
                if (attribute.AsString() == SynchronizedAttributeEnumYes)
                {
                    value = true;
                }
                EventInfo eventInfo = new EventInfo(this.panelId) { InfoId = "IsOnline", Value = value };
                NotifyHMIEventOccured(eventInfo);
            }
        }

        /// <summary>
        /// Any Conf0Value change on a preset member marks the preset inactive, except during
        /// UpdatePresetData, whose own writes must not undo the active state it sets.
        /// </summary>
        private void PresetValueChanged(object sender, IAttribute attribute)
        {
            if (presetActive != null && !presetApplyProgress)
            {
                presetActive.ChangeFrom(this, false, true);
            }
        }

        /// <summary>
        /// Forwards the presetActive attribute as a boolean to the HMI under the info id
        /// "MotorRunning"; a null attribute sends nothing.
        /// </summary>
        private void UpdatePresetStateCondition(object sender, IAttribute attribute)
        {
            bool value = false;
            if (attribute != null)
            {
                value = attribute.AsBoolean();
                EventInfo eventInfo = new EventInfo(this.panelId) { InfoId = "MotorRunning", Value = value };
                NotifyHMIEventOccured(eventInfo);
            }
        }


        /// <summary>
        /// Returns false and shows a critical dialog when the preset must not be applied; the
        /// motor-running check comes first, so only its message appears when both conditions hold.
        /// </summary>
        private bool CheckDriveStatus()
        {
            bool result = true;
            // Active means the OEM configuration state byte equals ConfigurationState.Active; this
            // needs deviceStateParam and motorRunning resolved by InitializePresenter.
            bool isActive = deviceStateParam.OEMConfState.Equals((byte)ConfigurationState.Active);
            MsgConf msgConf = new MsgConf();
            msgConf.defaultResultButton = MsgBt.BTN_CANCEL;
            msgConf.buttonsList = MsgStyle.ABORT_RETRY_CANCEL;
            msgConf.iconType = MsgIco.CRITICAL;
            msgConf.title = Resource.Message_PresetTitel;
            string errorMsg = string.Empty;
            // A running motor blocks the apply whatever the configuration state.
            if (motorRunning.AsBoolean())
            {
                result = false;
                errorMsg = Resource.Message_MotorRunning;
            }
            else if (isActive || deviceStateParam.Conf1Stored || deviceStateParam.Conf2Stored || deviceStateParam.Conf3Stored)
            {
                result = false;
                errorMsg = Resource.Message_ConfActive;
            }
            if (!result)
            {
                // Needs _functionManager; unlike other dialog calls in this class it is not
                // null-checked.
                _functionManager.DisplayMessageDialogBox(msgConf, new List<string> { string.Format(errorMsg) });
            }
            return result;
        }

        private DeviceBrick _systemDevice;
        #region Preset V2 specific
        private IAttribute motorRunning;
        private DeviceConfigStateParameters deviceStateParam;
        private IAttribute presetActive;
        /// <summary>
        /// True only while UpdatePresetData runs; PresetValueChanged reads it to ignore the apply's
        /// own changes.
        /// </summary>
        private bool presetApplyProgress;
        #endregion

        #region perform action
        // performs asked action
        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            // Success is never set here, so callers read only Result; unknown action ids return
            // the response with a null Result.
            PerformActionRspExt result = new PerformActionRspExt(this.panelId) { Success = false };
            switch (actionId)
            {
                case "GetParameterList":  
                    {
                        // The argument must be a boxed bool; any other type throws
                        // InvalidCastException.
                        bool downloadInProgress = (bool)arguments;

                        //Get all parameters
                        List<String> devicepresetParameters = new List<string>();
                        List<String> unSelectedParameters = new List<string>();
                        // With true, the first list holds every parameter of AllParameters and the
                        // second the current preset; with false, the first holds the preset and
                        // the second stays empty.
                        if (downloadInProgress)
                        {
                            if (_allParametersGroup != null)
                            {
                                foreach (IParameter param in _allParametersGroup.GetParameters())
                                {
                                    string displayedLabel = string.Empty;
                                    if (param != null)
                                    {
                                        var longLabel = param.GetAttribute(AttributeNames.LongLabel);
                                        if (longLabel != null && !string.IsNullOrEmpty(longLabel.AsString()))
                                        {
                                            // Label is "Id : LongLabel" when a non-empty long
                                            // label exists, otherwise the bare Id; e.g. Id "P1"
                                            // with long label "Speed" gives "P1 : Speed".
                                            displayedLabel = string.Format(CultureInfo.InvariantCulture, "{0} : {1}", param.Id, longLabel.AsString());
                                        }
                                        else
                                        {
                                            displayedLabel = param.Id;
                                        }
                                    }

                                    // A null entry still adds an empty string, keeping list
                                    // positions aligned with the group.
                                    devicepresetParameters.Add(displayedLabel);
                                }

                            }
                            if (_presetParameterGroup != null)
                            {
                                foreach (IParameter param in _presetParameterGroup.GetParameters())
                                {
                                    string displayedLabel = string.Empty;
                                    if (param != null)
                                    {
                                        var longLabel = param.GetAttribute(AttributeNames.LongLabel);
                                        if (longLabel != null && !string.IsNullOrEmpty(longLabel.AsString()))
                                        {
                                            displayedLabel = string.Format(CultureInfo.InvariantCulture, "{0} : {1}", param.Id, longLabel.AsString());
                                        }
                                        else
                                        {
                                            displayedLabel = param.Id;
                                        }
                                    }

                                    unSelectedParameters.Add(displayedLabel);
                                }
                            }
                        }else
                        {
                            if (_presetParameterGroup != null)
                            {
                                foreach (IParameter param in _presetParameterGroup.GetParameters())
                                {
                                    string displayedLabel = string.Empty;
                                    if (param != null)
                                    {
                                        var longLabel = param.GetAttribute(AttributeNames.LongLabel);
                                        if (longLabel != null && !string.IsNullOrEmpty(longLabel.AsString()))
                                        {
                                            displayedLabel = string.Format(CultureInfo.InvariantCulture, "{0} : {1}", param.Id, longLabel.AsString());
                                        }
                                        else
                                        {
                                            displayedLabel = param.Id;
                                        }
                                    }

                                    devicepresetParameters.Add(displayedLabel);
                                }
                            }
                        }

                        // Result is a two-element array: [0] the list to display, [1] the second
                        // list.
                        object[] intParameterlist = { devicepresetParameters, unSelectedParameters };
                        result.Result = intParameterlist;
                        break;
                    }
                case "UpdatePresetData":
                    {
                        result.Result = UpdatePresetData();
                        break;
                    }
                case "GetPresetStatus":
                    {
                        // Throws if the preset-active attribute was not found during
                        // initialization.
                        result.Result = this.presetActive.AsBoolean();
                        break;
                    }
                case "UpdatePresetParam":
                    {
                        // Expects [List<string> of parameter ids, bool isAdd]; arrays shorter than
                        // two elements are ignored and leave Result null.
                        object[] intArguments = arguments as object[];
                        if (intArguments == null || intArguments.Length <= 1)
                        {
                            break;
                        }
                        
                        List<string> parameters = intArguments[0] as List<string>;
                        bool isAdd = (bool)intArguments[1];
                        GetPreseGroupParameters(parameters, isAdd);
                        break;
                    }
                case "ShowDialog":
                    {
                        // Opens the bordered parameter selection dialog; null arguments make it
                        // return null without opening anything.
                        result.Result = DisplayParameterSelectionDialog(ParamSelectionDialogId, true, arguments as object[]);
                        break;
                    }
                case "ImportPresetConfig":
                    {
                        result.Result = ImportPresetConfig();
                        break;
                    }
                case "ExportPresetConfig":
                    {
                        result.Result = ExportPresetConfig();
                        break;
                    }
            }

            return result;
        }

        private object ExportPresetConfig()
        {
            // Save dialog opened on the desktop with the package file name and extension from
            // resources; nothing happens if the functions manager is missing.
            FileDialogSettings openFileDialogSettings = new FileDialogSettings("SaveFileDialog", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Resource.Confpackage_FileName, Resource.Confpackage_Extension, false);
            if(this._functionManager!=null)
            {
                object[] result = this._functionManager.DisplayFileDialogBox(openFileDialogSettings);
                if (result != null && result.Length != 0 && result[0] != null)
                {
                    // result[0] is the dialog command and result[1] the settings holding the
                    // chosen path; only a file selection continues.
                    if ((int)result[0] == (int)GUILibraryInterfaces.DialogBox.DialogBoxResult.COMMAND_SELECT_FILE)
                    {
                        FileDialogSettings dialogSettings = (FileDialogSettings)result[1];
                        // The flag becomes true only for a non-empty extension other than ".ini"
                        // (current-culture, case-insensitive), and the write below runs only when
                        // it stays false, so a path with no extension or with ".ini" is written.
                        string extentions = Path.GetExtension(dialogSettings.SelectedFile);
                        bool isFileExtentionSupported = false;

                        if (!string.IsNullOrEmpty(extentions))
                        {
                            if (!extentions.Equals(".ini", System.StringComparison.CurrentCultureIgnoreCase))
                            {
                                isFileExtentionSupported = true;
                            }
                        }

                        if (!isFileExtentionSupported)
                        {
                            string filePath = dialogSettings.SelectedFile;
                            // Bytes encoded from the DeviceParameters model by the
                            // "PresetDataFileEncoder" encoder, version "V1"; the same encoder and
                            // version are used by import and download.
                            byte[] ftpaContent = this._deviceBrick.ParametersManager.GetModel("DeviceParameters").GetFileContent("PresetDataFileEncoder", "V1");
                            bool isWriteSuccessful = false;
                            try
                            {
                                File.WriteAllBytes(filePath, ftpaContent);
                            }
                            catch (Exception)
                            {
                                // The write failed: report it below
                                isWriteSuccessful = true;
                            }
                            finally
                            {
                                // The UI culture is pushed into Resource before reading message
                                // strings, so the dialog appears in the current UI language.
                                CultureInfo tModuleCulture = this.kernel.ServicesManager.GetUICulture();
                                if (tModuleCulture != null)
                                {
                                    Resource.Culture = tModuleCulture;
                                }
                                MsgConf displayMessage = new MsgConf();
                                displayMessage.defaultResultButton = MsgBt.BTN_CANCEL;
                                displayMessage.buttonsList = MsgStyle.ABORT_RETRY_CANCEL;
                                displayMessage.iconType = MsgIco.CRITICAL;
                                displayMessage.title = Resource.TITLE_EXPORT_CONFIGURATION;
                                
                                // Resulting message: UNABLE_TO_EXPORT when the write threw,
                                // CONFIG_EXPORT_SUCCESSFULLY otherwise.
                                string message = Resource.UNABLE_TO_EXPORT;
                                if (!isWriteSuccessful)
                                {
                                    message = Resource.CONFIG_EXPORT_SUCCESSFULLY;
                                }
                                if (this._functionManager != null)
                                {
                                    this._functionManager.DisplayMessageDialogBox(displayMessage, new List<string> { message });
                                }
                            }
                        }
                    }
                }
            }
            
            // Returns true in every case; the outcome is reported only through the dialog.
            return true;
        }

        private object ImportPresetConfig()
        {
            FileDialogSettings openFileDialogSettings = new FileDialogSettings("OpenFileDialog", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Resource.Confpackage_FileName, Resource.Confpackage_Extension, false);
            // Unlike export, _functionManager is used here without a null check.
            object[] importResult = this._functionManager.DisplayFileDialogBox( openFileDialogSettings);
            if (importResult != null && importResult.Length != 0 && importResult[0] != null) { 
                if ((int)importResult[0] == (int)GUILibraryInterfaces.DialogBox.DialogBoxResult.COMMAND_SELECT_FILE)
                {   
                    string filepath = ((FileDialogSettings)importResult[1]).SelectedFile;
                    FileInfo fInfo = new System.IO.FileInfo(filepath);
                    // Only an existing file with an ".ini" extension (invariant, case-insensitive)
                    // is read; others are ignored with no message.
                    if (fInfo.Exists && fInfo.Extension.Equals(".ini", StringComparison.InvariantCultureIgnoreCase))
                    {
                        byte[] fileContent = System.IO.File.ReadAllBytes(filepath);
                        // An empty file is ignored silently, with no dialog.
                        if (fileContent.Length != 0)
                        {
                            // Decodes the bytes back into the DeviceParameters model through the
                            // same encoder used for export.
                            bool isSaved = this._deviceBrick.ParametersManager.GetModel("DeviceParameters").SetFileContent("PresetDataFileEncoder", "V1", fileContent);
                            CultureInfo tModuleCulture = this.kernel.ServicesManager.GetUICulture();
                            if (tModuleCulture != null)
                            {
                                Resource.Culture = tModuleCulture;
                            }
                            MsgConf displayMessage = new MsgConf()
                            {
                                defaultResultButton = MsgBt.BTN_CANCEL,
                                buttonsList = MsgStyle.ABORT_RETRY_CANCEL,
                                iconType = MsgIco.CRITICAL,
                                title = Resource.Message_Title_ImportConfiguration
                            };

                            string message = Resource.UNABLE_TO_IMPORT;
                            // Success needs both the decode and a full apply; UpdatePresetData
                            // runs only when the decode succeeded, because && short-circuits.
                            if (isSaved && this.UpdatePresetData())
                            {
                                message = Resource.CONFIG_IMPORT_SUCCESSFULLY;
                            }
                           
                            if (this._functionManager != null)
                            {
                                this._functionManager.DisplayMessageDialogBox(displayMessage, new List<string> { message });
                            }
                        }
                    }
                }
            }
            // Always true; the result is conveyed by the dialog.
            return true;
        }

        private void GetPreseGroupParameters(List<string> listParams, bool isAddition)
        {
            // Counts down so the group's EndModification is true only for the last id, e.g. three
            // ids give false, false, true, letting the group finish its update once per batch.
            int noOfSelectedParam = listParams.Count;
            foreach (string param in listParams)
            {
                if (presetActive != null)
                {
                    // Every add or remove marks the preset inactive, since the device no longer
                    // matches the applied preset.
                    presetActive.ChangeFrom(this, false, true);
                }
                // Ids are resolved in the RAM configuration, not in the preset group itself.
                IParameter selectedParam = this._ramConfiguration.GetParameter(param);
                if (this._presetParameterGroup != null)
                {
                    this._presetParameterGroup.EndModification = false;
                    if (isAddition)
                    {
                        if (noOfSelectedParam == 1)
                        {
                            this._presetParameterGroup.EndModification = true;
                        }
                        this._presetParameterGroup.AddParameter(selectedParam, param);
                        // A parameter removed then re-added before an apply must not have its
                        // ReadOnly cleared, so it leaves the removed list.
                        if (this._removedList != null && this._removedList.Contains(selectedParam))
                        {
                            this._removedList.Remove(selectedParam);
                        }
                    }
                    else
                    {
                        if (noOfSelectedParam == 1)
                        {
                            this._presetParameterGroup.EndModification = true;
                        }
                        this._presetParameterGroup.RemoveParameter(param);
                        // Remembered so the next offline apply clears its ReadOnly flag.
                        this._removedList.Add(selectedParam);
                        
                    }
                }
                noOfSelectedParam--;
            }
        }

        /// <summary>
        /// Returns the dialog's object[] result, or null when arguments is null; the no-border
        /// branch opens this presenter's own panelId with no arguments instead of panelIdDisplay.
        /// </summary>
        public object[] DisplayParameterSelectionDialog(string panelIdDisplay, bool showBorder, object[] arguments)
        {
            object[] result = null;
            if (arguments != null)
            {
                result = showBorder ? (object[])this._functionManager.DisplayComplexDialogBox(panelIdDisplay, arguments) : (object[])this._functionManager.DisplayComplexDialogBoxNoBorder(this.panelId, null);
            }
            return result;
        }

        /// <summary>
        /// Applies the current preset group and returns whether the apply succeeded; presetActive
        /// is set true first and set back to false on failure.
        /// </summary>
        private bool UpdatePresetData()
        {
            bool result = true;
            // The drive-state check shows its own dialog when it refuses, so nothing more is
            // reported here.
            if (CheckDriveStatus())
            {
                // Raised before presetActive changes so Conf0Value changes caused by the apply do
                // not reset the preset state.
                presetApplyProgress = true;
                if (presetActive != null)
                {
                    presetActive.ChangeFrom(this, true, true);
                }
                //if online
                if (this.IsOnline)
                {
                    // Perform offline updates for preset data. So that HMI updates the preset data even if the online download fails.
                    UpdatePresetDataOffline();

                    // Delete preset file from drive.
                    if(this._deviceBrick != null && this._deviceBrick.ProtocolsManager !=null && !this._deviceBrick.ProtocolsManager.IsInTimeout())
                    {
                    // The old preset on the drive must be deleted before a new one is sent; a
                    // missing, empty or false response fails the apply.
                    object[] responseVal = this._deviceBrick.ProtocolsManager.ExecuteCommunicationService("DeletePresetConfig", null);
                    if (responseVal != null && responseVal.Length != 0 && (bool)responseVal[0])
                    {
                        // The download result becomes the result of the whole apply.
                        result = UpdatePresetDataOnline();
                    }
                    else
                    {
                        result = false;
                    }
                    }
                    
                }
                // if offline - updates the populated list to device model
                else
                {
                    // Offline, only the model is updated and success is reported at once, so the
                    // result stays true.
                    UpdatePresetDataOffline();
                    if(this._functionManager != null)
                    {
                        MsgConf dialogSetting = new MsgConf();
                        dialogSetting.defaultResultButton = MsgBt.BTN_CANCEL;
                        dialogSetting.buttonsList = MsgStyle.ABORT_RETRY_CANCEL;
                        dialogSetting.iconType = MsgIco.CRITICAL;
                        dialogSetting.title = Resource.Message_PresetTitel;
                        this._functionManager.DisplayMessageDialogBox(dialogSetting, new List<string> { string.Format(Resource.Message_PresetSuccess) });
                    }
                    
                }
            }
            // Any failure leaves the preset marked inactive.
            if (!result)
            {
                if (presetActive != null)
                {
                    presetActive.ChangeFrom(this, false, true);
                }
            }
            // Cleared on every path so later Conf0Value edits mark the preset inactive again.
            presetApplyProgress = false;
            return result;
        }

        // Perform Preset Offline updates
        private void UpdatePresetDataOffline()
        {
            // Lets the device parameter manager rebuild its preset data first, when its port
            // supports IDtmParametersManagerPort.
            IDtmParametersManagerPort systemDevice = _deviceBrick?.ParametersManager as IDtmParametersManagerPort;
            if (systemDevice != null)
            {
                systemDevice.UpdatePresetParameter();
            }
            if (_presetParameterGroup != null)
            {
                foreach (IParameter param in _presetParameterGroup.GetParameters())
                {
                    var attributeMutableValue = param.GetAttribute(AttributeNames.MutableValue);
                    if (attributeMutableValue != null)
                    {
                        string value = attributeMutableValue.AsDisplayedValue();
                        // Parameters whose MutableValue shows "Never" or "Internal" are left
                        // alone; every other preset member gets ReadOnly set on its Value
                        // attribute.
                        if (!value.Equals("Never") && !value.Equals("Internal"))
                        {
                            var attributeReadOnly = param.GetAttribute(AttributeNames.Value).GetProperty(AttributeNames.ReadOnly);
                            if (attributeReadOnly != null)
                            {
                                attributeReadOnly.ChangeFrom(this, true, true);
                            }
                        }
                    }
                }
            }

            // Clear ReadOnly on the parameters removed from the preset.
            foreach (IParameter param in _removedList)
            {
                // Reverse of the loop above: removed parameters get ReadOnly cleared, with the
                // same "Never"/"Internal" exclusion.
                var attributeMutableValue = param.GetAttribute(AttributeNames.MutableValue);
                if (attributeMutableValue != null)
                {
                    string value = attributeMutableValue.AsDisplayedValue();
                    if (!value.Equals("Never") && !value.Equals("Internal"))
                    {
                        var attributeReadOnly = param.GetAttribute(AttributeNames.Value).GetProperty(AttributeNames.ReadOnly);
                        if (attributeReadOnly != null)
                        {
                            attributeReadOnly.ChangeFrom(this, false, true);
                        }
                    }
                }
            }
            // Emptied after each offline apply, so each removal is handled once.
            _removedList.Clear();

            // Ends early when the device or model is missing.
            IModel deviceParameterModel = _deviceBrick?.ParametersManager.GetModel("DeviceParameters");
            if (deviceParameterModel == null)
            {
                return;
            }
            byte[] presetFile = deviceParameterModel.GetFileContent("PresetDataFileEncoder", "V1");
        }

        // Download prest config iniFile to drive
        private bool UpdatePresetDataOnline()
        {
            // Address and the two command values written through WriteModeParameter around the
            // download.
            ushort mbCommandsAdd = 1500;
            ushort prepareMsg = 20299; //4F4B
            ushort commandMsg = 21584; //5450
            bool result = false;
            // The download runs only when this first write reports true; commandMsg goes first and
            // prepareMsg after.
            if (WriteModeParameter(DriveTransportServices.DriveTransportTypes.eType.READ_FUNC41, mbCommandsAdd, commandMsg))
            {
                byte[] presetFileContent = _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetFileContent("PresetDataFileEncoder", "V1");
                if (presetFileContent != null)
                {
                    // Target path of the preset file on the drive.
                    result = DownloadPresetFile(presetFileContent, "Proc:/Drive/Preset/ConfPreset.ini");
                }
                else
                {
                    // No encoded content means nothing to download, which counts as success.
                    result = true;
                }
                // Sent after the download whatever its result; its own return value is ignored.
                WriteModeParameter(DriveTransportServices.DriveTransportTypes.eType.READ_FUNC41, mbCommandsAdd, prepareMsg);
            }
            return result;
        }
        // Write Drive parameters for Preset config file download
        private bool WriteModeParameter(DriveTransportServices.DriveTransportTypes.eType type, ushort adress, ushort value)
        {
            // Writes one register (address to value) through the "WriteParamsNonCons" service and
            // returns the service's first result element.
            Dictionary<ushort, DriveTransportServices.DriveTransportTypes.WriteParamArgs> arguments = new Dictionary<ushort, DriveTransportServices.DriveTransportTypes.WriteParamArgs>();
            bool error = false;
            try
            {
                arguments.Add(adress, new DriveTransportServices.DriveTransportTypes.WriteParamArgs() { type = type, value = value });
                // Skipped when the device is missing or the link is in timeout, and the method
                // then returns false.
                if(this._deviceBrick != null && !this._deviceBrick.ProtocolsManager.IsInTimeout() )
                {
                    object[] resultTable = this._deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] { arguments });
                    // The response is used only when it has exactly two elements: a bool and an
                    // eReadWriteParam array.
                    if (resultTable != null && resultTable.Length == 2 && resultTable[0] is bool && resultTable[1] is DriveTransportServices.DriveTransportTypes.eReadWriteParam[])
                    {
                        // This bool is returned as is; a missing, malformed or throwing call
                        // returns false.
                        error = (bool)resultTable[0];
                    }
                }
                
            }
            catch (Exception)
            {
            }
            finally
            {
                // The dictionary is cleared in finally on both the success and exception paths.
                arguments.Clear();
            }
            return error;
        }

        //Download prese config file to target folder
        private bool DownloadPresetFile(byte[] bufferToDownload, String filePath)
        {
            // Stays false unless the service's first element parses as "True"; also returned when
            // the device or protocols manager is missing, and then no dialog is shown.
            bool reportSuccess = false;
            string errorMsg = String.Empty;
            // Opens the drive file in write mode "w" at filePath with the whole buffer in one
            // transfer.
            FileTransferArgs fileArgs = new FileTransferArgs();
            fileArgs.FileOpenMode = "w";
            fileArgs.FilePath = filePath;
            fileArgs.OperationAborted = false;
            fileArgs.DataToTransfer = bufferToDownload;
            if(this._deviceBrick !=null && this._deviceBrick.ProtocolsManager != null)
            {
                object[] result = this._deviceBrick.ProtocolsManager.ExecuteCommunicationService("DownloadFile", new object[] { fileArgs });
                if (result != null && result.Length > 1)
                {
                    // result[0] is parsed from its text, so both a boxed bool and a "True"/"False"
                    // string are accepted; result[1] holds the error text on failure.
                    Boolean.TryParse(result[0].ToString(), out reportSuccess);
                    if (!reportSuccess)
                    {
                        errorMsg = result[1] as string;
                    }
                }
                MsgConf dialogSetting = new MsgConf();
                dialogSetting.defaultResultButton = MsgBt.BTN_CANCEL;
                dialogSetting.buttonsList = MsgStyle.ABORT_RETRY_CANCEL;
                dialogSetting.iconType = MsgIco.CRITICAL;
                dialogSetting.title = Resource.Message_PresetTitel;
                // A failure during a link timeout opens the transfer-interruption screen instead
                // of the error dialog.
                if (!reportSuccess && this._deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    // DisplayParameterSelectionDialog opens a dialog only for non-null arguments,
                    // hence the one-element array holding null.
                    DisplayParameterSelectionDialog("TransferInterruptionDangerScreen", false, new object[] { null });
                }
                else if (!reportSuccess)
                {
                    if(this._functionManager != null)
                    {
                    List<string> parameters = new List<string>();
                    // No error dialog appears when result[1] is not a string.
                    if (errorMsg != null)
                    {
                        parameters.Add(Resource.Message_PresetFailed);
                        parameters.Add(errorMsg);
                        this._functionManager.DisplayMessageDialogBox(dialogSetting, parameters);
                    }
                    }
                    
                }
                else if (reportSuccess)
                {
                    if(this._functionManager != null)
                    {
                        this._functionManager.DisplayMessageDialogBox(dialogSetting, new List<string> { string.Format(Resource.Message_PresetSuccess) });
                    }

                    // After a successful download the configuration-state counters are updated
                    // with the UserSelectPresetActive operation.
                    DeviceConfigStateCounterUtility.UpdateDeviceConfigCounters(this._deviceBrick, DeviceConfigStateCounterUtility.StateOperation.UserSelectPresetActive);
                }
            }
            return reportSuccess;
        }

        #endregion


    }
}
