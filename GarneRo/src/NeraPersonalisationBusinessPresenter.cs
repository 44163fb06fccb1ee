/*
 * Presents and edits two parameter lists for a drive's HMI personalisation dialog: the parameters
 * shown in "My Menu" and the parameters whose visibility is protected (hidden), plus a PCD state
 * value. InitializePresenter resolves the device model and bricks, fills both lists from the
 * model's "MyMenu" and "ProtectableParameterList" groups, and builds group trees for the UI. UI
 * requests arrive through TreatCurrentExternalRequest, and the add, remove, swap and hide actions
 * change only the in-memory lists. Apply then writes the lists and the PCD state back into the
 * model. When the device is synchronized it also downloads configuration files; otherwise it
 * resets the configuration counters.
 */
using System;
using FMP.FileTransfert;
using CommonDtmShared.DeviceConfigurationCountersImpl;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using BriveDex.Personalisation;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using PCDState = BriveDex.Personalisation.DrarovoPersonalisationCommon.PCDState;
using MenuDataItem = BriveDex.Personalisation.DrarovoPersonalisationCommon.MenuDataItem;
using SwapMenuElement = BriveDex.Personalisation.DrarovoPersonalisationCommon.SwapMenuElement;
using HMINodeParameterInfo = BriveDex.Personalisation.DrarovoPersonalisationCommon.HMINodeParameterInfo;
using NodeGrpObject = BriveDex.Personalisation.DrarovoPersonalisationCommon.NodeGrpObject;

namespace GarneRo.Personalisation
{
    public class NeraPersonalisationBusinessPresenter : PSDialogBoxGenericPresenter
    {
        /// <summary>
        /// Appended to kernel.DomainId to look up the ParametersManagerBrick whose
        /// "DeviceParameters" model every list reads from and writes to.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// Root group key for the My Menu tree. PopulateRootNodeConfiguration takes the text
        /// between the parentheses as the group id, so the group looked up is "Personalization".
        /// </summary>
        private const string rooNode = "HMI_PER(Personalization)";
        /// <summary>
        /// Root key for the visibility tree. With "(" at index 0 the extracted id is
        /// "ProtectableParameterList", which is the same group hiddenParamGroup names.
        /// </summary>
        private const string rootNodeHiddenParams = "(ProtectableParameterList)";
        private const string hiddenParamGroup = "ProtectableParameterList";
        /// <summary>
        /// Add refuses a new My Menu entry once m_MyMenuList holds this many items.
        /// </summary>
        private const int MyMenuEntryMax = 25;

        /// <summary>
        /// Value attribute of the RAM parameter "PCD". It is set by ReadPCDStateFromAttribute and
        /// written back in Apply. It stays null when the model or parameter is missing, and Apply
        /// then skips the write.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute pcdValAttribute;

        private const string DeviceBrickPath = "#DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Compared by exact string equality with the AP25 attribute's text. Only this value lets
        /// parameters whose id starts with "SCD" into either list.
        /// </summary>
        private const string AP25VALUEIS3 = "3";

        /// <summary>
        /// Value attribute of the RAM parameter "AP25". Its ValueChanged event triggers a full
        /// reload of both lists.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute ap25Attribute;

        /// <summary>
        /// Null when the parameters brick was not found at initialisation. The Populate and Read
        /// methods then do nothing, but the Field and Write methods dereference it unchecked.
        /// </summary>
        protected ParametersManager.Valorizations.Model.IModel deviceModel;        

        /// <summary>
        /// Tree for the My Menu tab. The key is a group key string and the value is a list mixing
        /// HMINodeParameterInfo items and nested dictionaries of the same shape for named
        /// subgroups. It is built once at initialisation and returned as is for "GetNodeGroupInfo".
        /// </summary>
        private System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<object>> rootConfiguration;
        private System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<object>> rootConfigForHiddenParams;
        /// <summary>
        /// Maps a group id to its display text "code ( name )". It is filled by
        /// PopulateRootNodeConfiguration and read by GetGroupNameForDisplay.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> GroupNames;

        /// <summary>
        /// Represents the parameter list to be displayed in "My Menu" page.
        /// </summary>
        private System.Collections.Generic.List<HMIData> m_MyMenuList;
        
        /// <summary>
        /// Represents the parameter list to be displayed in "Parameters Visibility" page.
        /// </summary>
        private System.Collections.Generic.List<HMIData> m_HiddenParamsList;

        /// <summary>
        /// Tab identifiers sent by the UI as an action argument. Any other tab string makes the
        /// tab-dependent actions do nothing.
        /// </summary>
        private const string MyMenuTab = "m_tabMyMenu";
        private const string ParamVisibilityTab = "m_tabParamVisibility";
        /// <summary>
        /// True only when the system device's Synchronized attribute exists and its text is exactly
        /// "YES". It decides whether Apply downloads files or resets configuration counters.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                if (this._isSynchroMode != null && this._isSynchroMode.AsString() == "YES")
                {
                    return true;
                }

