/*
 * Serves a preset-settings page by answering UI requests. Action requests report which
 * configurations are active, delete saved or OEM configurations, or reset the preset parameters;
 * info requests report the service expert level. InitializePresenter resolves the drive device,
 * its RAM configuration, the functions manager and the Environment state attributes. Every later
 * method relies on these fields, and ReleasePresenter detaches the synchronized-state handler that
 * InitializePresenter attached. Each operation picks a path by IsOnline and the protocol timeout:
 * communication services on the device when it is reachable, and edits to the local parameter
 * model otherwise or in addition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CommonDtmShared.PleaseWaitDialogBox;
using static CommonDtmShared.Services.CommParameterEnums;
using CommonParametersManager;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.Services.PresetSetting
{
    /// <summary>
    /// Page presenter that turns PerformActionRqst and GetInfoRqst messages into responses and
    /// pushes IsOnline events to the panel when the synchronized state changes.
    /// </summary>
    class PresetSettingPg1BusinessPresenter : GUIDeviceLibrary.SketchView.SketchViewBaseBusinessPresenter
    {

        #region Constants

        /// <summary>
        /// Appended to kernel.DomainId with a '#' separator to locate the drive device brick.
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Group in the DeviceParameters model that holds the preset parameters; ResetPresetOffline
        /// clears it, and a non-empty group is one of the two conditions for an offline preset
        /// being reported active.
        /// </summary>
        private const string PresetGroupName = "PresetParameterGroup";

        /// <summary>
        /// Already begins with '#', so InitializePresenter appends it to kernel.DomainId without
        /// adding a separator.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        private const string PresetConfigPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#PresetActive";

        private const string FunctionsManagerBrickPath = "FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// Only this exact string from the synchronized attribute counts as online; any other value
        /// sends IsOnline = false.
        /// </summary>
        private const string SynchronizedAttributeEnumYes = "YES";

        #endregion

        #region Members

        /// <summary>
        /// Stored so that ReleasePresenter can unsubscribe the same handler that
        /// InitializePresenter subscribed.
        /// </summary>
        private IAttribute _synchronizedAttribute;
        private IDeviceBrick _deviceBrick;

        private DeviceBrick _systemDevice;

        /// <summary>
        /// Source of the CGTY parameter, which is read when checking offline status and written
        /// when deleting a configuration offline.
        /// </summary>
        private IConfiguration _ramConfiguration;

        private IModel _deviceModel;

        /// <summary>
        /// Created lazily on the first delete and then reused by later deletes.
        /// </summary>
        private PleaseDialogBoxManager pleaseDialogBoxManager;

        /// <summary>
        /// Its string value is compared with the name of PasswordLevel.Expert to answer
        /// IsExpertLevel.
        /// </summary>
        private IAttribute passwordLevel;

        private FunctionsManagerBrick _functionManager;

        /// <summary>
        /// Passed to DisplayComplexDialogBoxNoBorder; the preset reset goes ahead only if that
        /// dialog returns "1" as its first element.
        /// </summary>
        private const string _SafetyScreenId = "SafetyScreenId";

        /// <summary>
        /// Read as a boolean when reporting whether an offline preset is active.
        /// </summary>
        private IAttribute presetActiveAttrib;

        #endregion

        #region APIs

        /// <summary>
        /// Finds the drive device, its model and RAM configuration, the system device, the functions manager and
        /// the Environment states (synchronized, preset active, service password level); follows the synchronized
        /// state, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // A missing element gives null here, and the ?. chains on the next two lines then
            // leave the model and RAM configuration null as well.
            _deviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            _deviceModel = _deviceBrick?.ParametersManager?.GetModel("DeviceParameters");
            _ramConfiguration = _deviceModel?.GetConfiguration("RAM");
            // Null if the base SystemDevice is not a DeviceBrick; this value is handed to every
            // PleaseDialogBoxManager the class creates.
            _systemDevice = SystemDevice as DeviceBrick;
            _functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#" + FunctionsManagerBrickPath);
            // The three Environment attributes below come from this brick and stay null if it is
            // not found.
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.parameterManagerPort.GetAttribute(SynchronizedPath);
            presetActiveAttrib = environment?.parameterManagerPort.GetAttribute(PresetConfigPath);
            passwordLevel = environment?.parameterManagerPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            // The handler is attached only when the attribute exists, which matches the null check
            // in ReleasePresenter.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }

            return base.ReleasePresenter();
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            PerformActionRqst performActionRqst = null;
            // Action requests are handled first; any request that is neither an action nor an info
            // request returns null.
            if ((performActionRqst = request as PerformActionRqst) != null)
            {
                response = PerformAction(performActionRqst.ActionId, performActionRqst.Arguments);
            }
            else
            {
                GetInfoRqst getInfoRqst = request as GetInfoRqst;
                if (getInfoRqst != null)
                {
                    // "IsPS3FDT" skips this class's GetInfoIdValue override and goes to the base
                    // implementation; a null InfoId gets a null response.
                    if (getInfoRqst.InfoId !=null&& getInfoRqst.InfoId != "IsPS3FDT")
                    {
                        response = GetInfoIdValue(getInfoRqst.InfoId);
                    }
                   else if (getInfoRqst.InfoId != null && getInfoRqst.InfoId == "IsPS3FDT")
                    {
                        response = base.GetInfoIdValue(getInfoRqst.InfoId);
                    }
                }
            }
            return response;
        }

        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool isOnline = false;

            // A null attribute raises no event, so the panel keeps its last online state.
            if (attribute != null)
            {
                if (attribute.AsString() == SynchronizedAttributeEnumYes)
                {
                    isOnline = true;
                }

                EventInfo eventInfo = new EventInfo(panelId) { InfoId = "IsOnline", Value = isOnline };
                NotifyHMIEventOccured(eventInfo);
            }
        }

        #endregion

        #region Predicate Methods

        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            // Success is set to false and never changed; callers read the outcome from Result. An
            // unknown actionId returns this response with Result left unset.
            PerformActionRspExt response = new PerformActionRspExt(panelId);
            response.Success = false;
            switch (actionId)
            {
                case "GetConfigStatus":
                    response.Result = ConfigurationActivated();
                    break;

                case "DeleteConfiguration":
                    // The arguments must be an array of exactly three items. Item 0 is the OEM
                    // flag and item 2 is the save flag, and item 1 is not read. Any other shape
                    // leaves both flags false.
                    object[] parameters = arguments as object[];
                    var oemActivated = false;
                    var saveActivated = false;
                    if (parameters != null && parameters.Length == 3)
                    {
                        oemActivated = (bool)parameters[0];
                        saveActivated = (bool)parameters[2];
                    }
                    response.Result = DeleteSavedConfgiuration(oemActivated, saveActivated);
                    break;

                case "DeletePreset":

                    response.Result = DeletePresetConfgiuration();
                    break;
            }
            return response;
        }
        /// <summary>
        /// This method resets the Preset Parameters 
        /// </summary>
        /// <returns></returns>

        private bool DeletePresetConfgiuration()
        {
          bool success = false;
            // Yes/No confirmation with No as the default; any answer other than Yes ends the
            // method with false and shows no further dialog.
            MsgConf msgConf = new MsgConf { defaultResultButton = MsgBt.No, buttonsList = MsgStyle.YesNo, iconType = MsgIco.Question, title = Properties.Resource.Message_PresetTitel };
            MsgConf successMsgConf = new MsgConf(MsgIco.Information, MsgStyle.OK, MsgBt.Ok, Properties.Resource.Message_PresetTitel);
            if (_functionManager != null)
            {
                if (_functionManager.DisplayMessageDialogBox(msgConf, new List<string>() { string.Format(Properties.Resource.Message_ResetMessage) }) == MsgBt.Yes)
                {
                    var Logincancel = _functionManager.DisplayComplexDialogBoxNoBorder(_SafetyScreenId, new object[] { "Standard" });
                    // The safety screen must return an array whose first element prints as "1"; a
                    // null or empty result, or any other value, cancels the reset silently.
                    if (Logincancel != null && Logincancel.Length != 0 && Logincancel[0].ToString() == "1")
                    {
                        if (pleaseDialogBoxManager == null)
                        {
                            pleaseDialogBoxManager = new PleaseDialogBoxManager(_systemDevice);
                        }
                        if (pleaseDialogBoxManager != null)
                        {
                            pleaseDialogBoxManager.LaunchWaitDialogBox();
                        }
                        // The local preset group is always reset first, whether or not the device
                        // is reachable.
                        success = ResetPresetOffline();
                        // To reset offline as well as online parameters
                        if (_deviceBrick != null && IsOnline && !_deviceBrick.ProtocolsManager.IsInTimeout())
                        {
                            object[] resultParams = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("DeletePresetConfig", null);
                            // When the device is online, the command result replaces the offline
                            // result. For example, an offline reset that returns true followed by
                            // a failed DeletePresetConfig reports failure.
                            if (resultParams != null && resultParams.Length > 0 && (bool)resultParams[0])
                            {
                                success = true;
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        // The wait dialog is closed before the result message appears, so the two
                        // dialogs never show together.
                        if (pleaseDialogBoxManager != null)
                        {
                            pleaseDialogBoxManager.CloseWaitDialogBox();
                        }
                        if (success)
                        {
                            _functionManager.DisplayMessageDialogBox(successMsgConf, new List<string>() { Properties.Resource.Message_ResetSuccessful });
                        }
                        else
                        {
                            _functionManager.DisplayMessageDialogBox(successMsgConf, new List<string>() { Properties.Resource.Message_ResetFailed });
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// This method will delete the preset parameters offline
        /// </summary>
        /// <returns></returns>
        private bool ResetPresetOffline()
        {
            // Returns true once the preset group exists and has been cleared, whatever happens to
            // the individual ReadOnly flags.
            bool resetPreset = false;
            IModel deviceParamModel = _deviceBrick.ParametersManager.GetModel("DeviceParameters");
            if (deviceParamModel != null)
            {
                IGroup parameterGroup = deviceParamModel.GetGroup(PresetGroupName);
                if (parameterGroup != null)
                {
                    foreach (IParameter param in parameterGroup.GetParameters())
                    {
                        IExtendedAttribute MutableAttribute = param.GetAttribute("MutableValue");
                        if (MutableAttribute!=null)
                        {
                      var attribute=((IAttribute)MutableAttribute).AsDisplayedValue();
                            // Parameters whose MutableValue displays "Never" or "Internal" keep
                            // their ReadOnly flag; every other parameter with a MutableValue has
                            // ReadOnly set to false before the group is cleared.
                            if (!attribute.Equals("Never") && !attribute.Equals("Internal"))
                            {
                                IAttribute readOnly = param.GetAttribute("Value").GetProperty("ReadOnly");
                                if (readOnly != null)
                                {
                                    readOnly.ChangeFrom(this, false, true);
                                }
                            }
                        }
                    }
                    // Removes the preset parameters from the group, so
                    // OfflineConfigurationActivated then sees a count of zero and reports no
                    // preset.
                    parameterGroup.Clear();
                    resetPreset=true;
                }
            }
            return resetPreset;
        }

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // A null or empty id returns no response at all, which differs from an unknown id.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            // Only "IsExpertLevel" fills Value; any other id returns this response with Value
            // unset.
            GetInfoRsp response = new GetInfoRsp(panelId) { InfoId = infoId };

            switch (infoId)
            {
                case "IsExpertLevel":
                    response.Value = IsExpertLevel();
                    break;
            }

            return response;
        }

        private bool IsExpertLevel()
        {
            bool isExpert = false;

            // Returns false when the password-level attribute could not be resolved at
            // initialization.
            if (passwordLevel != null)
            {
                isExpert = passwordLevel.AsString().Equals(PasswordLevel.Expert.ToString());
            }

            return isExpert;
        }

        private bool WriteParameter(eType type, ushort adress, ushort value)
        {
            // Holds a single entry keyed by the register address, the form the WriteParamsNonCons
            // service receives.
            Dictionary<ushort, WriteParamArgs> dictionnary = new Dictionary<ushort, WriteParamArgs>();
            bool result = false;
            try
            {
                dictionnary.Add(adress, new WriteParamArgs() { type = type, value = value });

                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] resultParams = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", dictionnary);
                    // The result counts only when the service returns exactly a bool followed by
                    // an eReadWriteParam[]; any other shape leaves the result false.
                    if (resultParams != null && resultParams.Length == 2 && resultParams[0] is bool && resultParams[1] is eReadWriteParam[])
                    {
                        result = (bool)resultParams[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                dictionnary.Clear();
            }
            return result;
        }

        private bool DeleteSavedConfgiuration(bool oemActivated, bool saveActivated)
        {
            // Starts true so that an offline call, or a call with both flags false, goes straight
            // to the local deletion and reports success.
            bool success = true;
            if (pleaseDialogBoxManager == null)
            {
                pleaseDialogBoxManager = new PleaseDialogBoxManager(_systemDevice);
            }
            if (pleaseDialogBoxManager != null)
            {
                pleaseDialogBoxManager.LaunchWaitDialogBox();
            }
            if (IsOnline && _deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout() )
            {
                if (oemActivated)
                {
                    // OEM deletion sends a different flag set from the save deletion below. Only
                    // when this command succeeds is 0 written to RAM address 0x1F43, and that
                    // write's result becomes the OEM outcome.
                    object[] resultParams = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("DeleteSavedConfig", new object[] { false, true, true, true, true, true });
                    if (resultParams != null && resultParams.Length == 2 && (bool)resultParams[0])
                    {
                        success = WriteParameter(eType.PARAM_RAM, 0x1F43, 0);
                    }
                    else
                    {
                        success = false;
                    }

                }
                if (saveActivated)
                {
                    object[] resultParams = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("DeleteSavedConfig", new object[] { true, false, false, true, true, true });
                    // A failure here sets success to false, but a success does not reset it to
                    // true, so an earlier OEM failure still stands.
                    if (resultParams == null || resultParams.Length != 2 || !(bool)resultParams[0])
                    {
                        success = false;
                    }
                }
            }
            // The local saved state is cleared only when every online step succeeded. For example,
            // OEM command succeeds, RAM write fails, so success is false and the offline delete is
            // skipped. The return value of OfflineDeleteSavedConfiguration does not change the
            // message shown.
            if (success)
            {
                OfflineDeleteSavedConfiguration();
            }
            if (pleaseDialogBoxManager != null)
            {
                pleaseDialogBoxManager.CloseWaitDialogBox();
            }

            MsgConf msgConf = new MsgConf { defaultResultButton = MsgBt.Ok, buttonsList = MsgStyle.OK, iconType = MsgIco.Information, title = Properties.Resource.Message_PresetTitel };
            // The same OEM success and failure texts are used for both OEM and save deletions.
            var message = success ? Properties.Resource.Message_OEMDeleteSuccess : Properties.Resource.Message_OEMDeleteFailure;
            if (_functionManager != null)
            {
                _functionManager.DisplayMessageDialogBox(msgConf, new List<string>() { string.Format(message) });
            }
            return success;
        }

        private bool OfflineDeleteSavedConfiguration()
        {
            // Clears the local configuration type and then the three stored-configuration flags.
            bool success = true;
            IParameter parameter = _ramConfiguration.GetParameter("CGTY");
            if (parameter != null)
            {
                IExtendedAttribute valueAttribute = parameter.GetAttribute("Value");
                if (valueAttribute != null)
                {
                    // Setting CGTY to 0 is what makes OfflineConfigurationActivated stop reporting
                    // OEM, since it checks for "10".
                    success = ((IAttribute)valueAttribute).ChangeFrom(this, 0, true);
                }
                IDtmParametersManagerPort paramManager = _deviceBrick.ParametersManager as IDtmParametersManagerPort;
                if (paramManager != null)
                {
                    // Called whenever CGTY exists, even if the value change above failed.
                    paramManager.CustomizeZallanexFactorySettings();
                }
            }
            IConfiguration oDeviceConfigState = _deviceModel.GetConfiguration("DeviceConfigStateManagement");
            if (oDeviceConfigState != null)
            {
                IParameter oDeviceConfigStatePrm = oDeviceConfigState.GetParameter("DeviceConfigStatePrm");
                if (oDeviceConfigStatePrm != null)
                {
                    // The && short-circuits: if the CGTY change returned false, none of the three
                    // Conf*Stored flags are written, and a failure on Conf1 skips Conf2 and Conf3.
                    success = success && oDeviceConfigStatePrm.SetAttributeValue("Conf1Stored", "false", true);
                    success = success && oDeviceConfigStatePrm.SetAttributeValue("Conf2Stored", "false", true);
                    success = success && oDeviceConfigStatePrm.SetAttributeValue("Conf3Stored", "false", true);
                }
            }
            return success;
        }

        private object[] OnlineConfigurationActivated()
        {
            object[] results = null;
            bool oemActivated = false;
            bool differActivated = false;
            bool savedActivated = false;
            bool presetActivated = false;
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout() )
            {
                // Reads object 0x9A1 in a single request; when offline or in timeout, results
                // stays null.
                results = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadObjects", (ushort)0x9A1);
            }
            if (results != null && results.Length>0 && (bool)results[0])
            {
                // Item 1 is cast without checking the length beyond Length > 0; only the first
                // ReadObjectResult is inspected.
                ReadObjectResult[] readObjectResults = (ReadObjectResult[])results[1];
                if (readObjectResults != null)
                {
                    byte[] paramsValues = readObjectResults[0].value;
                    // Only a payload of exactly 12 bytes is decoded; any other length leaves all
                    // four flags false.
                    if (paramsValues != null && paramsValues.Length == 0xC)
                    {
                        if (paramsValues[0x7] == 1)
                        {
                            oemActivated = true;
                        }
                        if (paramsValues[0x6] != 1)
                        {
                            differActivated = true;
                        }
                        byte savedParams = paramsValues[9];
                        // Any of the masks 2, 4 or 8 in byte 9 marks a saved configuration. For
                        // example, 0x05 has mask 4 set and gives true, while 0x01 gives false.
                        bool isFwLogicActivated = (savedParams & 2) == 2;
                        bool isUserCopyLogicActivated = (savedParams & 4) == 4;
                        bool isPLogicEmbActivated = (savedParams & 8) == 8;
                        if (isFwLogicActivated || isUserCopyLogicActivated || isPLogicEmbActivated)
                        {
                            savedActivated = true;
                        }
                        var params0x850= paramsValues[0x0B];
                        // BitArray puts the least significant bit at index 0, so byte 11 = 0x03
                        // sets bits[0] and reports the preset as active.
                        BitArray bits = new BitArray(new byte[] { params0x850 });
                        if (bits[0])
                        {
                            presetActivated = true;
                        }



                    }
                }

            }
            // Returns null when no service call produced a result, and a four-item array (all
            // false if decoding failed) when one did.
            if (results != null)
            {
                results = new object[] { oemActivated, differActivated, savedActivated, presetActivated };
            }
            return results;
        }

        private object[] OfflineConfigurationActivated()
        {
            bool oemActivated = false;
            bool differActivated = false;
            bool savedActivated = false;
            bool isPresetActived = false;
            bool isAllRenwedy = false;
            IParameter parameter = _ramConfiguration.GetParameter("CGTY");
            // OEM counts as active only when the CGTY Value prints exactly as "10";
            // OfflineDeleteSavedConfiguration sets it to 0.
            if (parameter != null && ((IAttribute)parameter.GetAttribute("Value")).AsObject().ToString().Equals("10"))
            {
                oemActivated = true;
            }

            IConfiguration oDeviceConfigState = _deviceModel.GetConfiguration("DeviceConfigStateManagement");
            if (oDeviceConfigState != null)
            {
                IParameter oDeviceConfigStatePrm = oDeviceConfigState.GetParameter("DeviceConfigStatePrm");
                if (oDeviceConfigStatePrm != null)
                {
                    string oConfigValue = oDeviceConfigStatePrm.GetAttributeValue("Conf1Stored");
                    if (oConfigValue != null)
                    {
                        // bool.TryParse leaves the flag false for anything other than "true" or
                        // "false", in any letter case.
                        bool.TryParse(oConfigValue, out savedActivated);
                    }
                    oConfigValue = oDeviceConfigStatePrm.GetAttributeValue("Conf2Stored");
                    if (oConfigValue != null)
                    {
                        bool.TryParse(oConfigValue, out differActivated);
                    }
                    oConfigValue = oDeviceConfigStatePrm.GetAttributeValue("Conf3Stored");
                    if (oConfigValue != null)
                    {
                        bool.TryParse(oConfigValue, out isAllRenwedy);
                    }
                }
            }
            // Any of the three stored-configuration flags makes the saved slot true; Conf2Stored
            // feeds only that slot.
            if (savedActivated || differActivated || isAllRenwedy)
            {
                savedActivated = true;
            }
            IGroup presetGroup = _deviceModel.GetGroup(PresetGroupName);
            // A preset counts as active only when the Environment PresetActive attribute is true
            // and the preset group still holds parameters.
            isPresetActived = presetActiveAttrib.AsBoolean() && presetGroup.GetParameters().Count != 0;
            // Same order as the online array: OEM, differ, saved, preset. The differ slot is
            // always false on this offline path.
            return new object[] { oemActivated, false, savedActivated, isPresetActived };
        }
        /// <summary>
        /// This method will check whether configuration is enable / activate or not.
        /// </summary>
        /// <returns></returns>
        private object[] ConfigurationActivated()
        {

            // Chooses by IsOnline only; the online path may return null when the device is in
            // timeout, whereas the offline path always returns a four-item array.
            if (!IsOnline)
            {
                return OfflineConfigurationActivated();
            }
            else
            {
                return OnlineConfigurationActivated();
            }
        }

        #endregion


    }
}
