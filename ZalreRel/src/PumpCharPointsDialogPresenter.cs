/*
 * Drives a dialog of parameter rows taken from the drive's RAM configuration. InitializePresenter
 * locates the system device, the drive device and the parameter model. GetInitData then builds one
 * SettingParamControlInfo per listed parameter and registers linker ids for its displayed value
 * and for its ModifiedFS, ModifiedCV and ReadOnly properties. The HMI reaches the presenter
 * through TreatCurrentRequest, which routes info requests and actions (step up or down, edit,
 * write, validate, apply, cancel) to methods that mostly convert values through the
 * ParametersManagerServices internal service. Linker changes come back through
 * NotificationLinkedDataHasChanged, which refreshes the stored row and pushes it to the HMI, and
 * ApplyValues commits or rolls back modified writable values. The parameters and
 * writableParameters dictionaries and the cancelInProgress flag are shared state, and
 * ReleasePresenter undoes the linker and event registrations.
 */
namespace ZalreRel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using ArchitectureLayer.Services;
    using CommonDtmShared.Common;
    using DD.SysDev.Architecture;
    using GUILibraryInterfaces.UIPresenter;
    using KernelInterfaces.Linker;
    using KernelInterfaces.Techno;
    using NeraSketchViewCommon;
    using Utilities = NeraSketchViewCommon.Utilities;
    using ParametersManager.Architecture;
    using ParametersManager.Descriptors.DataTypes;
    using ParametersManager.Services;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Attributes.Enum;
    using ParametersManager.Valorizations.Attributes.Ranges;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Parameters;
    using UIMessagesLibrary.UISpecificMessages;


    /// <summary>
    /// Presenter for the pump characteristic dialogs.
    /// </summary>
    class PumpCharPointsDialogPresenter : PSDialogBoxGenericPresenter
    {
        /// <summary>
        /// The readonly dictionary that stores the setting parameter control information instances for each parameter displayed.
        /// </summary>
        private readonly Dictionary<string, SettingParamControlInfo> parameters = new Dictionary<string, SettingParamControlInfo>();

        /// <summary>
        /// The dictionary of writable parameters, as the key is the parameter id,the value is the value attribute.
        /// </summary>
        private Dictionary<string, IAttribute> writableParameters = new Dictionary<string, IAttribute>();

        /// <summary>
        /// The Modified part of the ModifiedFS property Id.
        /// </summary>
        private const string PropertyModifiedfs = "ModifiedFS";

        /// <summary>
        /// The Modified part of the ModifiedCV property Id.
        /// </summary>
        private const string PropertyModifiedcv = "ModifiedCV";

        /// <summary>
        /// The ReadOnly property id.
        /// </summary>
        private const string PropertyReadOnly = "ReadOnly";

        /// <summary>
        /// The prefix of enum data types name, but the problem is that the IEnumDataType in ParametersManager is not public.
        /// </summary>
        private const string EnumTypeNamePrefix = "Enum";

        /// <summary>
        /// The DeviceBrick used for writing parameters synchronously.
        /// </summary>
        private DD.SysDev.Architecture.IDeviceBrick deviceBrick;

        /// <summary>
        /// System Device Brick.
        /// </summary>
        private IDeviceBrick systemDevice;

        /// <summary>
        /// The isSynchroMode attribute, that provides the "synchronization state" of the drive.
        /// </summary>
        private IAttribute isSynchroMode;

        /// <summary>
        /// The RAM Configuration instance
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// Flag to indicate if cancel within process.
        /// </summary>
        private bool cancelInProgress;

        /// <summary>
        /// Gets a value indicating whether the target is online or offline.
        /// </summary>
        public bool IsOnline
        {
            /// <summary>
            /// Get IsOnline state.
            /// </summary>
            /// <returns>IsOnline state</returns>
            get
            {
                // Online means the synchronization attribute was resolved during initialization
                // and currently reads exactly "YES", compared ordinally and case-sensitively. If
                // the attribute was never found, the dialog reports offline for its whole life,
                // which makes ApplyValues skip the synchronized drive write and only apply changes
                // locally.
                return ((this.isSynchroMode != null) && (this.isSynchroMode.AsString() == "YES"));
            }
        }

        /// <summary>
        /// Allows to initialize the presenter.
        /// </summary>
        /// <param name="id">Specific module Id if needed.</param>
        /// <returns>True for succeed otherwise false.</returns>
        public override bool InitializePresenter(string id)
        {
            // retrieve the system device brick, necessary for retrieving the isSynchroMode attribute, that provides the "synchronization state" of the drive
            var systemDeviceElementProvider = kernel.ElementsProvider;
            // All three element lookups build their ids by prefixing the kernel's domain id, so
            // they only resolve elements of the current domain.
            var domainId = kernel.DomainId;
            // When the provider or the system device is missing, isSynchroMode stays null, no
            // ValueChanged handler is attached, and IsOnline keeps returning false.
            if (systemDeviceElementProvider != null)
            {
                // The system device is needed only to reach the synchronization-state attribute
                // used by IsOnline and OnSynchronizationChanged; that attribute is read from its
                // extra-data parameters manager by a fixed path.
                this.systemDevice = systemDeviceElementProvider.GetElement<DeviceBrick>(domainId + "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice");
                if (this.systemDevice != null)
                {
                    this.isSynchroMode = this.systemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value");
                }
            }

            // The handler attached here is detached in ReleasePresenter; both sides test the same
            // field, so they pair up as long as isSynchroMode is not reassigned between them.
            if (this.isSynchroMode != null)
            {
                // register to the OnSynchronizationChanged handler
                this.isSynchroMode.ValueChanged += this.OnSynchronizationChanged;
            }

            // retrieve the device brick, necessary for the "synchronous writing" when the drive is online
            var deviceBrickElementProvider = kernel.ElementsProvider;
            // deviceBrick is used only as the service owner passed to WriteSynchronizedParameters
            // in ApplyValues.
            this.deviceBrick = deviceBrickElementProvider.GetElement<DeviceBrick>(domainId + "#DEV#Drive#DeviceModule.DD.Device");

            // retrieve the RAM configuration, required by some of the methods
            var parameterModelElementProvider = kernel.ElementsProvider;
            // ramConfiguration is the source of every parameter lookup in this class. If the
            // parameter model brick is not found it stays null, GetInitData returns an empty list,
            // and the string-based GetAttributeOfParameter returns null for every request.
            var parameterModelBrick = parameterModelElementProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
            if (parameterModelBrick != null)
            {
                this.ramConfiguration = parameterModelBrick.GetModel("DeviceParameters").GetConfiguration("RAM");
            }

            // Base initialization runs last and its result becomes this method's result, whether
            // or not the lookups above succeeded.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Treat the current Request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Stays null for a null request, for request types other than GetInfoRqst and
            // PerformActionRqst, and when a handler throws.
            UiResponseMessage response = null;
            // Any exception raised while handling is caught below and dropped. Because response is
            // assigned only after a handler returns, a throwing handler leaves the caller with
            // null.
            try
            {
                GetInfoRqst infoRquest;
                if (request != null)
                {
                    // Info requests are tried first; only when this cast fails is the request
                    // treated as an action.
                    infoRquest = request as GetInfoRqst;
                    if (infoRquest != null)
                    {
                        response = this.GetInfoIdValue(infoRquest.InfoId);
                    }
                    else
                    {
                        PerformActionRqst actionRqst = request as PerformActionRqst;
                        if (actionRqst != null)
                        {
                            response = this.PerformAction(actionRqst.ActionId, actionRqst.Arguments);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return response;
        }

        /// <summary>
        /// This method is called when a linked data has changed.
        /// </summary>
        /// <param name="objectId">The object id that has changed.</param>
        /// <param name="newValue">The updated object value.</param>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            string id;

            // Notifications are ignored while ApplyValues(false) rolls back changes, so the
            // updates caused by CancelChanges are not pushed to the HMI one by one. Null ids or
            // null values are also dropped.
            if ((objectId != null) && (newValue != null) && (cancelInProgress == false))
            {
                id = objectId.ToString();

                SettingParamControlInfo controlInfo;
                // The property suffixes are tested before the plain value case because property
                // linker ids are the control id plus "_" plus the property name. For example,
                // "PCQ1_ReadOnly" ends with "ReadOnly" and is cut back to "PCQ1" by keeping
                // everything before "_ReadOnly".
                if (id.EndsWith(PropertyReadOnly))
                {
                    id = id.Substring(0, id.IndexOf("_ReadOnly", StringComparison.InvariantCulture));
                    // All three property notifications use the same light refresh, which re-reads
                    // the ModifiedFS, ModifiedCV and ReadOnly flags together. The HMI then
                    // receives the whole row under one event id.
                    if (this.UpdateOnReadOnlyModifiedFSChanged(id))
                    {
                        if (this.parameters.TryGetValue(id, out controlInfo))
                        {
                            this.SendInfoToHMI("UpdateOnReadOnlyModifiedFSChanged", controlInfo);
                        }
                    }
                }
                else if (id.EndsWith(PropertyModifiedfs))
                {
                    // Example: "PCH2_ModifiedFS" becomes "PCH2", and the row is pushed only if the
                    // refresh succeeded and the id is still in parameters.
                    id = id.Substring(0, id.IndexOf("_ModifiedFS", StringComparison.InvariantCulture));
                    if (this.UpdateOnReadOnlyModifiedFSChanged(id))
                    {
                        if (this.parameters.TryGetValue(id, out controlInfo))
                        {
                            this.SendInfoToHMI("UpdateOnReadOnlyModifiedFSChanged", controlInfo);
                        }
                    }
                }
                else if (id.EndsWith(PropertyModifiedcv))
                {
                    // Same trimming for ModifiedCV: "PCBQ_ModifiedCV" becomes "PCBQ".
                    id = id.Substring(0, id.IndexOf("_ModifiedCV", StringComparison.InvariantCulture));
                    if (this.UpdateOnReadOnlyModifiedFSChanged(id))
                    {
                        if (this.parameters.TryGetValue(id, out controlInfo))
                        {
                            this.SendInfoToHMI("UpdateOnReadOnlyModifiedFSChanged", controlInfo);
                        }
                    }
                }
                else
                {// value part
                    // Any other id is a bare control id registered for the DisplayedValue path.
                    // The full row (control type, enum items, edit, raw and display values, and
                    // flags) is rebuilt and sent as SetControlValue.
                    if (this.UpdateParameterInfo(id))
                    {
                        if (this.parameters.TryGetValue(id, out controlInfo))
                        {
                            this.SendInfoToHMI("SetControlValue", controlInfo);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Undoes what InitializePresenter and GetInitData set up, then lets the base class
        /// release.
        /// </summary>
        public override bool ReleasePresenter()
        {
            // Must run before parameters is cleared, because unregistration walks the keys of
            // parameters to rebuild the four linker ids of each row.
            this.UnRegisterLinker();

            if (this.isSynchroMode != null)
            {
                // unregister from the OnSynchronizationChanged handler
                this.isSynchroMode.ValueChanged -= this.OnSynchronizationChanged;
            }
            
            // Clearing both dictionaries lets a later GetInitData rebuild and re-register every
            // row, since AddParamControlInfo skips ids that are already present.
            this.parameters.Clear();
            this.writableParameters.Clear();
            // Reset so that a presenter reused after release accepts linker notifications again,
            // even if ApplyValues exited before reaching its own reset.
            this.cancelInProgress = false;

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Gets the info id value.
        /// </summary>
        /// <param name="infoId">The information id.</param>
        /// <returns>UiResponseMessage.</returns>
        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            // Null or empty ids get no response at all. Any other id gets a GetInfoRsp echoing it,
            // but only "InitData" carries a value, so an unknown id is answered with no Value set.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var response = new GetInfoRsp(panelId) { InfoId = infoId };
            if (infoId == "InitData")
            {// get initial data
                // This call builds the rows and registers their linkers, so the first InitData
                // request is what starts linker notifications for the dialog.
                response.Value = this.GetInitData();
            }

            return response;
        }

        /// <summary>
        /// Performs the action.
        /// </summary>
        /// <param name="actionId">The action id.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns>UiResponseMessage.</returns>
        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            // Success is set before dispatch and is only ever set to true. It stays true for every
            // action, including unknown ids and malformed arguments, so outcomes show only through
            // Result.
            var response = new PerformActionRspExt(panelId);
            ((PerformActionRsp)response).Success = true;

            // Dispatch depends first on the argument's shape and then on the action id within that
            // group. The shapes are a single SettingParamControlInfo, an object[] pair, or
            // anything else including null. An id sent with the wrong shape falls through with
            // Result unset.
            SettingParamControlInfo controlInfo = arguments as SettingParamControlInfo;
            object[] args;
            if (controlInfo != null)
            {
                switch (actionId)
                {
                    case "GetIncrementedEditModeValue":
                        // The control's current Value text is handed over, and the parameters
                        // service computes the step from the attribute. Result is null when the
                        // value is empty or the service returns nothing.
                        response.Result = this.GetIncrementedEditModeValue(controlInfo.Code, controlInfo.Value.ToString());
                        break;
                    case "GetDecrementedEditModeValue":
                        response.Result = this.GetDecrementedEditModeValue(controlInfo.Code, controlInfo.Value.ToString());
                        break;
                    case "GetEditModeValue":
                        // This resolves to the SettingParamControlInfo overload, which returns the
                        // raw service result as an object or null. It does not go to the
                        // IAttribute overload, which falls back to an empty string.
                        response.Result = this.GetEditModeValue(controlInfo);
                        break;
                    case "RestorePreviouslyValidatedNumericValue":
                        response.Result = this.RestorePreviouslyValidatedNumericValue(controlInfo);
                        break;
                    case "WriteEditModeValue":
                        controlInfo = arguments as SettingParamControlInfo;
                        if (controlInfo == null)
                        {
                            break;
                        }

                        // A lone SettingParamControlInfo argument is always written with
                        // forceWrite true; the object[] form below lets the caller pass the flag.
                        response.Result = this.WriteEditModeValue(controlInfo, true);
                        break;
                }
            }
            else if ((args = arguments as object[]) != null)
            {
                switch (actionId)
                {
                    case "MarkParameterValidatedStatusChanged":
                        // Expects exactly [SettingParamControlInfo, bool]. Any other shape leaves
                        // Result unset.
                        if (args != null && args.Length == 2)
                        {
                            bool validateStatus;
                            if (args[1] is bool)
                            {
                                validateStatus = (bool)args[1];

                                controlInfo = args[0] as SettingParamControlInfo;
                                if (controlInfo != null)
                                {
                                    // The bool is forwarded unchanged into the parameter's Editing
                                    // attribute.
                                    this.MarkParameterValidatedStatusChanged(controlInfo, validateStatus);
                                    ((PerformActionRsp)response).Success = true;
                                }
                            }
                        }
                        break;
                    case "WriteEditModeValue":
                        object[] paramArgs = arguments as object[];
                        // Example: new object[] { info, false } writes info with forceWrite false.
                        // new object[] { info }, or a pair whose second item is not a bool, falls
                        // through to the null assignment below.
                        if (paramArgs != null && paramArgs.Length == 2)
                        {
                            bool forceWrite;
                            if (paramArgs[1] is bool)
                            {
                                forceWrite = (bool)paramArgs[1];

                                controlInfo = paramArgs[0] as SettingParamControlInfo;
                                if (controlInfo != null)
                                {
                                    response.Result = this.WriteEditModeValue(controlInfo, forceWrite);
                                    break;
                                }
                            }
                        }

                        response.Result = null;
                        break;
                }
            }
            else
            {
                switch (actionId)
                {
                    case "ApplyChanges":
                        // ApplyChanges and CancelChanges carry no row, so they arrive in this
                        // branch with a null or otherwise unmatched argument. Result is the bool
                        // returned by ApplyValues.
                        response.Result = this.ApplyValues(true);
                        break;
                    case "CancelChanges":
                        response.Result = this.ApplyValues(false);
                        break;
                }
            }

            return response;
        }

        /// <summary>
        /// Gets the initial data.
        /// </summary>
        /// <returns>The table of visible parameters</returns>
        private IList<SettingParamControlInfo> GetInitData()
        {
            // Returns an empty list when the RAM configuration was not found, so the dialog then
            // shows no rows.
            IList<SettingParamControlInfo> initData = new List<SettingParamControlInfo>();
            if (this.ramConfiguration != null)
            {
                // keep the order
                //FS
                this.AddParamControlInfo("PCM");
                //FS
                this.AddParamControlInfo("PCS");
                //FS
                this.AddParamControlInfo("PCSP");

                //QN
                this.AddParamControlInfo("PCQ1");
                this.AddParamControlInfo("PCQ2");
                this.AddParamControlInfo("PCQ3");
                this.AddParamControlInfo("PCQ4");
                this.AddParamControlInfo("PCQ5");
                //HN
                this.AddParamControlInfo("PCH1");
                this.AddParamControlInfo("PCH2");
                this.AddParamControlInfo("PCH3");
                this.AddParamControlInfo("PCH4");
                this.AddParamControlInfo("PCH5");
                //PN
                this.AddParamControlInfo("PCP1");
                this.AddParamControlInfo("PCP2");
                this.AddParamControlInfo("PCP3");
                this.AddParamControlInfo("PCP4");
                this.AddParamControlInfo("PCP5");
                //BEP - BP+ and BP-
                this.AddParamControlInfo("PCBQ");
                this.AddParamControlInfo("PCBH");
                this.AddParamControlInfo("PCBP");

                // Rows are read from the parameters dictionary after all adds. A parameter that is
                // missing, or that lacks a Value attribute or data type, produces no row. Since
                // existing ids are skipped, a repeated InitData request before release returns the
                // same rows without registering their linkers again.
                foreach (var item in parameters)
                {
                    initData.Add(item.Value);
                }
            }

            return initData;
        }

        /// <summary>
        /// Adds the parameter control information.
        /// </summary>
        /// <param name="parameterId">The parameter id.</param>
        private void AddParamControlInfo(string parameterId)
        {
            if (string.IsNullOrEmpty(parameterId))
            {
                return;
            }

            // The control id and the parameter code are the same string.
            // NotificationLinkedDataHasChanged, UpdateParameterInfo and
            // UpdateOnReadOnlyModifiedFSChanged rely on this by using the linker id directly as
            // the parameter id in ramConfiguration.
            string kpi4WProperty = parameterId;
            // Duplicate ids are ignored, which also keeps linker registration to one set per id.
            if (!parameters.ContainsKey(kpi4WProperty))
            {
                var controlInfo = new SettingParamControlInfo
                {
                    Id = kpi4WProperty,
                    Code = parameterId
                };

                // build SettingParamControlInfo, add it into list.
                var parameter = ramConfiguration.GetParameter(parameterId);
                // A parameter absent from the RAM configuration yields no row, no writable entry
                // and no linker.
                if (parameter == null)
                {
                    return;
                }

                // Only DeviceParameter instances supply a unit label; for other parameter types
                // Unit is left as it was.
                var dataParam = parameter as CommonParameterTemplates.DeviceParameter;
                if (dataParam != null)
                {
                    // show unit if existed
                    controlInfo.Unit = dataParam.UnitLabel;
                }

                // The Value attribute drives the rest of the row. Its data type picks the control
                // type, and its properties give the Modified, ModifiedCV and enabled flags.
                var valueAttribute = this.GetAttributeOfParameter(parameter, "Value");
                if (valueAttribute != null)
                {
                    // add parameters as writable
                    if (!"PCS".Equals(kpi4WProperty) && !"PCM".Equals(kpi4WProperty))
                    {
                        // PCM and PCS are shown but never entered here, so ApplyValues never
                        // writes, applies or cancels them. Every other listed parameter with a
                        // Value attribute is tracked, even if its row is skipped below for a null
                        // data type.
                        this.writableParameters[kpi4WProperty] = valueAttribute;
                    }

                    var dataType = valueAttribute.DataType;
                    if (dataType != null)
                    {
                        // Enum data types are recognised by their base class name starting with
                        // "Enum". For example, a data type deriving from a class named
                        // "EnumDataType" gets a combo box; anything else gets a text box.
                        Type baseType = dataType.GetType().BaseType;

                        if (baseType != null && baseType.Name.StartsWith(EnumTypeNamePrefix))
                        {// is enum type
                            // set as combo box->list box
                            controlInfo.ValueControlType = ValueControlType.ComboBoxWithLabel;

                            // The list holds displayed values, not codes, with forbidden values
                            // already removed.
                            var possibleValues = this.GetPossibleValues(valueAttribute);
                            var collection = new Collection<string>(possibleValues);
                            // On a new row whose EnumItems starts out null, the comparison returns
                            // false and the fresh list is assigned.
                            if (!this.AreEnumItemsEqual(controlInfo.EnumItems, collection))
                            {
                                controlInfo.EnumItems = collection;
                            }

                            // retrieve selection
                            string editValue = this.GetEditModeValue(valueAttribute);
                            string selectedValue;

                            // An enum's edit-mode value is its displayed text. GetCodeFromValue
                            // maps it back to the code, which becomes RawValue, while EditValue
                            // keeps the text.
                            selectedValue = this.GetCodeFromValue(valueAttribute, editValue);
                            controlInfo.RawValue = selectedValue;

                            controlInfo.EditValue = editValue;
                        }
                        else
                        {// no enum type
                            // set as text box->value area
                            controlInfo.ValueControlType = ValueControlType.TextBoxWithLabel;

                            // For text rows, RawValue is obtained by feeding the edit-mode string
                            // back through the service, so RawValue and EditValue come from the
                            // same read.
                            string editValue = this.GetEditModeValue(valueAttribute);

                            string rawValue = this.GetRawValueFromEditModeValue(valueAttribute, editValue);
                            controlInfo.RawValue = rawValue;
                            controlInfo.EditValue = editValue;
                        }

                        string displayValue;
                        displayValue = this.GetDisplayModeValue(valueAttribute);
                        // Value is overwritten only when the service returns a display string; an
                        // empty result leaves whatever Value the row already held.
                        if (!string.IsNullOrEmpty(displayValue))
                        {
                            controlInfo.Value = displayValue;
                        }

                        // set editable
                        controlInfo.ValueControlEnabled = true;

                        // register linker for Value
                        this.RegisterLinker(controlInfo.Id, ((IElement)parameter).PMId + "|" + ((IElement)parameter).Path + "|ATB#DisplayedValue");

                        // enabled only when read only is false
                        var extendedAttribute = valueAttribute as IExtendedAttribute;
                        // The value linker above points at the parameter's DisplayedValue
                        // attribute, so value changes arrive under the bare id. The property
                        // linkers below use id + "_" + property name and point at the matching
                        // property of the Value attribute, which is what the suffix tests in
                        // NotificationLinkedDataHasChanged expect. Without IExtendedAttribute,
                        // none of them are registered and the row stays enabled.
                        if (extendedAttribute != null)
                        {
                            IAttribute modifiedFsAttribute = extendedAttribute.GetProperty(PropertyModifiedfs);
                            if (modifiedFsAttribute != null)
                            {
                                // Example: the row "PCQ3" registers "PCQ3_ModifiedFS" here and, if
                                // present, "PCQ3_ModifiedCV" and "PCQ3_ReadOnly" below.
                                this.RegisterLinker(controlInfo.Id + "_" + PropertyModifiedfs, ((IElement)parameter).PMId + "|" + ((IElement)parameter).Path + "|ATB#Value|PPT#ModifiedFS");

                                controlInfo.Modified = modifiedFsAttribute.AsBoolean();
                            }

                            IAttribute modifiedCvAttribute = extendedAttribute.GetProperty(PropertyModifiedcv);
                            if (modifiedCvAttribute != null)
                            {
                                this.RegisterLinker(controlInfo.Id + "_" + PropertyModifiedcv, ((IElement)parameter).PMId + "|" + ((IElement)parameter).Path + "|ATB#Value|PPT#ModifiedCV");

                                controlInfo.ModifiedCv = modifiedCvAttribute.AsBoolean();
                            }

                            IAttribute readOnlyAttribute = extendedAttribute.GetProperty(PropertyReadOnly);
                            // ValueControlEnabled was just set to true, so the outcome is simply
                            // the negation of ReadOnly. The ReadOnly linker is registered only
                            // when the property exists, while UnRegisterLinker removes all four
                            // ids regardless.
                            if (readOnlyAttribute != null)
                            {
                                // if read only -> disable
                                controlInfo.ValueControlEnabled = controlInfo.ValueControlEnabled && !readOnlyAttribute.AsBoolean();

                                this.RegisterLinker(controlInfo.Id + "_" + PropertyReadOnly, ((IElement)parameter).PMId + "|" + ((IElement)parameter).Path + "|ATB#Value|PPT#ReadOnly");
                            }
                        }

                        // store into dictionary
                        parameters.Add(controlInfo.Id, controlInfo);
                    }
                }
            }
        }
        
        /// <summary>
        /// Registers the linker.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="path">The path.</param>
        private void RegisterLinker(string id, string path)
        {
            // The id given here is the objectId that NotificationLinkedDataHasChanged later trims
            // and looks up, so both sides must follow the same id naming.
            this.Linker.RegisterLink(id, path);
        }

        /// <summary>
        /// UnRegisters the linker.
        /// </summary>
        private void UnRegisterLinker()
        {
            // Unregister all the linkers
            foreach (var controlInfo in this.parameters)
            {
                // Rebuilds the four ids AddParamControlInfo may have registered for each row. Ids
                // that were never registered, such as a ReadOnly link for a parameter without that
                // property, are passed to UnRegisterLink as well.
                string controlId = controlInfo.Key;
                this.UnRegisterLinker(controlId);
                this.UnRegisterLinker(controlId + "_" + PropertyModifiedfs);
                this.UnRegisterLinker(controlId + "_" + PropertyModifiedcv);
                this.UnRegisterLinker(controlId + "_" + PropertyReadOnly);
            }
        }

        /// <summary>
        /// UnRegisters the linker.
        /// </summary>
        /// <param name="id">The id.</param>
        private void UnRegisterLinker(string id)
        {
            this.Linker.UnRegisterLink(id);
        }

        /// <summary>
        /// Applies changes of modified parameters ids list.
        /// </summary>
        /// <param name="applyValues">if set to <c>true</c> [apply values].</param>
        /// <returns>True for apply parameters changed.</returns>
        private bool ApplyValues(bool applyValues)
        {
            // The flag is raised only for a cancel, and it mutes NotificationLinkedDataHasChanged
            // until the reset at the end.
            this.cancelInProgress = !applyValues;

            // When offline or when cancelling, nothing is sent to the drive; only the local
            // attributes are applied or rolled back below.
            if (this.IsOnline && applyValues)
            {
                IList<IParameter> paramsToWrite = new List<IParameter>();

                // construct a list of the parameters to pass to the WriteSynchronizedParameters service
                foreach (var writableParameter in this.writableParameters)
                {
                    // Only attributes with pending changes are collected. The service takes
                    // parameters rather than attributes, so each attribute's parent is used. An
                    // attribute whose parent is not an IParameter is left out of the drive write
                    // but is still applied locally below.
                    if (writableParameter.Value != null && writableParameter.Value.Modified)
                    {
                        IParameter param = ((IElement)writableParameter.Value).Parent as IParameter;
                        if (param != null)
                        {
                            paramsToWrite.Add(param);
                        }
                    }
                }

                // call the WriteSynchronizedParameters internal service
                if (paramsToWrite.Count > 0)
                {
                    // One call writes all modified parameters with deviceBrick as service owner. A
                    // null result set is treated as success and the local apply follows.
                    var serviceResults = kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)this.deviceBrick, new object[] { paramsToWrite });

                    if (serviceResults != null)
                    {
                        // A false first result returns before any local ApplyChanges, leaving
                        // every attribute modified. cancelInProgress is already false on this path
                        // because only an apply reaches it.
                        var result = (bool)serviceResults[0];
                        if (!result)
                        {
                            return false;
                        }
                    }
                }
            }

            // for all writable parameters apply or cancel the changes
            foreach (var writableParameter in this.writableParameters)
            {
                IAttribute valueAttribute = writableParameter.Value;
                // Each modified writable attribute is committed when applying or rolled back when
                // cancelling, and unmodified ones are left alone. Example: offline apply with only
                // PCQ1 edited skips the drive call and runs ApplyChanges on PCQ1's Value attribute
                // alone.
                if (valueAttribute != null && valueAttribute.Modified && applyValues)
                {
                    valueAttribute.ApplyChanges();
                }
                else if (valueAttribute != null && valueAttribute.Modified && !applyValues)
                {
                    valueAttribute.CancelChanges();
                }
            }

            // Notifications resume only after every rollback has finished.
            this.cancelInProgress = false;
            return true;
        }

        /// <summary>
        /// Gets the edit mode value.
        /// </summary>
        /// <param name="controlInfo">The control information.</param>
        /// <returns>Edit mode value.</returns>
        private object GetEditModeValue(SettingParamControlInfo controlInfo)
        {
            if (controlInfo != null)
            {
                // Looks the parameter up again by Code in the RAM configuration instead of using a
                // stored attribute, so the value reflects the current model.
                var attribute = this.GetAttributeOfParameter(controlInfo.Code, "Value");

                // get edit mode value
                if (attribute != null)
                {
                    // PMServicesType/ParametersManagerServices
                    var results = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetEditModeValue, attribute);
                    // The first result is returned as is. Null comes back when the row, the
                    // parameter or its Value attribute is missing, or when the service yields
                    // nothing.
                    if (results != null && results.Length > 0 && results[0] != null)
                    {
                        return results[0];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the incremented edit mode value.
        /// </summary>
        /// <param name="parameterId">The parameter id.</param>
        /// <param name="currentValue">The current value.</param>
        /// <returns>Incremented edit mode value.</returns>
        private object GetIncrementedEditModeValue(string parameterId, string currentValue)
        {
            // An empty current value yields null without calling the service.
            if (!string.IsNullOrEmpty(currentValue))
            {
                var valueAttribute = this.GetAttributeOfParameter(parameterId, "Value");

                if (valueAttribute != null)
                {
                    // The text goes through Utilities.GetValueWithoutUnit before the service
                    // computes the next edit-mode value for the attribute. The result is returned
                    // as a string.
                    var valueWithoutUnit = Utilities.GetValueWithoutUnit(currentValue);
                    var serviceResult = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetIncrementedEditModeValue, valueAttribute, valueWithoutUnit);
                    if (serviceResult != null && serviceResult.Length > 0 && serviceResult[0] != null)
                    {
                        return serviceResult[0].ToString();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the decremented edit mode value.
        /// </summary>
        /// <param name="parameterId">The parameter id.</param>
        /// <param name="currentValue">The current value.</param>
        /// <returns>Decremented edit mode value.</returns>
        private object GetDecrementedEditModeValue(string parameterId, string currentValue)
        {
            if (!string.IsNullOrEmpty(currentValue))
            {
                var valueAttribute = this.GetAttributeOfParameter(parameterId, "Value");
                if (valueAttribute != null)
                {
                    var result = Utilities.GetValueWithoutUnit(currentValue);
                    // Mirrors GetIncrementedEditModeValue but asks the service for the decremented
                    // value.
                    var serviceResult = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetDecrementedEditModeValue, valueAttribute, result);
                    if (serviceResult != null && serviceResult.Length > 0 && serviceResult[0] != null)
                    {
                        return serviceResult[0].ToString();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Marks the parameter validated status changed.
        /// </summary>
        /// <param name="controlInfo">The control information.</param>
        /// <param name="controlNotValidated">if set to <c>true</c> [control not validated].</param>
        /// <returns>Operation status.</returns>
        private bool MarkParameterValidatedStatusChanged(SettingParamControlInfo controlInfo, bool controlNotValidated)
        {
            // Uses Code, not Id, to find the parameter; the two are equal for rows built by
            // AddParamControlInfo.
            var kPi4WProperty = controlInfo.Code;
            var editingAttribute = this.GetAttributeOfParameter(kPi4WProperty, "Editing");
            if (editingAttribute != null)
            {
                // ChangeFrom passes this presenter as the source of the change. The method reports
                // true even when the parameter has no Editing attribute.
                editingAttribute.ChangeFrom(this, controlNotValidated);
            }

            return true;
        }

        /// <summary>
        /// Restores the previously validated numeric value.
        /// </summary>
        /// <param name="controlInfo">The control information.</param>
        /// <returns>Operation status.</returns>
        private bool RestorePreviouslyValidatedNumericValue(SettingParamControlInfo controlInfo)
        {
            var kPi4WProperty = controlInfo.Code;
            var editingAttribute = this.GetAttributeOfParameter(kPi4WProperty, "Editing");
            if (editingAttribute != null)
            {
                // Writes false into the Editing attribute; the parameter's Value attribute itself
                // is not touched here.
                editingAttribute.ChangeFrom(this, false);
            }

            return true;
        }

        /// <summary>
        /// Gets the attribute value of parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>Attribute value.</returns>
        private string GetAttributeValueOfParameter(IParameter parameter, string attributeId)
        {
            IAttribute attribute;
            // Returns the attribute's string form when the parameter exposes it. Otherwise it asks
            // an ICustomParameter for a named value, and it falls back to an empty string, which
            // also covers a null parameter.
            string value = string.Empty;
            if (parameter != null && !string.IsNullOrEmpty(attributeId))
            {
                var extendedAttribute = parameter.GetAttribute(attributeId);
                attribute = extendedAttribute;
                if (extendedAttribute != null)
                {
                    return attribute.AsString();
                }
            }

            var customParameter = parameter as ICustomParameter;
            if (customParameter != null && !string.IsNullOrEmpty(attributeId) && customParameter.HasAttribute(attributeId))
            {
                return customParameter.GetAttributeValue(attributeId);
            }

            return value;
        }

        /// <summary>
        /// Gets the attribute of parameter.
        /// </summary>
        /// <param name="parameterId">The parameter id.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>The attribute.</returns>
        private IAttribute GetAttributeOfParameter(string parameterId, string attributeId)
        {
            // Returns null when the RAM configuration is missing, either id is empty, the
            // parameter is unknown, or the parameter lacks the attribute.
            if (this.ramConfiguration != null && !string.IsNullOrEmpty(parameterId) && !string.IsNullOrEmpty(attributeId))
            {
                IAttribute attribute;
                IParameter param;
                if ((param = this.ramConfiguration.GetParameter(parameterId)) != null)
                {
                    var extendedAttribute = param.GetAttribute(attributeId);
                    attribute = extendedAttribute;
                    if (extendedAttribute != null)
                    {
                        return attribute;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the attribute of parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>The attribute of the parameter.</returns>
        private IAttribute GetAttributeOfParameter(IParameter parameter, string attributeId)
        {
            IAttribute attribute;
            // Same lookup as the string overload but on an already resolved parameter, so it does
            // not depend on ramConfiguration.
            if (parameter != null && !string.IsNullOrEmpty(attributeId))
            {
                var extendedAttribute = parameter.GetAttribute(attributeId);
                attribute = extendedAttribute;
                if (extendedAttribute != null)
                {
                    return attribute;
                }
            }

            return null;
        }

        /// <summary>
        /// Get possible values as edit mode by reading "ALL" ranges and "forbidden" ranges
        /// Note: some examples in L7Sx: AppliLevel and Appli-Direction-Source
        /// </summary>
        /// <param name="valueAttribute">The value attribute.</param>
        /// <returns>Values.</returns>
        private IList<string> GetPossibleValues(IAttribute valueAttribute)
        {
            var values = new List<string>();
            // Builds the selectable values from the codes of every set range in AllowedValues,
            // minus the codes in ForbiddenValues, then maps them to displayed text. Example:
            // allowed set {0, 1, 2} and forbidden set {1} leave codes "0" and "2", which become
            // their displayed strings.
            if (valueAttribute != null && valueAttribute.Range != null)
            {
                // add ranges
                foreach (var item in valueAttribute.Range.AllowedValues)
                {
                    // Ranges that are not set ranges are skipped. The cast requires a set's Values
                    // to be a List<object>.
                    var setRange = item as ISetRange;
                    if (setRange != null)
                    {
                        foreach (var value in (List<object>)setRange.Values)
                        {
                            // Invariant culture keeps the codes in one textual form, so they match
                            // the forbidden codes removed below.
                            values.Add(Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                    }
                }

                // remove forbiddon vlues
                foreach (var item in valueAttribute.Range.ForbiddenValues)
                {
                    var setRange = item as ISetRange;
                    if (setRange != null)
                    {
                        foreach (var value in (List<object>)setRange.Values)
                        {
                            // List.Remove drops only the first equal string, so a code listed
                            // twice among the allowed sets keeps one copy.
                            values.Remove(Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                    }
                }

                // If the attribute is not an IEnumerableAttribute, the codes themselves are
                // returned.
                var enumAttribute = valueAttribute as IEnumerableAttribute;
                if (enumAttribute != null)
                {
                    // get displayed values
                    List<string> codes = values;
                    // The new list is filled in the same order as the codes, so item positions
                    // line up with the allowed ranges.
                    values = new List<string>(codes.Count);
                    foreach (var code in codes)
                    {
                        values.Add(enumAttribute.GetDisplayedValueFromCode(code));
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// Determines whether [is enum items Equals] [the specified old enum items].
        /// </summary>
        /// <param name="oldEnumItems">The old enum items.</param>
        /// <param name="newEnumItems">The new enum items.</param>
        /// <returns>The equal status.</returns>
        private bool AreEnumItemsEqual(Collection<string> oldEnumItems, Collection<string> newEnumItems)
        {
            // A null old list counts as different, so a row whose EnumItems is still null always
            // receives the new list. A null new list also counts as different.
            if (oldEnumItems == null)
            {
                return false;
            }

            if (newEnumItems == null)
            {
                return false;
            }

            if (oldEnumItems.Count != newEnumItems.Count)
            {
                return false;
            }

            var result = true;
            // The comparison is positional and ordinal: ["A", "B"] against ["B", "A"] returns
            // false, so a reordering also replaces the items.
            for (var i = 0; i < oldEnumItems.Count; i++)
            {
                if (!string.Equals(oldEnumItems[i], newEnumItems[i]))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the display mode value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <returns>Display mode value.</returns>
        private string GetDisplayModeValue(IAttribute attribute)
        {
            // Asks the parameters service for the display-mode text. An empty string stands for a
            // missing attribute or no result, and callers then keep the previous Value.
            if (attribute != null)
            {
                // PMServicesType/ParametersManagerServices
                var results = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetDisplayModeValue, attribute);
                if (results != null && results.Length > 0 && results[0] != null)
                {
                    return results[0].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the edit mode value.
        /// </summary>
        /// <param name="controlInfo">The control information.</param>
        /// <param name="forceWrite">if set to <c>true</c> [force write].</param>
        /// <returns>Display mode value.</returns>
        public string WriteEditModeValue(SettingParamControlInfo controlInfo, bool forceWrite)
        {
            // Requires a row with a Code; otherwise nothing is written and null is returned.
            if (controlInfo != null && !string.IsNullOrEmpty(controlInfo.Code))
            {
                // param
                var valueAttribute = this.GetAttributeOfParameter(controlInfo.Code, "Value");
                if (valueAttribute != null)
                {
                    // new value
                    var editValue = Convert.ToString(controlInfo.Value, CultureInfo.InvariantCulture);
                    var oldEditValue = this.GetEditModeValue(valueAttribute);
                    // The row's Value is read as edit-mode text with invariant culture and
                    // converted to a raw value by the service. That raw value is passed to
                    // ChangeFromDisplayedString, and the attribute's Modified state is what
                    // ApplyValues later uses to decide what to apply or cancel.
                    var selectedValue = this.GetRawValueFromEditModeValue(valueAttribute, editValue);

                    // write & update value attribute      
                    valueAttribute.ChangeFromDisplayedString(this, selectedValue, false);

                    // set display value of controlInfo                        
                    var displayValue = this.GetDisplayModeValue(valueAttribute);
                    // Returns the freshly read display text, or null if it came back empty.
                    if (!string.IsNullOrEmpty(displayValue))
                    {
                        return displayValue;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the edit mode value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <returns>Edit mode value.</returns>
        private string GetEditModeValue(IAttribute attribute)
        {
            // String counterpart of the row-based overload for callers that already hold the
            // attribute; it returns an empty string instead of null.
            if (attribute != null)
            {
                // PMServicesType/ParametersManagerServices
                var results = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetEditModeValue, attribute);
                if (results != null && results.Length > 0 && results[0] != null)
                {
                    return results[0].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the raw value from edit mode value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="editValue">The edit value.</param>
        /// <returns>Raw value.</returns>
        public string GetRawValueFromEditModeValue(IAttribute attribute, string editValue)
        {
            // Converts edit-mode text to the raw form through the service; an empty string means
            // no attribute or no result.
            if (attribute != null)
            {
                // PMServicesType/ParametersManagerServices
                var results = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetRawValueFromEditModeValue, attribute, editValue);
                if (results != null && results.Length > 0 && results[0] != null)
                {
                    return results[0].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the code from value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="editValue">The edit value.</param>
        /// <returns>Code.</returns>
        private string GetCodeFromValue(IAttribute attribute, string editValue)
        {
            // Only enumerable attributes can map displayed text to a code; for any other attribute
            // an empty string is returned.
            if (attribute != null)
            {
                var enumAttribute = attribute as IEnumerableAttribute;
                if (enumAttribute != null)
                {
                    return enumAttribute.GetCodeValueFromDisplayedValue(editValue);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Updates the parameter information.
        /// </summary>
        /// <param name="controlId">The control id.</param>
        /// <returns>Operation status.</returns>
        private bool UpdateParameterInfo(string controlId)
        {
            // Rebuilds a row after its displayed value changed, repeating AddParamControlInfo's
            // field logic without touching linkers or writableParameters. It returns true only
            // when the row exists and its Value attribute has a data type.
            bool result = false;
            SettingParamControlInfo controlInfo;

            if (!string.IsNullOrEmpty(controlId))
            {
                if (this.parameters.TryGetValue(controlId, out controlInfo))
                {
                    // The control id is used as the parameter id, relying on Id equal to Code. The
                    // row being in parameters means this lookup succeeded when the row was built.
                    var param = this.ramConfiguration.GetParameter(controlId);
                    var valueAttribute = param.GetAttribute("Value");
                    if (valueAttribute != null)
                    {
                        var dataType = valueAttribute.DataType;
                        if (dataType != null)
                        {
                            var baseType = dataType.GetType().BaseType;

                            if (baseType != null && baseType.Name.StartsWith(EnumTypeNamePrefix))
                            {
                                // is enum type
                                controlInfo.ValueControlType = ValueControlType.ComboBoxWithLabel;

                                var possibleValues = this.GetPossibleValues(valueAttribute);
                                var collection = new Collection<string>(possibleValues);
                                // Here the comparison matters: EnumItems is replaced only when the
                                // possible values differ, so an unchanged list keeps its existing
                                // collection instance.
                                if (!this.AreEnumItemsEqual(controlInfo.EnumItems, collection))
                                {
                                    controlInfo.EnumItems = collection;
                                }

                                // retrieve selection
                                var editValue = this.GetEditModeValue(valueAttribute);
                                var selectedValue = this.GetCodeFromValue(valueAttribute, editValue);
                                controlInfo.RawValue = selectedValue;
                                controlInfo.EditValue = editValue;
                            }
                            else
                            {
                                // no enum type
                                controlInfo.ValueControlType = ValueControlType.TextBoxWithLabel;

                                var editValue = this.GetEditModeValue(valueAttribute);
                                var rawValue = this.GetRawValueFromEditModeValue(valueAttribute, editValue);
                                controlInfo.RawValue = rawValue;
                                controlInfo.EditValue = editValue;
                            }

                            var displayValue = this.GetDisplayModeValue(valueAttribute);
                            if (!string.IsNullOrEmpty(displayValue))
                            {
                                controlInfo.Value = displayValue;
                            }

                            // set editable
                            controlInfo.ValueControlEnabled = true;

                            // enabled only when read only is false
                            var extendedAttribute = valueAttribute as IExtendedAttribute;
                            // Enabled was reset to true just above, so a ReadOnly flag that has
                            // been cleared re-enables the control.
                            if (extendedAttribute != null)
                            {
                                IAttribute modifiedFsAttribute = extendedAttribute.GetProperty(PropertyModifiedfs);
                                if (modifiedFsAttribute != null)
                                {
                                    controlInfo.Modified = modifiedFsAttribute.AsBoolean();
                                }

                                IAttribute modifiedCvAttribute = extendedAttribute.GetProperty(PropertyModifiedcv);
                                if (modifiedCvAttribute != null)
                                {
                                    controlInfo.ModifiedCv = modifiedCvAttribute.AsBoolean();
                                }

                                IAttribute readOnlyAttribute = extendedAttribute.GetProperty(PropertyReadOnly);
                                if (readOnlyAttribute != null)
                                {
                                    controlInfo.ValueControlEnabled = controlInfo.ValueControlEnabled && !readOnlyAttribute.AsBoolean();
                                }
                            }

                            // Returning true here leads the caller to send the row as
                            // SetControlValue.
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Updates the on read only modified fs changed.
        /// </summary>
        /// <param name="controlId">The control id.</param>
        /// <returns>Operation status.</returns>
        private bool UpdateOnReadOnlyModifiedFSChanged(string controlId)
        {
            // Lighter refresh for property notifications. It re-reads only the ModifiedFS,
            // ModifiedCV and ReadOnly flags and leaves values, control type and enum items as they
            // were.
            bool result = false;
            SettingParamControlInfo controlInfo;

            if (!string.IsNullOrEmpty(controlId))
            {
                if (this.parameters.TryGetValue(controlId, out controlInfo))
                {
                    // Relies on the control id being the parameter code, as UpdateParameterInfo
                    // does.
                    var param = this.ramConfiguration.GetParameter(controlId);
                    var valueAttribute = param.GetAttribute("Value");
                    if (valueAttribute != null)
                    {
                        // set editable
                        controlInfo.ValueControlEnabled = true;

                        // enabled only when read only is false
                        var extendedAttribute = valueAttribute as IExtendedAttribute;
                        if (extendedAttribute != null)
                        {
                            IAttribute modifiedFsAttribute = extendedAttribute.GetProperty(PropertyModifiedfs);
                            if (modifiedFsAttribute != null)
                            {
                                controlInfo.Modified = modifiedFsAttribute.AsBoolean();
                            }

                            IAttribute modifiedCvAttribute = extendedAttribute.GetProperty(PropertyModifiedcv);
                            if (modifiedCvAttribute != null)
                            {
                                controlInfo.ModifiedCv = modifiedCvAttribute.AsBoolean();
                            }

                            IAttribute readOnlyAttribute = extendedAttribute.GetProperty(PropertyReadOnly);
                            if (readOnlyAttribute != null)
                            {
                                controlInfo.ValueControlEnabled = controlInfo.ValueControlEnabled && !readOnlyAttribute.AsBoolean();
                            }
                        }

                        // True means the row was found and had a Value attribute, even when that
                        // attribute lacks the extended properties.
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the information to HMI.
        /// </summary>
        /// <param name="infoId">The information id.</param>
        /// <param name="newValue">The new value.</param>
        private void SendInfoToHMI(string infoId, object newValue)
        {
            // Every push to the HMI goes out as a single EventInfo tagged with this dialog's
            // panelId. infoId tells what Value holds: a row for the two update ids, or a bool for
            // IsOnline.
            var eventInfo = new EventInfo(panelId) { InfoId = infoId, Value = newValue };

            this.NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        /// <summary>
        /// Called when attribute is online changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void OnSynchronizationChanged(object sender, IAttribute attribute)
        {
            // Applies the same "YES" test as IsOnline to the attribute passed with the event and
            // reports the new state at once; the parameter rows are not refreshed here.
            bool isOnline = attribute.AsString() == "YES";
            this.SendInfoToHMI("IsOnline", isOnline);
        }
    }
}