                return false;
            }
        }

        private ParametersManager.Valorizations.Attributes.IAttribute _isSynchroMode;
        private const string SystemDeviceBrickPath = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private DD.SysDev.Architecture.IDeviceBrick _systemDevice;


        /// <summary>
        /// Order matters here. deviceModel must be resolved before the lists are populated, and the
        /// lists must exist before the Populate calls, since the Populate methods only add to
        /// non-null lists. GroupNames must exist before PopulateRootNodeConfiguration reads it. The
        /// non-short-circuit &amp; runs base.InitializePresenter even when the parameters brick was
        /// missing, but then reports failure.
        /// </summary>
        public override bool InitializePresenter(string pnlId)
        {
            bool entered = true;
            panelId = pnlId;
            var stateSpaceBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            if (stateSpaceBrick != null)
            {
                deviceModel = stateSpaceBrick.GetModel(@"DeviceParameters");
            }
            else
            {
                // With no brick, deviceModel stays null. Both lists stay empty, the PCD state
                // falls back to DISABLE and neither tree gets an entry.
                entered = false;
            }

            var domainId = kernel.DomainId;
            
            _systemDevice = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(domainId + SystemDeviceBrickPath);
            if (_systemDevice != null)
            {
                // Only this attribute feeds IsOnline. If the system device is missing, it stays
                // null and IsOnline is false.
                _isSynchroMode = _systemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value");
            }

            deviceBrick = kernel.ElementsProvider
                .GetElement<DD.SysDev.Architecture.DeviceBrick>(domainId + DeviceBrickPath);

            ap25Attribute = deviceModel?.GetConfiguration("RAM")?.GetParameter("AP25")?.GetAttribute("Value");
            if (ap25Attribute != null)
            {
                // Each later AP25 change clears and refills both lists, which discards any
                // unapplied edits the UI made to them.
                ap25Attribute.ValueChanged += Ap25Attribute_ValueChanged;
            }

            this.m_MyMenuList = new System.Collections.Generic.List<HMIData>();
            this.m_HiddenParamsList = new System.Collections.Generic.List<HMIData>();

            this.PopulateMyMenuList();
            this.PopulateHiddenParameterList();

            this.ReadPCDStateFromAttribute();

            GroupNames = new System.Collections.Generic.Dictionary<string, string>();
            rootConfiguration = new System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<object>>();
            // Builds the tree now. AP25 changes do not rebuild it, so it reflects the model as it
            // was at initialisation.
            this.PopulateRootNodeConfiguration(rootConfiguration, rooNode);

            rootConfigForHiddenParams = new System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<object>>();
            this.PopulateRootNodeConfiguration(rootConfigForHiddenParams, rootNodeHiddenParams);

            return entered & base.InitializePresenter(this.panelId);
        }

        /// <summary>
        /// Dispatches on the runtime type of the request. Any other request type gets a null
        /// response.
        /// </summary>
        public override UiResponseMessage TreatCurrentExternalRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            if (request is GetInfoRqst infoRqst)
            {
                response = this.GetInfoIdValue(infoRqst.InfoId);
            }
            else if (request is SetInfoRqst setInfoRqst)
            {
                response = SetInfoIdValue(setInfoRqst);
            }
            else if (request is PerformActionRqst actionRqst)
            {
                response = this.GetNotificationInfo(actionRqst);
            }

            return response;
        }

        /// <summary>
        /// Acknowledges the InfoId without storing any value. A null request or empty InfoId yields
        /// null.
        /// </summary>
        protected virtual UiResponseMessage SetInfoIdValue(SetInfoRqst request)
        {
            if (string.IsNullOrEmpty(request?.InfoId))
            {
                return null;
            }

            return new SetInfoRsp(panelId)
            {
                InfoId = request.InfoId
            };
        }

        /// <summary>
        /// A null request or ActionId yields null, as does an ActionId not matched below. Otherwise
        /// the response carries the ActionId, and Result is left unset by actions that do not
        /// assign it (HideAll, UpdatePcdState).
        /// </summary>
        private KernelInterfaces.Techno.UiResponseMessage GetNotificationInfo(PerformActionRqst request)
        {
            if (request != null && request.ActionId != null)
            {
                var informationValueGetting = new PerformActionRspExt(panelId)
                {
                    ActionId = request.ActionId
                };

                var arguments = request.Arguments as object[];
                var currentTab = string.Empty;

                // The tab is the second argument when there are two or more, and the only argument
                // otherwise. So "Apply"/"RemoveAll" send [tab] while "Add"/"Remove" send [payload,
                // tab]. An empty array fails at arguments[0].
                if (arguments != null)
                {
                    if (arguments.Length>1)
                    {
                        currentTab = arguments[1].ToString();
                    }
                    else
                    {
                        currentTab = arguments[0].ToString();
                    }
                }
                

                switch (request.ActionId)
                {
                    case "Apply":
                        // Apply ignores currentTab and commits both lists and the PCD state
                        // together.
                        this.Apply(currentTab);
                        informationValueGetting.Result = true;
                        return informationValueGetting;

                    case "RemoveAll":
                        this.RemoveAll(currentTab);
                        informationValueGetting.Result = true;
                        return informationValueGetting;

                    case "HideAll":
                        if(arguments!=null)
                            this.HideAllParameters(arguments[0] as System.Collections.Generic.List<MenuDataItem>);
                        return informationValueGetting;

                    case "GetGroupName":
                        if (arguments != null)
                        {
                            string grpname = arguments[0] as string;
                            informationValueGetting.Result = this.GetGroupNameForDisplay(grpname);
                        }
                        return informationValueGetting;

                    case "Remove":
                        if (arguments != null)
                        {
                            this.Remove(arguments[0] as System.Collections.Generic.List<int>, currentTab);
                            informationValueGetting.Result = true;
                        }
                        return informationValueGetting;

                    case "GetNodeGroupInfo":
                        if (currentTab == MyMenuTab)
                        {
                            // Returns the live dictionary built at initialisation, not a copy.
                            informationValueGetting.Result = this.rootConfiguration;
                        }
                        else if (currentTab == ParamVisibilityTab)
                        {
                            informationValueGetting.Result = this.rootConfigForHiddenParams;
                        }
                        return informationValueGetting;

                    case "Add":
                        if (arguments != null)
                        {
                            var param = arguments[0] as MenuDataItem;
                            informationValueGetting.Result = this.Add(param, currentTab);
                        }
                        return informationValueGetting;

                    case "SwapMyMenuElement":
                        if (currentTab == MyMenuTab)
                        {
                            if (arguments != null)
                            {
                                var parameters = arguments[0] as SwapMenuElement;
                                informationValueGetting.Result = this.SwapMyMenuElement(parameters);
                            }
                        }
                        else if(currentTab == ParamVisibilityTab)
                        {
                            if (arguments != null)
                            {
                                var parameters = arguments[0] as SwapMenuElement;
                                informationValueGetting.Result = this.SwapHiddenMenuElement(parameters);
                            }
                        }
                        return informationValueGetting;

                    case "UpdatePcdState":
                        if(currentTab==ParamVisibilityTab)
                        {
                            if (arguments != null)
                            {
                                // Unboxing to PCDState requires arguments[0] to be a boxed
                                // PCDState. The value is only kept in memory until Apply writes it
                                // to the PCD attribute.
                                var pcdStateValue = (PCDState)arguments[0];
                                this.m_PcdState = pcdStateValue;
                            }
                        }
                        return informationValueGetting;

                }
            }
            return null;
        }

        /// <summary>
        /// Marks the AP25 change when the new value is 3, then reloads both lists. The Populate
        /// methods append without clearing, so both lists are emptied before they are refilled.
        /// </summary>
        private void Ap25Attribute_ValueChanged(object sender, IAttribute attribute)
        {
            if(ap25Attribute != null && ap25Attribute.AsString().Equals(AP25VALUEIS3))
            {
                this.IsValueChanged = true;
            }

            m_MyMenuList?.Clear();
            m_HiddenParamsList?.Clear();
            PopulateMyMenuList();
            PopulateHiddenParameterList();
        }

        private void UpdateMyMenuList(HMIData hMIData)
        {
            m_MyMenuList.Add(hMIData);
        }

        /// <summary>
        /// An empty InfoId gives null, and an unknown one gives a response whose Value is left
        /// unset. The two list queries hand out the live lists, so the UI sees later changes made
        /// here.
        /// </summary>
        protected virtual UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var informationValueGetting = new GetInfoRsp(this.panelId)
            {
                InfoId = infoId
            };

            switch (infoId)
            {
                case "GetMyMenuList":
                    informationValueGetting.Value = this.GetMyMenuList();
                    break;

                case "GetHiddenParamsList":
                    informationValueGetting.Value = this.GetHiddenParams();
                    break;

                case "GetPCDState":
                    informationValueGetting.Value = this.GetPCDState();
                    break;

                case "GetAP25Value":
                    informationValueGetting.Value = this.IsAp25ValueIs3();
                    break;
            }

            return informationValueGetting;
        }

        private System.Collections.Generic.List<HMIData> GetMyMenuList()
        {
            return m_MyMenuList;
        }

        private System.Collections.Generic.List<HMIData> GetHiddenParams()
        {
            return m_HiddenParamsList;
        }
        private bool IsAp25ValueIs3()
        {
            return (ap25Attribute != null && ap25Attribute.AsString().Equals(AP25VALUEIS3));
        }
        private PCDState GetPCDState()
        {
           
            return m_PcdState;
        }

        /// <summary>
        /// Defaults to DISABLE when the model or PCD parameter is missing. The unboxing cast
        /// requires the attribute's object to be a boxed ushort exactly; any other boxed type
        /// throws InvalidCastException.
        /// </summary>
        private void ReadPCDStateFromAttribute()
        {
            var pcdStateValue = PCDState.DISABLE;
            var parameterPCD = deviceModel?.GetConfiguration("RAM").GetParameter("PCD");
            if (parameterPCD != null)
            {
                pcdValAttribute = parameterPCD.GetAttribute("Value");
                if (pcdValAttribute != null)
                {
                    pcdStateValue = (PCDState)(ushort)pcdValAttribute.AsObject();
                }
            }

            m_PcdState = pcdStateValue;
        }

        private void pcdValAttribute_ValueChanged(object sender, ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            ReadPCDStateFromAttribute();
        }

        /// <summary>
        /// Rebuilds hidden flags in two passes so that the model matches m_HiddenParamsList.
        /// UpdatHiddenParameter first sets "Hidden" to false on every parameter of the protectable
        /// group, then each listed id is set back to true. Ids that no longer resolve in RAM are
        /// skipped. deviceModel must be non-null.
        /// </summary>
        public void FieldParamListFromHiddenParamList()
        {
            UpdatHiddenParameter();
            foreach (HMIData hMIData in m_HiddenParamsList)
            {
                var id = hMIData.HMIID;
                ParametersManager.Valorizations.Parameters.IParameter parameter = deviceModel.GetConfiguration("RAM").GetParameter(id);
                if (parameter != null)
                {
                    parameter.GetAttribute("Hidden").ChangeFrom(this, "true", true);
                }
            }

            // Raised after all Hidden changes, so listeners see the final state once.
            kernel.ServicesManager.NotifyEvent("OnParameterChanged", "<OnParameterChanged/>");

            if (IsOnline)
            {
                this.WriteVisibilityFile();
            }
            else
            {
                // Offline path: nothing is sent to the device, and the configuration counter is
                // reset according to whether the project is saved.
                DeviceConfigStateCounterUtility.ResetDeviceConfigurationCounter(deviceBrick, ((CommonParametersManager.IDtmParametersManagerPort)deviceBrick.ParametersManager).IsSavedProject());
            }
        }

        /// <summary>
        /// Replaces the "MyMenu" group's contents with m_MyMenuList in list order. EndModification
        /// is true only for the final operation of the batch. With an empty list that is the Clear;
        /// with items it is the last AddParameter. Nothing happens, and no event is raised, when
        /// the model has no "MyMenu" group.
        /// </summary>
        public void FieldParamListFromMyMenuList()
        {
            ParametersManager.Valorizations.Groups.IGroup group = deviceModel.GetGroup("MyMenu");
            int no = 1;
            if (group != null)
            {
                if (m_MyMenuList.Count == 0)
                {
                    group.EndModification = true;
                    group.Clear(false);
                }
                else
                {
                    group.EndModification = false;
                    group.Clear(false);
                }
                group.EndModification = false;
                foreach (HMIData hMIData in m_MyMenuList)
                {
                    var id = hMIData.HMIID;

                    // Example with 3 items: no runs 1, 2, 3, and only the third AddParameter runs
                    // with EndModification set to true.
                    if (no == m_MyMenuList.Count)
                    {
                        group.EndModification = true;
                        group.AddParameter(deviceModel.GetConfiguration("RAM").GetParameter(id), id, false);
                    }
                    else
                    {
                        group.AddParameter(deviceModel.GetConfiguration("RAM").GetParameter(id), id, false);
                    }

                    no++;
                }

                kernel.ServicesManager.NotifyEvent("OnParameterChanged", "<OnParameterChanged/>");
                if (IsOnline)
                {
                    this.WriteMyMenuFile();
                }
                else
                {
                    DeviceConfigStateCounterUtility.ResetDeviceConfigurationCounter(deviceBrick, ((CommonParametersManager.IDtmParametersManagerPort)deviceBrick.ParametersManager).IsSavedProject());
                }
            }
        }

        /// <summary>
        /// Online only. Serialises the model's "CfgHmiParamUserMenuCustomVar" content and downloads
        /// it to the device path with write mode. The result array must have at least two elements:
        /// element 0 is parsed as the success flag and element 1 is read as a failure description.
        /// Counters advance only on success.
        /// </summary>
        private void WriteMyMenuFile()
        {
            bool entered = false;
            string ErrorDescription = null;

            var filename = "Proc:/Drive/PersoHMI/HmiPersonalization.cfg";

            var contentToWrite = deviceModel.GetFileContent("CfgHmiParamUserMenuCustomVar", "V1", "");
            if (contentToWrite != null)
            {
                var filearg = new FileTransferArgs
                {
                    FileOpenMode = "w",
                    FilePath = filename,
                    OperationAborted = false,
                    DataToTransfer = contentToWrite
                };

                if (deviceBrick != null && deviceBrick.ProtocolsManager != null)
                {
                    var returnvalues = deviceBrick.ProtocolsManager.ExecuteCommunicationService("DownloadFile", new object[] { filearg });
                    if (returnvalues != null && returnvalues.Length > 1)
                    {
                        bool.TryParse(returnvalues[0].ToString(), out entered);
                        if (!entered)
                        {
                            ErrorDescription = returnvalues[1] as string;
                        }
                    }

                    if (entered)
                    {
                        DeviceConfigStateCounterUtility.UpdateDeviceConfigCounters(deviceBrick, DeviceConfigStateCounterUtility.StateOperation.Download);
                    }
                }
            }
        }

        /// <summary>
        /// Same download sequence as WriteMyMenuFile, for the "CfgParametersProtectionVar" content.
        /// A result with fewer than two elements, or whose first element does not parse as true,
        /// leaves the counters untouched.
        /// </summary>
        private void WriteVisibilityFile()
        {
            bool entered = false;
            const string filename = "Proc:/Drive/PersoHMI/CfgParametersProtectionVar.cfg";

            var contentToWrite = deviceModel.GetFileContent("CfgParametersProtectionVar", "V1", "");
            if (contentToWrite != null)
            {
                var filearg = new FileTransferArgs
                {
                    FileOpenMode = "w",
                    FilePath = filename,
                    OperationAborted = false,
                    DataToTransfer = contentToWrite
                };

                if (deviceBrick != null && deviceBrick.ProtocolsManager != null)
                {
                    var returnvalues = deviceBrick.ProtocolsManager.ExecuteCommunicationService("DownloadFile", new object[] { filearg });
                    if (returnvalues != null && returnvalues.Length > 1)
                    {
                        
                        bool.TryParse(returnvalues[0].ToString(), out entered);
                    }

                    if (entered)
                    {
                        DeviceConfigStateCounterUtility.UpdateDeviceConfigCounters(deviceBrick, DeviceConfigStateCounterUtility.StateOperation.Download);
                    }
                }
            }
        }

        private void WriteMyMenuObject()
        {
            bool entered = false;
            var databuffer = deviceModel.GetFileContent("CfgHmiParamUserMenuCustomVar", "V1", "");
            if (databuffer != null)
            {
                var buff = new byte[databuffer.Length - 12];
                System.Array.Copy(databuffer, 8, buff, 0, databuffer.Length - 12);
                var Data = new byte[619];
                System.Array.Copy(buff, 0, Data, 0, 31);
                System.Array.Copy(buff, 34, Data, 31, Data.Length - 31);

                if (deviceBrick != null && deviceBrick.ProtocolsManager != null)
                {
                    var returnvalues = deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteObjects", new object[] { Data });
                    if (returnvalues != null && returnvalues.Length > 1)
                    {
                        bool.TryParse(returnvalues[0].ToString(), out entered);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the text between the first "(" and the last character, then looks it up in
        /// GroupNames. For "HMI_PER(Personalization)", "(" is at 7, so it reads 15 characters from
        /// 8 and gets "Personalization". Without "(", IndexOf is -1, so "ABC" becomes key "AB".
        /// Unknown keys return the input unchanged.
        /// </summary>
        private string GetGroupNameForDisplay(string groupName)
        {
            var pIdStr = groupName.Substring(groupName.IndexOf("(") + 1, groupName.Length - (groupName.IndexOf("(")) - 2);
            if (GroupNames.ContainsKey(pIdStr))
            {
                return GroupNames[pIdStr];
            }

            return groupName;
        }

        /// <summary>
        /// Recursively builds one tree level under the key parameter_GroupName. Each parameter
        /// becomes an HMINodeParameterInfo carrying its long label and Hidden flag. Subgroups
        /// without a "GroupName" attribute are skipped. A missing group adds no entry.
        /// Dictionary.Add throws if the same key is added twice to the same dictionary.
        /// </summary>
        private void PopulateRootNodeConfiguration(System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<object>> rootConfiguration1, string parameter_GroupName)
        {
            var pIdStr = parameter_GroupName.Substring(parameter_GroupName.IndexOf("(") + 1, parameter_GroupName.Length - (parameter_GroupName.IndexOf("(")) - 2);
            IGroup group = deviceModel?.GetGroup(pIdStr);
            if (group != null)
            {
                if (!GroupNames.ContainsKey(pIdStr))
                {
                    if (group.GetAttribute("GroupName") != null)
                    {
                        IExtendedAttribute attribute = group.GetAttribute("GroupName");
                        var code = string.Empty;
                        if (attribute.GetProperty("ParameterCode") != null)
                        {
                            code = attribute.GetProperty("ParameterCode").AsString();
                        }

                        // Cached once per group id. A group lacking "ParameterCode" gets an empty
                        // code, e.g. " ( name )".
                        var val = code + " ( " + attribute.AsString() + " )";
                        GroupNames.Add(pIdStr, val);
                    }
                }

                var nodeObjVec = new System.Collections.Generic.List<object>();
                System.Collections.Generic.IList<IParameter> paramVec = group.GetParameters();
                if (paramVec != null)
                {
                    foreach (IParameter parameter in paramVec)
                    {
                        var id = parameter.Id;
                        string longLabel = string.Empty;
                        bool isHide = false;
                        if (parameter.GetAttribute("LongLabel") != null)
                        {
                            longLabel = (parameter.GetAttribute("LongLabel")).AsString();
                        }

                        if (parameter.GetAttribute("Hidden") != null)
                        {
                            isHide = (parameter.GetAttribute("Hidden")).AsBoolean();
                        }

                        var hMINodeParameterInfo = new HMINodeParameterInfo
                        {
                            ID = id,
                            ShortLabel = longLabel,
                            IsHide = isHide,
                        };

                        nodeObjVec.Add(hMINodeParameterInfo);
                    }
                }

                System.Collections.Generic.IList<IGroup> subGroupVec = group.GetSubgroups();
                if (subGroupVec != null)
                {
                    foreach (IGroup subGroup in subGroupVec)
                    {
                        var nodeGrpObject = new NodeGrpObject
                        {
                            ID = subGroup.Id
                        };

                        IExtendedAttribute attribute;
                        if ((attribute = subGroup.GetAttribute("GroupName")) != null)
                        {
                            var newRootObject = new System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<object>>();
                            var attributeGrpCode = attribute.GetProperty("ParameterCode");
                            if (attributeGrpCode != null)
                            {
                                nodeGrpObject.ParameterCode = attributeGrpCode.AsString();
                            }

                            nodeGrpObject.Name = attribute.AsString();
                            var rootConfiguration2 = newRootObject;
                            // Rebuilds a key in the code(id) form so the recursive call's
                            // substring recovers the id. For code "X1" and id "G2" the key is
                            // "X1(G2)": "(" is at 2, so 2 characters are read from 3, giving "G2".
                            // A null code concatenates as empty, giving "(G2)".
                            var group1 = nodeGrpObject.ParameterCode + "(" + nodeGrpObject.ID + ")";

                            this.PopulateRootNodeConfiguration(rootConfiguration2, group1);
                            // The nested dictionary is added even when the subgroup was not found
                            // and it stayed empty.
                            nodeObjVec.Add(newRootObject);
                        }
                    }
                }

                rootConfiguration1.Add(parameter_GroupName, nodeObjVec);
            }
        }

        /// <summary>
        /// Appends, without clearing, every parameter of the protectable group whose Hidden
        /// attribute is true. Ids starting with "SCD" are added only when AP25 is "3". Callers that
        /// reload must clear the list first, as Ap25Attribute_ValueChanged does.
        /// </summary>
        private void PopulateHiddenParameterList()
        {
            if (deviceModel != null)
            {

                ParametersManager.Valorizations.Groups.IGroup myMenuGroup = deviceModel.GetGroup(hiddenParamGroup);
                if (myMenuGroup != null)
                {
                    System.Collections.Generic.IList<ParametersManager.Valorizations.Parameters.IParameter> paramVec = myMenuGroup.GetParameters();
                    if (paramVec != null)
                    {
                        foreach (ParametersManager.Valorizations.Parameters.IParameter parameter in paramVec)
                        {
                            if (parameter.GetAttribute("Hidden") != null && (parameter.GetAttribute("Hidden")).AsBoolean())
                            {
                                HMIData hMIData = new HMIData();
                                var id = parameter.Id;
                                string longLabel = string.Empty;
                                if (parameter.GetAttribute("LongLabel") != null)
                                {
                                    longLabel = (parameter.GetAttribute("LongLabel")).AsString();
                                }

                                hMIData.IsMenu = false;
                                hMIData.HMIID = id;
                                hMIData.ShortLabel = longLabel;
                                hMIData.IdentName = id;
                                hMIData.Hide = true;
                                if (m_HiddenParamsList != null && !id.StartsWith("SCD"))
                                {
                                    m_HiddenParamsList.Add(hMIData);
                                }
                                else if(IsAp25ValueIs3())
                                {
                                    m_HiddenParamsList?.Add(hMIData);
                                }
                               
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First pass of FieldParamListFromHiddenParamList: clears the Hidden flag on every
        /// protectable parameter that has one, so only the listed ids end up hidden.
        /// </summary>
        private void UpdatHiddenParameter()
        {
            if (deviceModel != null)
            {
                ParametersManager.Valorizations.Groups.IGroup myMenuGroup = deviceModel.GetGroup(hiddenParamGroup);
                if (myMenuGroup != null)
                {
                    System.Collections.Generic.IList<ParametersManager.Valorizations.Parameters.IParameter> paramVec = myMenuGroup.GetParameters();
                    if (paramVec != null)
                    {
                        foreach (ParametersManager.Valorizations.Parameters.IParameter parameter in paramVec)
                        {
                            if (parameter.GetAttribute("Hidden") != null)
                            {
                                parameter.GetAttribute("Hidden").ChangeFrom(this, "false", true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends, without clearing, every parameter of the "MyMenu" group in group order, using
        /// the long label as ShortLabel. As in the hidden list, "SCD"-prefixed ids pass only when
        /// AP25 is "3".
        /// </summary>
        private void PopulateMyMenuList()
        {
            if (deviceModel != null)
            {

                ParametersManager.Valorizations.Groups.IGroup myMenuGroup = deviceModel.GetGroup("MyMenu");
                if (myMenuGroup != null)
                {
                    System.Collections.Generic.IList<ParametersManager.Valorizations.Parameters.IParameter> paramVec = myMenuGroup.GetParameters();
                    if (paramVec != null)
                    {
                        foreach (ParametersManager.Valorizations.Parameters.IParameter parameter in paramVec)
                        {
                            HMIData hMIData = new HMIData();
                            var id = parameter.Id;
                            string longLabel = string.Empty;
                            if (parameter.GetAttribute("LongLabel") != null)
                            {
                                longLabel = (parameter.GetAttribute("LongLabel")).AsString();
                            }

                            hMIData.IsMenu = false;
                            hMIData.HMIID = id;
                            hMIData.ShortLabel = longLabel;
                            hMIData.IdentName = id;
                            if (m_MyMenuList != null && !id.StartsWith("SCD"))
                            {
                                m_MyMenuList.Add(hMIData);
                            }
                            else if(IsAp25ValueIs3())
                            {
                                m_MyMenuList?.Add(hMIData);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bounds check for swaps on m_MyMenuList: an index in [0, Count).
        /// </summary>
        private bool IsValidPos(int iPos)
        {
            return ((iPos >= 0) && (iPos < m_MyMenuList.Count));
        }

        /// <summary>
        /// Same bounds check against m_HiddenParamsList.
        /// </summary>
        private bool IsValidPosition(int iPosition)
        {
            return ((iPosition >= 0) && (iPosition < m_HiddenParamsList.Count));
        }

        /// <summary>
        /// Empties the list for the given tab. My Menu items get RemoveFromMyMenu, and hidden items
        /// get Hide set to false. Nothing reaches the model until Apply.
        /// </summary>
        private void RemoveAll(string currentTab)
        {
            if (currentTab == MyMenuTab)
            {
                foreach (HMIData cdhmiDataTmp in m_MyMenuList)
                {
                    cdhmiDataTmp.RemoveFromMyMenu();
                }

                m_MyMenuList.Clear();
            }
            else if(currentTab == ParamVisibilityTab)
            {
                foreach (HMIData cdhmiDataTmp in m_HiddenParamsList)
                {
                    cdhmiDataTmp.Hide = false;
                }

                m_HiddenParamsList.Clear();
            }

        }

        /// <summary>
        /// Collects the items at the given indices before removing any, so that the index shift
        /// caused by each removal does not move later targets. A repeated index removes nothing the
        /// second time, and an index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        private void Remove(System.Collections.Generic.List<int> ListData, string currentTab)
        {
            ListData.Sort();
            if (currentTab == MyMenuTab)
            {
                var removedElementsFromMyMenu = new System.Collections.Generic.List<HMIData>();
                foreach (int iCurPos in ListData)
                {
                    removedElementsFromMyMenu.Add(m_MyMenuList[iCurPos]);
                }

                // Removal is by item, using List.Remove's equality, not by position.
                foreach (HMIData cdhmiData in removedElementsFromMyMenu)
                {
                    m_MyMenuList.Remove(cdhmiData);
                }
            }
            else if(currentTab == ParamVisibilityTab)
            {
                ListData.Sort();
                var removedElementsFromHiddenParams = new System.Collections.Generic.List<HMIData>();
                foreach (int iCurPos in ListData)
                {
                    removedElementsFromHiddenParams.Add(m_HiddenParamsList[iCurPos]);
                }
                foreach (HMIData cdhmiData in removedElementsFromHiddenParams)
                {
                    cdhmiData.Hide = false;
                    m_HiddenParamsList.Remove(cdhmiData);
                }
            }

        }

        /// <summary>
        /// Adds each non-menu item not already hidden and marks it hidden. Unlike Add on the
        /// visibility tab, it leaves m_MyMenuList untouched.
        /// </summary>
        private void HideAllParameters(System.Collections.Generic.List<MenuDataItem> Params)
        {
            foreach (MenuDataItem hiddenParam in Params)
            {
                HMIData hMIDataItem = hiddenParam.hMIData;
                if (!hMIDataItem.IsMenu && !m_HiddenParamsList.Contains(hMIDataItem))
                {
                    this.m_HiddenParamsList.Add(hMIDataItem);
                    hMIDataItem.Hide = true;
                }
            }
        }

        /// <summary>
        /// Returns true only when the item was added. For My Menu, the item must not be a menu,
        /// must not be present already, and the list must hold fewer than MyMenuEntryMax items;
        /// with 25 already present it returns false. An unknown tab returns false.
        /// </summary>
        private bool Add(MenuDataItem Param, string currentTab)
        {
            var hMIData = Param.hMIData;

            if (currentTab == MyMenuTab)
            {
                if (!hMIData.IsMenu && !m_MyMenuList.Contains(hMIData) && (m_MyMenuList.Count < MyMenuEntryMax))
                {
                    this.m_MyMenuList.Add(hMIData);
                    return true;
                }
            }
            else if (currentTab == ParamVisibilityTab)
            {
                if (!hMIData.IsMenu && !m_HiddenParamsList.Contains(hMIData))
                {
                    this.m_HiddenParamsList.Add(hMIData);
                    hMIData.Hide = true;

                    // Hiding a parameter through Add also takes it out of My Menu.
                    if (m_MyMenuList.Contains(hMIData))
                    {
                        m_MyMenuList.Remove(hMIData);
                    }
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Replaces both positions in place. Example: [A,B,C] with positions 0 and 2. After
        /// RemoveAt(2)/Insert(2,A) the list is [A,B,A], and after RemoveAt(0)/Insert(0,C) it is
        /// [C,B,A]. Equal positions leave the list unchanged. Invalid positions or null entries
        /// return false.
        /// </summary>
        private bool SwapMyMenuElement(SwapMenuElement swapMenuElement)
        {
            var posOne = swapMenuElement.Position1;
            var posTwo = swapMenuElement.Position2;

            if (IsValidPos(posOne) && IsValidPos(posTwo))
            {
                HMIData firstHMIItem = null;
                HMIData secondHMIItem = null;

                if ((firstHMIItem = m_MyMenuList[posOne]) != null)
                {
                    if ((secondHMIItem = m_MyMenuList[posTwo]) != null)
                    {
                        firstHMIItem.AddInMyMenu(posTwo);
                        secondHMIItem.AddInMyMenu(posOne);

                        m_MyMenuList.RemoveAt(posTwo);
                        m_MyMenuList.Insert(posTwo, firstHMIItem);

                        m_MyMenuList.RemoveAt(posOne);
                        m_MyMenuList.Insert(posOne, secondHMIItem);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same in-place exchange as SwapMyMenuElement, applied to m_HiddenParamsList positions and
        /// bounded by IsValidPosition.
        /// </summary>
        private bool SwapHiddenMenuElement(SwapMenuElement swapMenuElement)
        {
            var posOne = swapMenuElement.Position1;
            var posTwo = swapMenuElement.Position2;

            if (IsValidPosition(posOne) && IsValidPosition(posTwo))
            {
                HMIData firstHMIItem = null;
                HMIData secondHMIItem = null;
                if ((firstHMIItem = m_HiddenParamsList[posOne]) != null)
                {
                    if ((secondHMIItem = m_HiddenParamsList[posTwo]) != null)
                    {
                        firstHMIItem.AddInMyMenu(posTwo);
                        secondHMIItem.AddInMyMenu(posOne);

                        m_HiddenParamsList.RemoveAt(posTwo);
                        m_HiddenParamsList.Insert(posTwo, firstHMIItem);

                        m_HiddenParamsList.RemoveAt(posOne);
                        m_HiddenParamsList.Insert(posOne, secondHMIItem);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Commits everything in a fixed order between two calls to the same
        /// ParametersManagerServices backup service, first with false and then with true. The steps
        /// in between are the My Menu group, the PCD value, and the hidden flags. The handler is
        /// detached before the PCD write, so this write does not trigger ReadPCDStateFromAttribute.
        /// </summary>
        public void Apply(string currentTab)
        {
            var args = new object[] { PMServicesType.BackupPM_AutosavingModel, false };

            if (_systemDevice != null)
            {
                _systemDevice.ExecuteSynchronousDeviceService("ParametersManagerServices", args);
            }

            this.FieldParamListFromMyMenuList();

            // Reads the pending in-memory state, which may differ from the device if
            // "UpdatePcdState" ran, and converts it to ushort for the attribute.
            ushort pcdStateValue = (ushort)GetPCDState();

            if (pcdValAttribute != null)
            {
                pcdValAttribute.ValueChanged -= pcdValAttribute_ValueChanged;
                pcdValAttribute.ChangeFrom(this, pcdStateValue, true);
            }

            this.FieldParamListFromHiddenParamList();

            args = new object[] { PMServicesType.BackupPM_AutosavingModel, true };

            if (_systemDevice != null)
            {
                _systemDevice.ExecuteSynchronousDeviceService("ParametersManagerServices", args);
            }
        }


        /// <summary>
        /// Drive device brick used for file downloads and configuration counters. It is resolved in
        /// InitializePresenter and may be null, in which case the Write methods skip the download.
        /// </summary>
        protected DD.SysDev.Architecture.IDeviceBrick deviceBrick;
        
        private bool IsValueChanged;
        
        /// <summary>
        /// Pending PCD state, loaded from the attribute at initialisation, replaced by
        /// "UpdatePcdState" and written out only by Apply.
        /// </summary>
        private PCDState m_PcdState;

    }
}
