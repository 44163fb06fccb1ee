namespace ZalreRel
{
    using DD.FM.Architecture;
    using DD.ProtMgr.Architecture;
    using DD.SysDev.Architecture;
    using FMP.FileTransfert;
    using GUIDeviceLibrary.SketchView;
    using KernelInterfaces.Techno;
    using Newtonsoft.Json;
    using NeraParametersManager;
    using NeraSketchViewCommon;
    using NeraSketchViewCommon.Json;
    using static NeraSketchViewCommon.MessageIds.Actions;
    using ParametersManager.Architecture;
    using ParametersManager.Services;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Attributes.Enum;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Parameters;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using UIMessagesLibrary.UISpecificMessages;
    using ArchitectureLayer.Services;
    using CommonDtmShared.Common;
    using CommonParameterTemplates;

    /// <summary>
    /// Presenter which allows Pump Characteristic View management.
    /// </summary>
    internal class PumpCharacteristicPresenter : SketchViewBaseBusinessPresenter, IAsynchronousServiceLauncher
    {
        #region Fields

        /// <summary>
        /// Dictionary of parameters.
        /// Key: parameterCode
        /// Value: Setting parameter control information
        /// </summary>
        private readonly Dictionary<string, SettingParamControlInfo> parameters = new Dictionary<string, SettingParamControlInfo>();

        /// <summary>
        /// Dictionary of downloadable parameters.
        /// Key: parameterCode
        /// Value attribute: Value attribute of parameter.
        /// </summary>
        private readonly Dictionary<string, IAttribute> writableParameters = new Dictionary<string, IAttribute>();

        /// <summary>
        /// The ram configuration
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// Instance of DD.SysDev.Architecture.DeviceBrick
        /// </summary>
        private IDeviceBrick deviceBrick;

        /// <summary>
        /// The IsEditingAttribute
        /// </summary>
        private IAttribute isEditingAttr;

        /// <summary>
        /// The synchronizedAttribute
        /// </summary>
        private IAttribute synchronizedAttribute;

        /// <summary>
        /// Property Modified fs
        /// </summary>
        private const string PropertyModifiedfs = "ModifiedFS";

        /// <summary>
        /// Property Modified cv
        /// </summary>
        private const string PropertyModifiedcv = "ModifiedCV";

        /// <summary>
        /// Property ReadOnly
        /// </summary>
        private const string PropertyReadOnly = "ReadOnly";

        /// <summary>
        /// Enum Type name prefix
        /// </summary>
        private const string EnumTypeNamePrefix = "Enum";

        /// <summary>
        /// Path of the IsEditing attribute
        /// </summary>
        private const string IsEditingAttribuePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEditing";

        /// <summary>
        /// Path of the Synchronized parameter
        /// </summary>
        private const string SynchronizedParameterPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// Path of the system device
        /// </summary>
        private const string SystemDevicePath = "SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        /// <summary>
        /// Manager of DtmProtocol
        /// </summary>
        private IProtocolsManagerPort _protocolsManager;

        /// <summary>
        /// Curves collections with maximum speed and line speed definitions
        /// </summary>
        private List<StaticCurves> curves;

        /// <summary>
        /// The isStaticCurveUploading
        /// </summary>
        private bool staticCurveUploading = false;

        /// <summary>
        /// The system device
        /// </summary>
        private DeviceBrick systemDevice;

        /// <summary>
        /// Indicates whether the DTM is in direct mode
        /// </summary>
        private bool _isDirectMode;
        #endregion

        #region Initialization

        /// <summary>
        /// Presenter Init.
        /// </summary>
        /// <param name="id">Identifier of the control panel Tree View (if exists).</param>
        /// <returns><c>true</c>, if successful, <c>false</c> otherwise.</returns>
        public override bool InitializePresenter(string id)
        {
            string domainId = this.kernel.DomainId;
            // The drive device brick is dereferenced on the next line without a check, so it must
            // exist under this domain path.
            this.deviceBrick = this.kernel.ElementsProvider.GetElement<DeviceBrick>(domainId + "#DEV#Drive#DeviceModule.DD.Device");
            this._protocolsManager = this.deviceBrick.ProtocolsManager;
            // The mode is read once here. It later limits action button visibility to direct mode.
            this._isDirectMode = kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.Direct;
            string dtmDeviceDevModulePath = this.kernel.DomainId + "#" + SystemDevicePath;
            this.systemDevice = this.kernel.ElementsProvider.GetElement<DeviceBrick>(dtmDeviceDevModulePath);
            // Both state attributes come from the system device's extra data, not from the drive.
            // Either one may be null, and each is subscribed only when present.
            this.isEditingAttr = this.systemDevice.extraDataParametersManager.GetAttribute(IsEditingAttribuePath);
            this.synchronizedAttribute = this.systemDevice.extraDataParametersManager.GetAttribute(SynchronizedParameterPath);
            if (this.synchronizedAttribute != null)
            {
                // Every subscription here has a matching unsubscription in ReleasePresenter; add
                // and remove handlers in pairs.
                this.synchronizedAttribute.ValueChanged += this.SynchronizedAttributeValueChanged;
            }

            if (this.isEditingAttr != null)
            {
                this.isEditingAttr.ValueChanged += this.IsEditingAttrValueChanged;
            }

            // Without the parameter manager, ramConfiguration stays null and GetInitData returns
            // an empty list.
            ParametersManagerBrick parameterManager = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(domainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
            if (parameterManager != null)
            {
                this.ramConfiguration = parameterManager.GetModel("DeviceParameters").GetConfiguration("RAM");
            }

            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">Request to analyse.</param>
        /// <returns>Response to given request.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The presenter shouldn't crash on HMI messages treatment")]
        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(KernelInterfaces.Techno.UiRequestMessage request)
        {
            KernelInterfaces.Techno.UiResponseMessage response = null;
            // Any exception while handling a request is swallowed and the caller receives a null
            // response.
            try
            {
                GetInfoRqst infoRqst;
                // Only GetInfoRqst and PerformActionRqst are handled. A null or other request
                // yields null.
                if ((request != null) && ((infoRqst = request as GetInfoRqst) != null))
                {
                    response = this.GetInfoIdValue(infoRqst.InfoId);
                }
                else
                {
                    PerformActionRqst performActionRqst;
                    if ((performActionRqst = request as PerformActionRqst) != null)
                    {
                        response = this.PerformAction(performActionRqst.ActionId, performActionRqst.Arguments);
                    }
                }
            }
            catch (Exception)
            {
            }

            return response;
        }

        /// <summary>
        /// Communicates a new linked data value.
        /// </summary>
        /// <param name="objectId">Linker registration identifier.</param>
        /// <param name="newValue">New value.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object", Justification = "object is not a C# language keyword.")]
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            if ((objectId != null) && (newValue != null))
            {
                string id = objectId.ToString();
                // Flag links are registered as the parameter key plus "_ReadOnly", "_ModifiedFS"
                // or "_ModifiedCV", so cutting at that suffix gives back the key; for example
                // "PCM_ModifiedFS" becomes "PCM". All three flag kinds refresh only the flags and
                // the enabled state, and all three are sent with the same
                // "UpdateOnReadOnlyModifiedFSChanged" message.
                if (id.EndsWith(PropertyReadOnly))
                {
                    id = id.Substring(0, id.IndexOf("_ReadOnly", StringComparison.InvariantCulture));
                    if (this.UpdateOnReadOnlyModifiedFsChanged(id))
                    {
                        SettingParamControlInfo info;
                        if (this.parameters.TryGetValue(id, out info))
                        {
                            this.SendInfoToHMI("UpdateOnReadOnlyModifiedFSChanged", info);
                        }
                    }
                }
                else if (id.EndsWith(PropertyModifiedfs))
                {
                    id = id.Substring(0, id.IndexOf("_ModifiedFS", StringComparison.InvariantCulture));
                    if (this.UpdateOnReadOnlyModifiedFsChanged(id))
                    {
                        SettingParamControlInfo info;
                        if (this.parameters.TryGetValue(id, out info))
                        {
                            this.SendInfoToHMI("UpdateOnReadOnlyModifiedFSChanged", info);
                        }
                    }
                }
                else if (id.EndsWith(PropertyModifiedcv))
                {
                    id = id.Substring(0, id.IndexOf("_ModifiedCV", StringComparison.InvariantCulture));
                    if (this.UpdateOnReadOnlyModifiedFsChanged(id))
                    {
                        SettingParamControlInfo info;
                        if (this.parameters.TryGetValue(id, out info))
                        {
                            this.SendInfoToHMI("UpdateOnReadOnlyModifiedFSChanged", info);
                        }
                    }
                }
                else if (this.UpdateParameterInfo(id))
                {
                    SettingParamControlInfo info;
                    if (this.parameters.TryGetValue(id, out info))
                    {
                        this.SendInfoToHMI("SetControlValue", info);
                    }
                }
            }
        }

        /// <summary>
        /// Is the Editing Attr value changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="attribute">The Attribute.</param>
        private void IsEditingAttrValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                // The Apply action is enabled exactly when IsEditing is true.
                EventInfo info = new EventInfo(this.panelId) { InfoId = "SetApplyActionState", Value = attribute.AsBoolean() };
                this.NotifyHMIEventOccured(new UiEventMessage[] { info });
            }
        }

        /// <summary>
        /// Is in sync mode or async mode.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="attribute">The Attribute.</param>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool visibility = false;
            if (attribute != null)
            {
                // Visible only when the attribute text is exactly "YES" and the tool is in direct
                // mode. A null attribute gives false.
                visibility = attribute.AsString() == "YES";
                visibility = visibility && this._isDirectMode;
            }

            EventInfo info = new EventInfo(this.panelId) { InfoId = "SetActionButtonsVisibility", Value = visibility };
            this.NotifyHMIEventOccured(new UiEventMessage[] { info });
        }

        /// <summary>
        /// Presenter Release.
        /// </summary>
        /// <returns>Returns 'true' if all is OK.</returns>
        public override bool ReleasePresenter()
        {
            // Cleared so a presenter reused after release does not block dynamic uploads.
            this.staticCurveUploading = false;
            // Unregistration has to come before parameters.Clear. UnRegisterLinker builds every
            // link id from the keys of parameters, so once the dictionary is cleared no link would
            // be removed.
            this.UnRegisterLinker();
            this.parameters.Clear();
            this.writableParameters.Clear();
            if (this.isEditingAttr != null)
            {
                this.isEditingAttr.ValueChanged -= this.IsEditingAttrValueChanged;
            }

            if (this.synchronizedAttribute != null)
            {
                this.synchronizedAttribute.ValueChanged -= this.SynchronizedAttributeValueChanged;
            }

            return base.ReleasePresenter();
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Gets the value of an information.
        /// </summary>
        /// <param name="infoId">Id of the desired information.</param>
        /// <returns>Returns the information associated to given Id or null.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Specific Microsoft suppress.")]
        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            // A null or empty id yields a null response.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            GetInfoRsp response = new GetInfoRsp(this.panelId) { InfoId = infoId };
            switch (infoId)
            {
                case "InitData":
                    response.Value = this.GetInitData();
                    break;
                case "GetInitialStateOfActions":
                    {
                        response.Value = this.GetInitialStateOfActions();
                        break;
                    }

                default:
                    // Unknown ids go to the base class. The cast gives null when the base returns
                    // another response type.
                    response = base.GetInfoIdValue(infoId) as GetInfoRsp;
                    break;
            }
            return response;
        }

        /// <summary>
        /// Execute an action.
        /// </summary>
        /// <param name="actionId">The action ID</param>
        /// <param name="arguments">An array of parameters</param>
        /// <returns>Returns the result of action.</returns>
        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            // Success is set to true for every action, including unknown ids and failed
            // operations. The real outcome travels in Result, which stays null for unknown ids.
            PerformActionRspExt response = new PerformActionRspExt(this.panelId) { ActionId = actionId };
            response.Success = true;
            switch (actionId)
            {
                case "WriteEditModeValue":
                    {
                        object[] param = arguments as object[];
                        // Needs exactly two arguments with a SettingParamControlInfo first. The
                        // second element is never read. Any other shape leaves Result null.
                        if ((null != param) && (2 == param.Length))
                        {
                            SettingParamControlInfo controlInfo = param[0] as SettingParamControlInfo;
                            if (null != controlInfo)
                            {
                                response.Result = this.WriteEditModeValue(controlInfo, true);
                            }
                        }

                        break;
                    }

                case "ShowPumpCharPointsDialog":
                    response.Result = this.ShowDialog(arguments);
                    break;
                case "ApplyChanges":
                    response.Result = this.ApplyValues(true);
                    break;
                case "CancelChanges":
                    response.Result = this.ApplyValues(false);
                    break;

                case "UploadStaticCurveFile":
                    response.Result = this.GetPumpCurves();
                    break;

                case "UploadDynamicCurveFile":
                    response.Result = this.GetPumpCurvesDyn();
                    break;

                default:
                  break;
            }

            return response;
        }

        /// <summary>Upload static curves.</summary>
        /// <returns>Static curves array</returns>
        private object GetPumpCurves()
        {
            // The flag stays set for the whole upload and is reset in finally, even on exception
            // or early return. While it is set, GetPumpCurvesDyn returns null at once, so the two
            // uploads never share the protocol.
            try
            {
                /* Set the flag that indicate we are in the process of uploading file */
                this.staticCurveUploading = true;

                /* get the path of the temporary folder  */
                string tempName = Guid.NewGuid().ToString();
                // A fresh Guid prefix keeps each upload in its own temporary file, so repeated or
                // overlapping uploads never read each other's data. An example name is
                // "<guid>PumpCurves.json" in the user temp folder.
                string fileName = Path.Combine(Path.GetTempPath(), tempName + "PumpCurves.json");

                /* executes a service ONLINE (= with the real device) */
                if (this.IsOnline)
                {
                    /* upload the file into the temporary folder */
                    if (this.UploadFile("Proc:/Drive/Log/PumpCurves.json", fileName))
                    {
                        /* Execute service to Fold static curves counter */
                        if (this.systemDevice != null && this.systemDevice.AsynchronousServiceExists("DtmSutService"))
                        {
                            // The counter service only starts after the file has been saved
                            // locally. It runs asynchronously with this presenter as launcher, and
                            // its completion callback ignores the result. Parsing below does not
                            // wait for it.
                            this.systemDevice.ExecuteAsynchronousDeviceService("DtmSutService", this, new object[] { "PumpCurveCounter" });
                        }

                        /* reads syring file in the temporary folder */
                        string file = File.ReadAllText(fileName, new System.Text.UTF7Encoding());
                        // The list is cached in curves. When offline, the method returns this last
                        // online result, which is null if no upload has succeeded yet. The cache
                        // is overwritten on every successful online upload, including by a null
                        // deserialization result.
                        this.curves = JsonConvert.DeserializeObject<List<StaticCurves>>(file);

                        /* deletes the file */
                        File.Delete(fileName);

                        /* returns json structure */
                        return this.curves;
                    }
                }
                else
                {
                    /* returns json structure */
                    return this.curves;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                /* Reset the flag that indicate we are in the process of uploading file */
                this.staticCurveUploading = false;
            }

            // Reached when online but the upload failed, or when any step threw. The exception is
            // swallowed and the caller gets null.
            return null;
        }

        /// <summary>Upload dynamic curves.</summary>
        /// <returns>Dynamic curves array</returns>
        private object GetPumpCurvesDyn()
        {
            try
            {
                /* Do not execute DynamicCurve step if StaticCurves step being execute because of the protocol concurency  */
                if (this.staticCurveUploading)
                {
                    // While a static upload is running, the caller gets the same null as for a
                    // failed or offline dynamic upload.
                    return null;
                }

                /* get the path of the temporary folder  */
                string tempName = Guid.NewGuid().ToString();
                string fileName = Path.Combine(Path.GetTempPath(), tempName + "PumpCurvesDyn.json");

                /* executes a service ONLINE (= with the real device) */
                if (this.IsOnline)
                {
                    /* upload the file into the temporary folder */
                    if (this.UploadFile("Proc:/Drive/Log/PumpCurvesDyn.json", fileName))
                    {
                        /* reads syring file in the temporary folder */
                        string file = File.ReadAllText(fileName, new System.Text.UTF7Encoding());
                        // Unlike static curves, dynamic curves are not cached, so offline this
                        // method always returns null.
                        List<DynamicCurve> datalines = JsonConvert.DeserializeObject<List<DynamicCurve>>(file);

                        /* deletes the file */
                        File.Delete(fileName);

                        /* returns json structure */
                        return datalines;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Upload a requested file.
        /// </summary>
        /// <param name="filePath">Path of remote file</param>
        /// <param name="saveFilePath">Path where to save File</param>
        /// <returns>true if the file was uploaded and saved; false otherwise.</returns>
        private bool UploadFile(string filePath, string saveFilePath)
        {
            bool result = false;

            /* Verify the manager state */
            if ((this._protocolsManager != null) && (!this._protocolsManager.IsInTimeout()))
            {
                FileTransferArgs fileTransferArgs = new FileTransferArgs
                {
                    FileOpenMode = "r",
                    FilePath = filePath,
                    OperationAborted = true,
                };

                // The service result is read by position. Element 0 is the success flag, element 1
                // is the file bytes, and element 2 is the exception reported on failure.
                object[] output = this._protocolsManager.ExecuteCommunicationService("UploadFile", new object[] { fileTransferArgs });

                // A null or empty result leaves result false and writes nothing to disk.
                if ((output != null) && (output.Length != 0))
                {
                    /* First arg: success **/
                    bool success;

                    /* Second arg: bytes array of file **/
                    byte[] byteArray = null;

                    /* Third arg: exception **/
                    System.Exception exception = null;

                    // The flag is parsed from its string form, so both a bool and the text "True"
                    // count as success. Anything that does not parse leaves success false.
                    bool.TryParse(output[0].ToString(), out success);
                    if (success)
                    {
                        byteArray = output[1] as byte[];
                        if (byteArray == null)
                        {
                            success = false;
                        }
                        else
                        {
                            // The bytes are written to saveFilePath, replacing any file already
                            // there, and only then is true returned. Callers read the file only
                            // after a true result.
                            File.WriteAllBytes(saveFilePath, byteArray);
                            result = true;
                        }
                    }

                    if (!success)
                    {
                        exception = output[2] as System.Exception;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the initial state of action buttons.
        /// </summary>
        /// <returns></returns>
        private Dictionary<GlobalActions, bool> GetInitialStateOfActions()
        {
            // The Apply entry is present only when the IsEditing attribute exists.
            // ValidEditionAction is always reported as enabled.
            Dictionary<GlobalActions, bool> actionsInitialState = new Dictionary<GlobalActions, bool>();
            if (this.isEditingAttr != null)
            {
                actionsInitialState.Add(GlobalActions.ApplyAction, this.isEditingAttr.AsBoolean());
            }

            actionsInitialState.Add(GlobalActions.ValidEditionAction, true);
            return actionsInitialState;
        }

        /// <summary>
        /// Executes the cancel action.
        /// </summary>
        /// <returns></returns>
        private object[] ExecuteCancelAction()
        {
            object[] result = null;
            // Null means the service does not exist on the system device. ApplyValues treats that
            // as a successful cancel.
            if (this.systemDevice != null && this.systemDevice.SynchronousServiceExists("CancelActionService"))
            {
                result = this.systemDevice.ExecuteSynchronousDeviceService("CancelActionService", null);
            }

            return result;
        }

        /// <summary>
        /// Executes the apply action.
        /// </summary>
        /// <returns></returns>
        private bool ExecuteApplyAction()
        {
            bool result = false;
            // Init must succeed before Execute runs; the && chain stops at the first missing or
            // failing step and leaves result false.
            if (this.systemDevice != null && this.systemDevice.SynchronousServiceExists("ApplyActionService") && this.systemDevice.InitSynchronousDeviceService("ApplyActionService", null))
            {
                object[] resultChange = this.systemDevice.ExecuteSynchronousDeviceService("ApplyActionService", null);
                if (resultChange != null && resultChange.Length != 0)
                {
                    // The first element is cast directly to bool, so a non-bool value throws. That
                    // exception is caught only by TreatCurrentRequest, which then returns a null
                    // response.
                    result = (bool)resultChange[0];
                    if (result)
                    {
                        if (null != this.systemDevice.extraDataParametersManager)
                        {
                            // After a successful device apply, the editing state is cleared
                            // through ChangeFrom, and that write decides the returned result. If
                            // IsEditing is missing or already false, the method reports false even
                            // though the device service succeeded.
                            IAttribute editingAttribute = this.systemDevice.extraDataParametersManager.GetAttribute(IsEditingAttribuePath);
                            if (null != editingAttribute && editingAttribute.AsBoolean() == true)
                            {
                                result = editingAttribute.ChangeFrom(this, false);
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>Applies or cancels the drive parameters.</summary>
        /// <param name="applyValues">Apply parameters or cancel</param>
        /// <returns>true if values were applied or canceled; false otherwise.</returns>
        private bool ApplyValues(bool applyValues)
        {
            // Starts as true, so a cancel returns true when the cancel service is missing or its
            // result does not have exactly two elements. Only a two-element result is parsed, and
            // an unparsable first element gives false.
            Boolean result = true;

            if (!applyValues)
            {
                object[] resultCancel = this.ExecuteCancelAction();
                if (resultCancel != null)
                {
                    if (resultCancel.Length == 2)
                    {
                        Boolean.TryParse(resultCancel[0].ToString(), out result);
                        if (result)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            else
            {
                result = this.ExecuteApplyAction();
            }

            return result;
        }

        /// <summary>Displays dialog.</summary>
        /// <param name="arguments">Args</param>
        /// <returns>Data Line curve</returns>
        private object ShowDialog(object arguments)
        {
            /* return data line curve */
            return (object[])this.kernel.ElementsProvider.GetElements<FunctionsManagerBrick>()[0].DisplayComplexDialogBox("PumpCharPointsDialog", new object[] { arguments });
        }

        /// <summary>
        /// Send information to HMI.
        /// </summary>
        /// <param name="infoId">The Info identifier.</param>
        /// <param name="newValue">The New value.</param>
        private void SendInfoToHMI(string infoId, object newValue)
        {
            EventInfo eventInfo = new EventInfo(this.panelId) { InfoId = infoId, Value = newValue };
            this.NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        /// <summary>
        /// Registers a link on a designated path.
        /// </summary>
        /// <param name="id">Registration identifier.</param>
        /// <param name="path">The path of the element to watch.</param>
        private void RegisterLinker(string id, string path)
        {
            // The id given here is the objectId later received in
            // NotificationLinkedDataHasChanged.
            this.Linker.RegisterLink(id, path);
        }

        /// <summary>
        /// Un-registers the linker.
        /// </summary>
        private void UnRegisterLinker()
        {
            // All four ids are unregistered for every key, including flag ids that were never
            // registered, such as those of PCS or of parameters lacking a property.
            foreach (KeyValuePair<string, SettingParamControlInfo> kpv in this.parameters)
            {
                string paramId = kpv.Key;

                this.UnRegisterLinker(paramId);
                this.UnRegisterLinker(paramId + "_ModifiedFS");
                this.UnRegisterLinker(paramId + "_ModifiedCV");
                this.UnRegisterLinker(paramId + "_ReadOnly");
            }
        }

        /// <summary>
        /// Un-registers the linker with the id specified.
        /// </summary>
        /// <param name="id">The registration id to delete.</param>
        private void UnRegisterLinker(string id)
        {
            this.Linker.UnRegisterLink(id);
        }

        /// <summary>
        /// Gets the collection of setting parameter control information
        /// </summary>
        /// <returns>the collection of setting parameter control information</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "ulong", Justification = "No compilation error.")]
        private IList<SettingParamControlInfo> GetInitData()
        {
            // The list is empty when the RAM configuration is missing. Only PCM, PCA and PCS are
            // ever added.
            IList<SettingParamControlInfo> data = new List<SettingParamControlInfo>();
            if (this.ramConfiguration != null)
            {
                this.AddParamControlInfo("PCM");
                this.AddParamControlInfo("PCA");
                this.AddParamControlInfo("PCS");

                foreach (KeyValuePair<string, SettingParamControlInfo> keyValuepair in this.parameters)
                {
                    data.Add(keyValuepair.Value);
                }
            }

            return data;
        }

        /// <summary>
        /// Adds setting parameter control information into parameters member.
        /// </summary>
        /// <param name="parameterId">The identifier of setting parameter.</param>
        private void AddParamControlInfo(string parameterId)
        {
            if (string.IsNullOrEmpty(parameterId))
            {
                return;
            }

            // Keys already present are skipped. A second InitData call therefore returns the
            // existing entries without registering their links again.
            string key = parameterId;
            if (this.parameters.ContainsKey(key))
            {
                return;
            }

            SettingParamControlInfo controlInfo = new SettingParamControlInfo()
            {
                Id = key,
                Code = parameterId,
            };

            /* Find parameter info in ramConfiguration */
            IParameter parameter = this.ramConfiguration.GetParameter(parameterId);
            // A parameter missing from the RAM configuration is silently left out. Unit is filled
            // only for DeviceParameter instances.
            if (null == parameter)
            {
                return;
            }

            DeviceParameter deviceParameter = parameter as DeviceParameter;
            if (null != deviceParameter)
            {
                controlInfo.Unit = deviceParameter.UnitLabel;
            }

            /* get value attribute of parameter */
            IAttribute valueAttr = this.GetAttributeOfParameter(parameter, "Value");
            if (valueAttr != null)
            {
                /* add parameter into download list */
                if (!"PCS".Equals(key))
                {
                    this.writableParameters[key] = valueAttr;
                }

                /* decide the type of widget */
                var type = valueAttr.DataType;
                if (type != null)
                {
                    // The widget kind is chosen from the runtime base type name of DataType. A
                    // base class name starting with "Enum" gives a combo box, and any other type
                    // gives a numeric edit.
                    var baseType = type.GetType().BaseType;
                    if (baseType != null && baseType.Name.StartsWith(EnumTypeNamePrefix))
                    {
                        controlInfo.ValueControlType = ValueControlType.ComboBox;

                        /* enum items */
                        Collection<string> enumItems = new Collection<string>(this.GetPossibleValues(valueAttr));
                        // A new control has no EnumItems yet. AreEnumItemsEqual returns false for
                        // a null list, so the first computed list is always assigned.
                        if (!this.AreEnumItemsEqual(controlInfo.EnumItems, enumItems))
                        {
                            controlInfo.EnumItems = enumItems;
                        }

                        /* current value */
                        string editValue = this.GetEditModeValue(valueAttr);
                        // For enum parameters RawValue is the code matching the displayed edit
                        // value. For numeric ones it is the invariant-culture raw string.
                        string code = this.GetCodeFromValue(valueAttr, editValue);
                        controlInfo.RawValue = code;
                        controlInfo.EditValue = editValue;
                    }
                    else
                    {
                        controlInfo.ValueControlType = ValueControlType.NumericEdit;

                        string editValue = this.GetEditModeValue(valueAttr);
                        string rawValue = this.GetRawValueFromEditModeValue(valueAttr, editValue);
                        controlInfo.RawValue = rawValue;
                        controlInfo.EditValue = editValue;
                    }

                    string value = this.GetDisplayModeValue(valueAttr);
                    // An empty display string keeps the previous Value rather than clearing it.
                    if (!string.IsNullOrEmpty(value))
                    {
                        controlInfo.Value = value;
                    }

                    // Enabled is set true first and then ANDed with the negated ReadOnly flag, so
                    // only a ReadOnly property that is true disables the control.
                    controlInfo.ValueControlEnabled = true;

                    // PCS is linked to its Value attribute while the other parameters are linked
                    // to DisplayedValue. PCS also gets no flag links, so only changes to its value
                    // ever reach NotificationLinkedDataHasChanged.
                    if ("PCS".Equals(controlInfo.Id))
                    {
                        this.RegisterLinker(controlInfo.Id, parameter.PMId + "|" + parameter.Path + "|ATB#Value");
                    }
                    else
                    {
                        this.RegisterLinker(controlInfo.Id, parameter.PMId + "|" + parameter.Path + "|ATB#DisplayedValue");

                        /* attachement of server modification flags */
                        IExtendedAttribute extendedAttribute = valueAttr as IExtendedAttribute;
                        if (extendedAttribute != null)
                        {
                            IAttribute attrModifiedFS = extendedAttribute.GetProperty(PropertyModifiedfs);
                            if (attrModifiedFS != null)
                            {
                                controlInfo.Modified = attrModifiedFS.AsBoolean();
                                this.RegisterLinker(controlInfo.Id + "_ModifiedFS", parameter.PMId + "|" + parameter.Path + "|ATB#Value|PPT#ModifiedFS");
                            }

                            IAttribute attrModifiedCV = extendedAttribute.GetProperty(PropertyModifiedcv);
                            if (attrModifiedCV != null)
                            {
                                controlInfo.ModifiedCv = attrModifiedCV.AsBoolean();
                                this.RegisterLinker(controlInfo.Id + "_ModifiedCV", parameter.PMId + "|" + parameter.Path + "|ATB#Value|PPT#ModifiedCV");
                            }

                            /* attachement of control view flags */
                            IAttribute attrRdOnly = extendedAttribute.GetProperty(PropertyReadOnly);
                            if (attrRdOnly != null)
                            {
                                controlInfo.ValueControlEnabled = controlInfo.ValueControlEnabled && !attrRdOnly.AsBoolean();
                                this.RegisterLinker(controlInfo.Id + "_ReadOnly", parameter.PMId + "|" + parameter.Path + "|ATB#Value|PPT#ReadOnly");
                            }
                        }
                    }

                    // Entries are stored only when DataType is non-null. Parameters missing from
                    // RAM, or lacking a Value attribute or a data type, never reach the view.
                    this.parameters.Add(controlInfo.Id, controlInfo);
                }
            }
        }

        /// <summary>
        /// Updates the parameter information.
        /// </summary>
        /// <param name="controlId">The control id.</param>
        /// <returns>Returns true if the parameter info is found and updated</returns>
        private bool UpdateParameterInfo(string controlId)
        {
            bool result = false;
            SettingParamControlInfo info;
            if (!string.IsNullOrEmpty(controlId) && this.parameters.TryGetValue(controlId, out info))
            {
                // The parameter is looked up again without a null check. This relies on the key
                // having been stored only after the parameter was found in AddParamControlInfo.
                var attribute = this.ramConfiguration.GetParameter(controlId).GetAttribute("Value");
                IAttribute attr = attribute as IAttribute;
                if (attribute != null)
                {
                    /* decide the type of widget */
                    var type = attr.DataType;
                    if (type != null)
                    {
                        var baseType = type.GetType().BaseType;
                        if (baseType != null && baseType.Name.StartsWith(EnumTypeNamePrefix))
                        {
                            info.ValueControlType = ValueControlType.ComboBox;

                            /* enum items */
                            Collection<string> enumItems = new Collection<string>(this.GetPossibleValues(attr));
                            if (!this.AreEnumItemsEqual(info.EnumItems, enumItems))
                            {
                                info.EnumItems = enumItems;
                            }

                            /* current value */
                            string editValue = this.GetEditModeValue(attr);
                            string code = this.GetCodeFromValue(attr, editValue);
                            info.RawValue = code;
                            info.EditValue = editValue;
                        }
                        else
                        {
                            info.ValueControlType = ValueControlType.NumericEdit;

                            string editValue = this.GetEditModeValue(attr);
                            string rawValue = this.GetRawValueFromEditModeValue(attr, editValue);
                            info.RawValue = rawValue;
                            info.EditValue = editValue;
                        }

                        string value = this.GetDisplayModeValue(attr);
                        if (!string.IsNullOrEmpty(value))
                        {
                            info.Value = value;
                        }

                        // Enabled is reset before ReadOnly is applied again, so a ReadOnly flag
                        // that was cleared re-enables the control.
                        info.ValueControlEnabled = true;

                        /* attachement of server modification flags */
                        IExtendedAttribute extendedAttribute = attr as IExtendedAttribute;
                        if (extendedAttribute != null)
                        {
                            IAttribute attrModifiedFS = extendedAttribute.GetProperty(PropertyModifiedfs);
                            if (attrModifiedFS != null)
                            {
                                info.Modified = attrModifiedFS.AsBoolean();
                            }

                            IAttribute attrModifiedCV = extendedAttribute.GetProperty(PropertyModifiedcv);
                            if (attrModifiedCV != null)
                            {
                                info.ModifiedCv = attrModifiedCV.AsBoolean();
                            }

                            /* attachement of control view flags */
                            IAttribute attrRdOnly = extendedAttribute.GetProperty(PropertyReadOnly);
                            if (attrRdOnly != null)
                            {
                                info.ValueControlEnabled = info.ValueControlEnabled && !attrRdOnly.AsBoolean();
                            }
                        }

                        // True only when DataType is non-null. Otherwise nothing is sent to the
                        // HMI.
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Updates the parameter information.
        /// </summary>
        /// <param name="controlId">The control id.</param>
        /// <returns>Returns true if the parameter info is found and updated</returns>
        private bool UpdateOnReadOnlyModifiedFsChanged(string controlId)
        {
            // Despite its name this handles all three flags. It never touches the value, edit
            // value or enum items.
            bool result = false;
            SettingParamControlInfo info;
            if (!string.IsNullOrEmpty(controlId) && this.parameters.TryGetValue(controlId, out info))
            {
                var attribute = this.ramConfiguration.GetParameter(controlId).GetAttribute("Value");
                IAttribute attr = attribute;
                if (attribute != null)
                {
                    // Reset before reapplying ReadOnly, for the same reason as in
                    // UpdateParameterInfo.
                    info.ValueControlEnabled = true;

                    /* attachement of server modification flags */
                    IExtendedAttribute extendedAttribute = attr as IExtendedAttribute;
                    if (extendedAttribute != null)
                    {
                        IAttribute attrModifiedFS = extendedAttribute.GetProperty(PropertyModifiedfs);
                        if (attrModifiedFS != null)
                        {
                            info.Modified = attrModifiedFS.AsBoolean();
                        }

                        IAttribute attrModifiedCV = extendedAttribute.GetProperty(PropertyModifiedcv);
                        if (attrModifiedCV != null)
                        {
                            info.ModifiedCv = attrModifiedCV.AsBoolean();
                        }

                        /* attachement of control view flags */
                        IAttribute attrRdOnly = extendedAttribute.GetProperty(PropertyReadOnly);
                        if (attrRdOnly != null)
                        {
                            info.ValueControlEnabled = info.ValueControlEnabled && !attrRdOnly.AsBoolean();
                        }
                    }

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the attribute of parameter.
        /// </summary>
        /// <param name="parameterId">The parameter id.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>parameter attribute</returns>
        private IAttribute GetAttributeOfParameter(string parameterId, string attributeId)
        {
            // Looks the parameter up by code and then defers to the same checks as the overload
            // taking an IParameter.
            if (this.ramConfiguration != null && !string.IsNullOrEmpty(parameterId) && !string.IsNullOrEmpty(attributeId))
            {
                IParameter parameter = this.ramConfiguration.GetParameter(parameterId);
                if (parameter != null)
                {
                    IExtendedAttribute attr = parameter.GetAttribute(attributeId);
                    if (attr != null)
                    {
                        return attr;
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
        /// <returns>attribute of parameter</returns>
        private IAttribute GetAttributeOfParameter(IParameter parameter, string attributeId)
        {
            if (parameter != null && !string.IsNullOrEmpty(attributeId))
            {
                IExtendedAttribute attr = parameter.GetAttribute(attributeId);
                if (attr != null)
                {
                    return attr;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the possible values.
        /// </summary>
        /// <param name="valueAttribute">The value attribute.</param>
        /// <returns>possible values</returns>
        private IList<string> GetPossibleValues(IAttribute valueAttribute)
        {
            // The result is the allowed set values minus the forbidden ones, compared as
            // invariant-culture strings. Non-set ranges are ignored. For example, allowed {0, 1,
            // 2} and forbidden {1} give "0" and "2". For an enumerable attribute these are then
            // mapped to display strings.
            List<string> possibleValues = new List<string>();
            if (null != valueAttribute)
            {
                if (null != valueAttribute.Range)
                {
                    foreach (ParametersManager.Valorizations.Attributes.Ranges.IValueRange range in valueAttribute.Range.AllowedValues)
                    {
                        ParametersManager.Valorizations.Attributes.Ranges.ISetRange setRange = range as ParametersManager.Valorizations.Attributes.Ranges.ISetRange;
                        if (null != setRange)
                        {
                            // Values is cast to List<object>, so any other collection type throws
                            // here.
                            foreach (object value in (List<object>)setRange.Values)
                            {
                                possibleValues.Add(System.Convert.ToString(value, CultureInfo.InvariantCulture));
                            }
                        }
                    }

                    foreach (ParametersManager.Valorizations.Attributes.Ranges.IValueRange range in valueAttribute.Range.ForbiddenValues)
                    {
                        ParametersManager.Valorizations.Attributes.Ranges.ISetRange setRange = range as ParametersManager.Valorizations.Attributes.Ranges.ISetRange;
                        if (null != setRange)
                        {
                            foreach (object value in (List<object>)setRange.Values)
                            {
                                // Remove deletes only the first match, so a value listed twice as
                                // allowed and once as forbidden stays in the list once.
                                possibleValues.Remove(System.Convert.ToString(value, CultureInfo.InvariantCulture));
                            }
                        }
                    }

                    IEnumerableAttribute enumerableAttribute = valueAttribute as IEnumerableAttribute;
                    if (null != enumerableAttribute)
                    {
                        List<string> temp = possibleValues;
                        possibleValues = new List<string>(temp.Count);
                        foreach (string value in temp)
                        {
                            possibleValues.Add(enumerableAttribute.GetDisplayedValueFromCode(value));
                        }
                    }
                }
            }

            return possibleValues;
        }

        /// <summary>Compares two enum items collections for.</summary>
        /// <param name="oldEnumItems">Old ENUM Items (items inside of the ComboBox)</param>
        /// <param name="newEnumItems">New ENUM Itmens (items to be displayed in the combobox)</param>
        /// <returns>true if the two collections are identical</returns>
        private bool AreEnumItemsEqual(Collection<string> oldEnumItems, Collection<string> newEnumItems)
        {
            // A null list on either side counts as different, so the caller always assigns when it
            // has no list yet.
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

            bool enumitmesEqual = true;
            // Comparison is by position and ordinal, so the same items in a different order count
            // as different and replace the combo box items.
            for (int i = 0; i < oldEnumItems.Count; i++)
            {
                if (!string.Equals(oldEnumItems[i], newEnumItems[i]))
                {
                    enumitmesEqual = false;
                    break;
                }
            }

            return enumitmesEqual;
        }

        /// <summary>
        /// Gets displayed value of attribute in displayed mode.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <returns>The displayed value of attribute in displayed mode (includes unit)</returns>
        private string GetDisplayModeValue(IAttribute attribute)
        {
            if (attribute != null)
            {
                // The service answer is read from its first element. A null attribute or an empty
                // answer gives an empty string, never null.
                object[] param = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.DisplayModeValueService, attribute });
                if ((param != null) && (param.Length > 0) && (param[0] != null))
                {
                    return param[0].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the action performed when edit mode of parameter is changed.
        /// </summary>
        /// <param name="controlInfo">The control information.</param>
        /// <param name="forceWrite">Not used; the value is always written without forcing.</param>
        /// <returns>
        /// Display value
        /// </returns>
        public string WriteEditModeValue(SettingParamControlInfo controlInfo, bool forceWrite)
        {
            if ((null != controlInfo) && !string.IsNullOrEmpty(controlInfo.Code))
            {
                IAttribute attribute = this.GetAttributeOfParameter(controlInfo.Code, "Value");
                if (null != attribute)
                {
                    // The string written is taken from Value, not EditValue. It is converted to an
                    // invariant-culture raw string before being written. forceWrite has no effect
                    // on the write.
                    string editValue = System.Convert.ToString(controlInfo.Value, CultureInfo.InvariantCulture);
                    string rawValue = this.GetRawValueFromEditModeValue(attribute, editValue);
                    attribute.ChangeFromDisplayedString(this, rawValue, false);
                    string value = this.GetDisplayModeValue(attribute);
                    // The method returns null when the attribute is missing or its display string
                    // comes back empty.
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets displayed value of attribute in edit mode.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <returns>DISPLAYED PARAM DATA</returns>
        private string GetEditModeValue(IAttribute attribute)
        {
            if (attribute != null)
            {
                object[] param = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.GetEditModeValueService, attribute });
                if ((param != null) && (param.Length > 0) && (param[0] != null))
                {
                    return param[0].ToString();
                }
            }

            return string.Empty;
        }

         ///<summary>
         /// Gets the raw value from edit mode value.
         /// Returns a string formated to match to invariant culture decimal formating
         /// </summary>
         /// <param name="attribute">The attribute.</param>
         /// <param name="editValue">The edit mode value.</param>
         /// <returns>raw value from edit mode value</returns>
         public string GetRawValueFromEditModeValue(IAttribute attribute, string editValue)
         {
             if (attribute != null)
             {
                 // The edit value is passed with the attribute, and the first element of the
                 // answer is returned as the raw string. A null attribute or an empty answer gives
                 // an empty string.
                 object[] param = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.GetInvariantCultureRawValueFromEditValueService, attribute, editValue });
                 if ((param != null) && (param.Length > 0) && (param[0] != null))
                 {
                     return param[0].ToString();
                 }
             }

             return string.Empty;
         }

        /// <summary>
        /// Gets the code value from the displayed value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="editValue">The edit mode value.</param>
        /// <returns>code value of the displayed value</returns>
        private string GetCodeFromValue(IAttribute attribute, string editValue)
        {
            if (attribute != null)
            {
                IEnumerableAttribute enumattr = attribute as IEnumerableAttribute;
                if (enumattr != null)
                {
                 // Only enumerable attributes have codes. Any other attribute yields an empty
                 // string.
                 return enumattr.GetCodeValueFromDisplayedValue(editValue);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Notifies the completion of an asynchronous service execution.
        /// </summary>
        /// <param name="serviceId">Service identifier.</param>
        /// <param name="owner">Service owner.</param>
        /// <param name="result">Service execution result.</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner owner, object[] result)
        {
        }

        #endregion
    }
}
