/*
 * Runs the pump application panel around the single "APPT" parameter in the RAM configuration of
 * the DeviceParameters model. Get requests return APPT as a SettingParamControlInfo built from its
 * Value attribute; a "SubscribeParams" set request registers linker paths for that attribute and
 * its properties, and later changes arrive in NotificationLinkedDataHasChanged, which pushes a
 * fresh control info to the HMI. Action requests write a new APPT value, show a safety dialog for
 * APPT, or ask the applicative functions panel to select a tree node. InitializePresenter fills
 * the configurations, safety dictionaries and GUI manager that every later call reads, so it must
 * run first.
 */
using System;
using System.Linq;
using ApplicativeFunctions;
using ArchitectureLayer.Services;
using DD.FM.Architecture;
using GUIDeviceLibrary.SafetyPopup;
using GUIDeviceLibrary.SketchView;
using GUIManager.Architecture;
using GUIManager.Common;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using static NeraSketchViewCommon.MessageIds.Actions;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel
{
    /// <summary>
    /// The Pump Application business logic.
    /// </summary>
    public class PumpApplicationsBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        private DD.SysDev.Architecture.DeviceBrick deviceBrick;
        /// <summary>
        /// RAM configuration of the DeviceParameters model; it stays null when the parameters
        /// manager brick is not found, and UpdateParamValueToModel then returns false.
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// Property names looked up on the Value attribute to fill the modified and read-only flags
        /// of the control info.
        /// </summary>
        private const string PropertyModifiedfs = "ModifiedFS";
        private const string PropertyReadOnly = "ReadOnly";

        /// <summary>
        /// Parameters in this configuration map a panelId attribute to a treeViewStructureNodeId;
        /// GetAndLoadTreeNode searches it.
        /// </summary>
        private IConfiguration functionsLnkConfiguration;
        /// <summary>
        /// Panel whose presenter receives the SELECT_NODE request once a tree node id is found.
        /// </summary>
        private const string FuntionPanelID = "DeviceView.TabsPanel.DeviceFunctionsPanel";
        private const string PumpLevelControlPanelID = "LevelControlPanel";
        private const string PumpBoosterControlPanelID = "BoosterControlPanel";
        private const string FunctionsLnkConfigurationPath = "MDL#ExtraDataPM|CFG#Functions|CFG#Functions.Links";
        private GUIManagerBrick guiManager;
        private SafetyMessages _safetyMessages;
        /// <summary>
        /// Fixed at initialization; in direct mode a value write is surrounded by setting and
        /// clearing the parameter's "editing" attribute.
        /// </summary>
        private bool isDirectMode;

        /// <summary>
        /// Specific initialization of the presenter.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            var deviceDomainId = kernel.DomainId;

            deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(deviceDomainId + "#DEV#Drive#DeviceModule.DD.Device");

            var parametersManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(deviceDomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
            // Created unconditionally; its dictionaries are filled only when the parameters
            // manager brick exists.
            _safetyMessages = new SafetyMessages();

            if (parametersManagerBrick is not null)
            {
                ramConfiguration = parametersManagerBrick.GetModel("DeviceParameters").GetConfiguration("RAM");
                // The safety dictionaries come from the same DeviceParameters model whose RAM
                // configuration holds APPT, so GetSafetyDialogResult can look APPT up by its code.
                _safetyMessages.FillSafetyDictionaries(parametersManagerBrick.GetModel("DeviceParameters"));
            }

            isDirectMode = kernel.DtmMode == DtmMode.Direct;

            //To load tree node Bosster Control panel and Level control panel
            var parameterManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ExtraData.ParameterModel");
            // The links configuration comes from a separate extra-data parameter model, not from
            // the DeviceParameters model above.
            functionsLnkConfiguration = parameterManagerBrick.GetElement(FunctionsLnkConfigurationPath) as IConfiguration;

            //To load  panel controls for Bosster Control panel and Level control panel 
            guiManager = kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];

            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Releases presenters resources when the current presenter is going to be switched for an another one.
        /// This is the method that the subclasses should override instead of <see cref="IPresenter.ReleasePresenter"/>.
        /// </summary>
        /// <returns>Returns true if the release execute as expected, false otherwise.</returns>
        public override bool ReleasePresenter()
        {
            // Removes the link that SubscribeParams registers under the id "APPT" before the base
            // release runs.
            UnRegisterLinker("APPT");

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Unregister from linker.
        /// </summary>
        /// <param name="id">The id.</param>
        private void UnRegisterLinker(string id)
        {
            Linker.UnRegisterLink(id);
        }

        /// <summary>
        /// The generic treatment of request
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>The responce or null</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage result = null;

            // Each request type is checked separately and the matching handler sets result; a
            // request of any other type, or null, yields null.
            try
            {
                if (request != null)
                {
                    if (request is GetInfoRqst)
                    {
                        result = GetInfoIdValue((request as GetInfoRqst).InfoId);
                    }
                }

                if (request != null)
                {
                    if (request is PerformActionRqst)
                    {
                        result = GetPerformActionRes((request as PerformActionRqst).ActionId, (request as PerformActionRqst).Arguments);
                    }
                }

                if (request != null)
                {
                    if (request is SetInfoRqst)
                    {
                        result = GetSetInfoRes((request as SetInfoRqst).InfoId, (request as SetInfoRqst).Value);
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Gets the result for set info requests.
        /// <param name="infoId">The information identifier</param>
        /// <param name="args">The arguments for message</param>
        /// </summary>
        /// <returns>The set info result</returns>
        private UiResponseMessage GetSetInfoRes(string infoId, object args)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var rsp = new SetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            // Any other info id still gets a SetInfoRsp, with Success left at its default.
            if (infoId == "SubscribeParams")
            {
                rsp.Success = SubscribeParams(args as string);
            }

            return rsp;
        }

        /// <summary>
        /// Gets the result for perform action.
        /// <param name="actionId">The action identifier</param>
        /// <param name="args">The arguments for message</param>
        /// </summary>
        /// <returns>The perform action result</returns>
        private UiResponseMessage GetPerformActionRes(string actionId, object args)
        {
            // Returns null only when the id is empty and arguments are present; an empty id with
            // null arguments gets a response whose Success is left at its default.
            if (string.IsNullOrEmpty(actionId) && args != null)
            {
                return null;
            }

            var rsp = new PerformActionRspExt(panelId)
            {
                ActionId = actionId
            };

            switch (actionId)
            {
                case "ApplyApptValue":
                    // The arguments must be the new value as a string; anything else becomes null
                    // and the write returns false.
                    rsp.Success = UpdateParamValueToModel("APPT", args as string);
                    break;
                case "LoadLevelControlPanel":
                    // Success here means a matching tree node id was found, not that the node was
                    // selected.
                    rsp.Success = GetAndLoadTreeNode(PumpLevelControlPanelID);
                    break;
                case "LoadBoosterControlPanel":
                    rsp.Success = GetAndLoadTreeNode(PumpBoosterControlPanelID);
                    break;
                case "Safety_Dialog":
                    rsp.Success = GetSafetyDialogResult("APPT");
                    break;
            }

            return rsp;
        }

        /// <summary>
        ///  this function will be called from ribbon menu safety (SafetyApp) or will be called by switch to dialog function (ApplyApptValue).
        ///  calls the dialog box and display the safety message depend on statement of arguments.
        /// </summary>
        /// <returns> true if dialog result is OK to update param value.If statement is not safety then also return true.</returns>
        protected bool GetSafetyDialogResult(string paramCode)
        {
            var result = false;

            // Without the functions manager brick no dialog can be shown, so the method reports
            // false rather than letting the change through.
            var functionManagerBrick = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#FunctionModule#FunctionModule.DD.UserFunctions");

            if (functionManagerBrick is null)
            {
                return result;
            }

            if (_safetyMessages.SafetyParameters.TryGetValue(paramCode, out SafetyMessages.SafetyParameter safetyParam))
            {
                if (safetyParam is not null)
                {
                    var statementOfAvoidance = safetyParam.StatementOfAvoidance;
                    var statementOfHazard = safetyParam.StatementOfHazard;
                    var statementOfConsequence = safetyParam.Category.StatementOfConsequence;
                    var statementTitle = safetyParam.Category.Title;

                    // The category's type is mapped onto eSafetyType by name; a name that has no
                    // member makes Enum.Parse throw, and TreatCurrentRequest then returns null.
                    var safetyWarningParams = new SafetyParams((SafetyParams.eSafetyType)System.Enum.Parse(typeof(SafetyParams.eSafetyType), safetyParam.Category.Type.ToString()), statementTitle, SafetyParams.ePopupButtonType.OkCancel, statementOfHazard, statementOfAvoidance, statementOfConsequence, string.Empty);

                    // Show 
                    var dcRsp = functionManagerBrick.DisplayComplexDialogBoxNoBorder("SafetyWarningDialogId", new object[] { safetyWarningParams });

                    // Only a first result element that is the int 1 counts as confirmation: a
                    // response of {1} gives true, while {0}, an empty array or null gives false.
                    if (dcRsp != null && dcRsp.Length > 0 && dcRsp[0] is int && (int)dcRsp[0] == 1)
                    {
                        result = true;
                    }
                }
            }
            else
            {
                // A parameter with no safety entry needs no confirmation, so it passes straight
                // through as true.
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Updates param value.
        /// </summary>
        /// <param name="ParamName">The param name.</param>
        /// <param name="paramvalue">The paramvalue.</param>
        /// <returns>true if done.</returns>
        private bool UpdateParamValueToModel(string ParamName, string paramvalue)
        {
            if (paramvalue is null)
            {
                return false;
            }

            var result = false;

            if (ramConfiguration is not null)
            {
                var param = ramConfiguration.GetParameter(ParamName);

                if (param is not null)
                {
                    if (param.GetAttribute("Value") is IExtendedAttribute attributeValue)
                    {
                        // In direct mode the write is bracketed by this "editing" attribute; it is
                        // looked up even in offline mode but only used in direct mode.
                        var isEditingAttr = param.GetAttribute("editing");

                        if (isDirectMode)
                        {
                            // If the parameter has no "editing" attribute in direct mode, nothing
                            // is written and the method returns false.
                            if (isEditingAttr is not null)
                            {
                                // Sets editing to true, writes the value with the extra flag, then
                                // sets editing back to false; the editing changes do not affect
                                // the returned result.
                                isEditingAttr.ChangeFrom(this, true);
                                result = attributeValue.ChangeFromString(this, paramvalue, true);
                                isEditingAttr.ChangeFrom(this, false);
                            }
                        }
                        else
                        {
                            // Outside direct mode the value is written without the editing bracket
                            // or the extra flag.
                            result = attributeValue.ChangeFromString(this, paramvalue);
                        }
                    }
                }
            }

            return result;
        }

        /// <see cref="IBusinessResponseBroker.NotificationLinkedDataHasChanged(object, object)"/>
        public override void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
            // The object id is not inspected: a non-null change on any registered link re-sends
            // the complete APPT control info, so value, read-only and modified flags stay in step.
            if (objectId != null && newValue != null)
            {
                SendInfoToHMI("SetControlValue", GetParameterValue("APPT"));
            }
        }

        /// <summary>
        ///  send message to hmi to update data.
        /// </summary>
        /// <param name="infoId">The information identifier</param>
        /// <param name="newValue">new value of param.</param>
        private void SendInfoToHMI(string infoId, object newValue)
        {
            var i = new EventInfo(panelId)
            {
                InfoId = infoId,
                Value = newValue
            };
            // The single EventInfo is sent as a one-element array, with the value carried as the
            // current SettingParamControlInfo.
            NotifyHMIEventOccured(new UiEventMessage[] { i }, true);
        }

        /// <summary>
        /// Gets the data of the specified information id.
        /// </summary>
        /// <param name="infoId">The information identifier</param>
        /// <returns>The ui response</returns>
        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var rsp = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            // Any other non-empty id gets a response with no value set.
            if (infoId == "APPT")
            {
                rsp.Value = GetParameterValue("APPT");
            }

            return rsp;
        }

        /// <summary>
        /// Registers the linker.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="path">The path.</param>
        private void RegisterLinker(string id, string path)
        {
            Linker.RegisterLink(id, path);
        }

        /// <summary>
        /// Get the attribute of parameter in model.
        /// </summary>
        private IAttribute GetAttributeOfParameter(IParameter parameter, string attributeId)
        {
            // Only IExtendedAttribute instances are returned; a plain attribute, a null parameter
            // or an empty id gives null.
            if (parameter is not null && !string.IsNullOrEmpty(attributeId))
            {
                if (parameter.GetAttribute(attributeId) is IExtendedAttribute attribute)
                {
                    return attribute;
                }
            }

            return null;
        }

        /// <summary>
        /// Get enum value value of the provided param
        /// to be sent to the view.
        /// </summary>
        private object GetParameterValue(string paramName)
        {
            var controlInfo = new SettingParamControlInfo()
            {
                Id = paramName,
                Code = paramName
            };
            // Returns null for an unknown parameter, and a parameter without a usable Value
            // attribute returns a control info carrying only Id and Code.
            var parameter = ramConfiguration.GetParameter(paramName);

            if (parameter is null)
            {
                return null;
            }

            var valueAttribute = GetAttributeOfParameter(parameter, "Value");

            if (valueAttribute is not null)
            {
                // The view receives the enum code rather than the displayed text; the attribute's
                // displayed value is translated back to its code, and a non-enum attribute gives
                // an empty string.
                controlInfo.Value = GetCodeFromValue(valueAttribute, valueAttribute.AsDisplayedValue());

                if (valueAttribute is IExtendedAttribute attribute)
                {
                    var attrReadOnly = attribute.GetProperty(PropertyReadOnly);

                    if (attrReadOnly is not null)
                    {
                        // ValueControlEnabled is the inverse of the ReadOnly property.
                        controlInfo.ValueControlEnabled = !attrReadOnly.AsBoolean();
                    }

                    var attrModified = attribute.GetProperty(PropertyModifiedfs);

                    if (attrModified is not null)
                    {
                        controlInfo.Modified = attrModified.AsBoolean();
                    }

                    var attrModifiedCV = attribute.GetProperty("ModifiedCV");

                    if (attrModifiedCV is not null)
                    {
                        controlInfo.ModifiedCv = attrModifiedCV.AsBoolean();
                    }

                }
            }

            return controlInfo;
        }

        /// <summary>
        /// Subscribes to param modification.
        /// </summary>
        /// <param name="paramName">The param name.</param>
        /// <returns>Param value.</returns>
        private bool SubscribeParams(string paramName)
        {
            var parameter = ramConfiguration.GetParameter(paramName);

            if (parameter is null)
            {
                return false;
            }

            var valueAttribute = GetAttributeOfParameter(parameter, "Value");

            if (valueAttribute is not null)
            {
                // Link ids and paths follow one pattern: for APPT the value link is "APPT" on
                // PMId|Path|ATB#Value, and each existing property adds "APPT_ReadOnly",
                // "APPT_ModifiedFS" or "APPT_ModifiedCV" on the same path with |PPT#ReadOnly,
                // |PPT#ModifiedFS or |PPT#ModifiedCV appended.
                RegisterLinker(paramName, parameter.PMId + "|" + parameter.Path + "|ATB#Value");

                if (valueAttribute is IExtendedAttribute attribute)
                {
                    var attrReadOnly = attribute.GetProperty(PropertyReadOnly);
                    if (attrReadOnly is not null)
                    {
                        RegisterLinker(paramName + "_ReadOnly", parameter.PMId + "|" + parameter.Path + "|ATB#Value|PPT#ReadOnly");
                    }

                    var attrModified = attribute.GetProperty(PropertyModifiedfs);
                    if (attrModified is not null)
                    {
                        RegisterLinker(paramName + "_ModifiedFS", parameter.PMId + "|" + parameter.Path + "|ATB#Value|PPT#ModifiedFS");
                    }

                    var attrModifiedCV = attribute.GetProperty("ModifiedCV");
                    if (attrModifiedCV is not null)
                    {
                        RegisterLinker(paramName + "_ModifiedCV", parameter.PMId + "|" + parameter.Path + "|ATB#Value|PPT#ModifiedCV");
                    }
                }
            }

            // Returns true for any parameter that exists, even when no Value attribute was found
            // and no link was registered.
            return true;
        }

        /// <summary>
        /// Returns an empty string for a null or non-enumerable attribute, so the view then
        /// receives an empty code.
        /// </summary>
        private string GetCodeFromValue(IAttribute attribute, string editValue)
        {
            if (attribute is not null)
            {
                if (attribute is IEnumerableAttribute enumAttribute)
                {
                    return enumAttribute.GetCodeValueFromDisplayedValue(editValue);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets and loads tree node.
        /// </summary>
        /// <param name="PanelID">The panel ID.</param>
        /// <returns></returns>
        private bool GetAndLoadTreeNode(string PanelID)
        {
            var result = false;
            var treeViewStructureNodeId = string.Empty;

            if (functionsLnkConfiguration is not null)
            {
                foreach (var param in functionsLnkConfiguration.GetParameters())
                {
                    // The first parameter whose panelId attribute value equals the requested panel
                    // id supplies the node id; later matches are ignored.
                    if (param.GetAttribute("panelId") is not null && param.GetAttributeValue("panelId").Equals(PanelID))
                    {
                        treeViewStructureNodeId = param.GetAttribute("treeViewStructureNodeId").AsString();
                        break;
                    }
                }
            }

            // The result becomes true as soon as a node id is found and the GUI manager exists,
            // even if the functions panel or its presenter is unavailable and no node is selected.
            if (!treeViewStructureNodeId.Equals(string.Empty) && guiManager is not null)
            {
                result = true;
                var panelData = guiManager.GetPanelData(FuntionPanelID);

                if (panelData is not null)
                {
                    var busPresenter = panelData.Presenter as ApplicativeFunctionsBusinessPresenter;

                    // The node id travels as a one-element argument array; if the panel's
                    // presenter is not an ApplicativeFunctionsBusinessPresenter, nothing is sent.
                    busPresenter?.SetPropertyValue(FuntionPanelID, "SELECT_NODE", new object[] { treeViewStructureNodeId });
                }
            }

            return result;
        }
    }
}
