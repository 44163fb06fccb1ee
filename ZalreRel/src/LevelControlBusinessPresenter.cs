/*
 * Serves a level control panel and its navigation through the drive's extra-data tree.
 * InitializePresenter resolves the system, extra-data and device parameter managers, the
 * monitoring links configuration and the first GUI manager. It subscribes to the drive MLFA1
 * attribute, reported to the HMI as "MultiLinkEnabled" when it reads "1", and to the RAM APPT
 * value, which triggers reselection of pump application nodes. A "SetLevelControlStatus" request
 * stores isBuildLayout, without which that reselection changes nothing. Actions switch device view
 * tabs or move the "Selected" flag from one tree node to another, and ReleasePresenter removes
 * both subscriptions.
 */
using System;
using CommonDtmPresenter.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Groups;

namespace ZalreRel
{
    public class LevelControlBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        /// <summary>
        /// The multi-link state is derived from this attribute: it is enabled exactly when its
        /// string value is "1".
        /// </summary>
        private IAttribute mlfa1Attribute;
        private IConfiguration functionsLnkConfiguration;
        private const string MonitoringPanelID = "HMIDeviceLibrary.Monitoring.MonitoringPanel";
        private const string LevelControlDisplayPanelID = "LevelControlDisplayBasePanel";
        /// <summary>
        /// Each parameter in this configuration maps a "panelId" attribute to a
        /// "treeViewStructureNodeId"; GetAndLoadTreeNode searches it.
        /// </summary>
        private const string MonitoringLnkConfigurationPath = "MDL#ExtraDataPM|CFG#Monitoring|CFG#Monitoring.Links";
        private const string MonitoringEnergyNodePath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.EnergyParametersNode";
        private const string MonitoringLevelNodePath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.LevelControlNode";
        /// <summary>
        /// LevelControlNodePath equals SettingLevelNodePath, and PumpApplicationNodePath equals
        /// SettingPumpApplicationPath, so both names refer to the same tree nodes.
        /// </summary>
        private const string LevelControlNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.LevelControlNode";
        private const string SimplyStartNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.SimplyStartNode"; 
        private const string PumpApplicationNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.PumpApplicationsNode";
        private const string PumpFunctionsNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.InputOuputNode";
        private const string SettingBoosterNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.BoosterControlNode";
        private const string SettingLevelNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.LevelControlNode";
        private const string SettingPumpApplicationPath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.PumpApplicationsNode";
        private GUIManager.Architecture.GUIManagerBrick guiManager = null;
        private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        private ParametersManagerBrick extraDataPm;
        /// <summary>
        /// Remains false until a "SetLevelControlStatus" request sets it; while false,
        /// UpdatePumpApplicationNodes changes no selection.
        /// </summary>
        private bool isBuildLayout;
        private IAttribute apptAttrValue;
        private IConfiguration ramConfiguration;
        private ParametersManagerBrick devicePmBrick;



        /// <summary>
        /// Initialize the presenter
        /// </summary>
        /// <param name="id">the panel id</param>
        /// <returns></returns>
        public override bool InitializePresenter(string id)
        {
            var protocolatorPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + SystemModuleElementId);
            // Unlike the system module, these two element ids are fixed strings and do not use
            // kernel.DomainId.
            extraDataPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ExtraData.ParameterModel");
            devicePmBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ParameterModel");

            // extraDataPm is dereferenced without a check, so initialization needs the extra-data
            // parameter manager to be present.
            functionsLnkConfiguration = extraDataPm.GetElement(MonitoringLnkConfigurationPath) as ParametersManager.Valorizations.Configurations.IConfiguration;
            // Takes the first registered GUI manager brick; GetAndLoadTreeNode uses it to reach
            // the monitoring panel.
            guiManager = kernel.ElementsProvider.GetElements<GUIManager.Architecture.GUIManagerBrick>()[0];

            if (protocolatorPm != null)
            {
                mlfa1Attribute = protocolatorPm.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_MLFA1") as IAttribute;
                if (mlfa1Attribute != null)
                {
                    // Removed again in ReleasePresenter.
                    mlfa1Attribute.ValueChanged += new IAttributeValueChangedHandler(OnMLFA1AttributeChanged);
                }
            }

            if (devicePmBrick != null)
            {
                ramConfiguration = devicePmBrick.GetModel("DeviceParameters").GetConfiguration("RAM");
                if (null != ramConfiguration)
                {
                    IParameter cParam = ramConfiguration.GetParameter("APPT");
                    if (cParam != null)
                    {
                        apptAttrValue = (IAttribute)cParam.GetAttribute("Value");
                        if (null != apptAttrValue)
                        {
                            // The handler ignores its arguments and re-reads APPT from the RAM
                            // configuration itself.
                            apptAttrValue.ValueChanged += new IAttributeValueChangedHandler(UpdatePumpApplicationNodes);
                        }
                    }
                }

            }

            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Treat the received request
        /// </summary>
        /// <param name="request">the request's message</param>
        /// <returns>true if successfull, false else</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Order matters: "MultiLinkEnabled" and "SetLevelControlStatus" are answered here and
            // never reach the base. "UpdatePumpApplicationNodes" triggers a recomputation and is
            // then still passed to the base, like every other request.
            GetInfoRqst getInfoRqst = request as GetInfoRqst;

            if (getInfoRqst != null && getInfoRqst.InfoId == "MultiLinkEnabled")
            {
                return GetMultiLinkEnabledValue();
            }

            SetInfoRqst setInfoRqst = request as SetInfoRqst;
            if (setInfoRqst != null && setInfoRqst.InfoId == "SetLevelControlStatus")
            {
                return SetInfoIdValue(setInfoRqst.InfoId, setInfoRqst.Value);
            }

            SetInfoRqst setInfo = request as SetInfoRqst;
            if (setInfo != null && setInfo.InfoId == "UpdatePumpApplicationNodes")
            {
                // Null arguments are fine because the handler reads APPT itself.
                UpdatePumpApplicationNodes(null, null);
            }

            return base.TreatCurrentRequest(request);

        }

        /// <summary>
        /// This method is used to detect the Attribute value change in Protocolator , which has been made by the user in the IHM
        /// </summary>
        /// <param name="sender"> Sender of the event</param>
        /// <param name="attribute"> the changed attribute</param>
        private void OnMLFA1AttributeChanged(object sender, IAttribute attribute)
        {
            // Reads the stored field rather than the event's attribute and pushes the result as a
            // SketchviewControlInfo with Id "MultiLinkEnabled".
            bool isMultilinkEnabled = (mlfa1Attribute != null && "1".Equals(mlfa1Attribute.AsString()));
            SendInfoToHmi("SetControlValue", new SketchviewControlInfo() { Id = "MultiLinkEnabled", Value = isMultilinkEnabled });
        }

        /// <summary>
        /// Gets the multi link enabled value.
        /// </summary>
        /// <returns></returns>
        private UiResponseMessage GetMultiLinkEnabledValue()
        {
            // Defaults to false, which is also the answer when the attribute was never found.
            GetInfoRsp rspMsg = new GetInfoRsp(panelId) { Value = false };
            if (mlfa1Attribute != null && "1".Equals(mlfa1Attribute.AsString()))
            {
                rspMsg.Value = true;
            }

            return rspMsg;
        }

        /// <summary>
        /// Realease the presenter
        /// </summary>
        /// <returns>true if succeeded, false else</returns>
        public override bool ReleasePresenter()
        {
            if (null != apptAttrValue)
            {
                apptAttrValue.ValueChanged -= UpdatePumpApplicationNodes;
            }
            if (mlfa1Attribute != null)
            {
                mlfa1Attribute.ValueChanged -= OnMLFA1AttributeChanged;
            }
            return base.ReleasePresenter();

        }

        /// <summary>
        /// For the handled actions, Success stays false and Result is set to true. For any other
        /// action the base response is cast with "as", so a base response of another type is
        /// returned as null.
        /// </summary>
        public override UiResponseMessage PerformAction(string actionId, object arguments)
        {
            PerformActionRspExt rspMsg = new PerformActionRspExt(panelId) { Success = false };
            switch (actionId)
            {
                case "ActivateDisplayTab":
                    {
                        // Asks the device view to bring the "MonitoringTabPage" of "DEV#Drive" to
                        // the front.
                        kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", new object[] { "DEV#Drive", "MonitoringTabPage" });
                        rspMsg.Result = true;
                        break;
                    }
                case "ActivateParameterTab":
                    {
                        kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", new object[] { "DEV#Drive", "FunctionsTabPage" });
                        rspMsg.Result = true;
                        break;
                    }
                case "ActivateLevelControlNode":
                    {
                        // Moves the selection from the energy node to the level control node, then
                        // asks the monitoring panel to select the tree node mapped to
                        // LevelControlDisplayBasePanel.
                        SetTheDefaultNodeSelectedTab(MonitoringEnergyNodePath, MonitoringLevelNodePath);
                        GetAndLoadTreeNode(LevelControlDisplayPanelID);
                        rspMsg.Result = true;
                        break;
                    }
                case "ActivatePumpFunctionNode":
                    {
                        SetTheDefaultNodeSelectedTab(SimplyStartNodePath, PumpFunctionsNodePath);
                        rspMsg.Result = true;
                        break;
                    }
                case "ActivatePumpApplicationNode":
                    {
                        SetTheDefaultNodeSelectedTab(LevelControlNodePath, PumpApplicationNodePath);
                        rspMsg.Result = true;
                        break;
                    }
                default:
                    rspMsg = base.PerformAction(actionId, arguments) as PerformActionRspExt;
                    break;
            }

            return rspMsg;
        }
        /// <summary>
        /// Sets "Selected" false on the first node and true on the second, silently skipping any
        /// node or attribute that is missing.
        /// </summary>
        private void SetTheDefaultNodeSelectedTab(string nodePath1, string nodePath2)
        {
            IGroup node = extraDataPm.GetElement(nodePath1) as IGroup;
            if (node != null)
            {
                IExtendedAttribute attribute = node.GetAttribute("Selected") as IExtendedAttribute;
                if (attribute != null)
                {
                    attribute.ChangeFrom(this, false, true);
                }
            }
            IGroup node1 = extraDataPm.GetElement(nodePath2) as IGroup;
            if (node1 != null)
            {
                IExtendedAttribute attribute1 = node1.GetAttribute("Selected") as IExtendedAttribute;
                // When the second node is already selected, its value is reset directly to false
                // first, so the ChangeFrom call below always goes from false to true. The cast
                // throws if the attribute is not a BooleanAttribute.
                if (attribute1 != null && attribute1.AsBoolean() == true)
                {
                    ((BooleanAttribute)attribute1).Value = false;
                }
                if (attribute1 != null)
                {
                    attribute1.ChangeFrom(this, true, true);
                }
            }

        }
        /// <summary>
        /// Unboxes value into isBuildLayout, so a value that is not a boxed bool throws. Success is
        /// not set on the response.
        /// </summary>
        private UiResponseMessage SetInfoIdValue(string infoId, object value)
        {
            SetInfoRsp setRspMsg = new SetInfoRsp(panelId);
            setRspMsg.InfoId = infoId;
            isBuildLayout = (bool)value;
            return setRspMsg;
        }
        /// <summary>
        /// Re-reads APPT, which replaces apptAttrValue, and only acts when isBuildLayout is true.
        /// For "BOOST", the booster node is selected and the level and pump application nodes are
        /// deselected. For "LEVEL", nothing changes. For any other value, or a missing APPT, pump
        /// application is selected and the other two are deselected. All three groups must exist
        /// for anything to change.
        /// </summary>
        private void UpdatePumpApplicationNodes(object sender, IAttribute attributevalChged)
        {
            bool nodeSelectpump = false;
            bool nodeSelectBoostPump = false;
            if (ramConfiguration != null)
            {
                IParameter cParam = ramConfiguration.GetParameter("APPT");
                if (cParam != null)
                {
                    apptAttrValue = (IAttribute)cParam.GetAttribute("Value");
                    if (apptAttrValue != null)
                    {
                        if (apptAttrValue.AsString() == "LEVEL")
                        {
                            nodeSelectpump = true;
                        }
                        else if (apptAttrValue.AsString() == "BOOST")
                        {
                            nodeSelectBoostPump = true;
                        }
                    }
                }
                if (extraDataPm != null)
                {
                    IGroup boosterNode = extraDataPm.GetElement(SettingBoosterNodePath) as IGroup;
                    if (boosterNode != null)
                    {
                        IGroup settingPump = extraDataPm.GetElement(SettingPumpApplicationPath) as IGroup;
                        IExtendedAttribute settingBoosterNodeVisible = boosterNode.GetAttribute("Selected") as IExtendedAttribute;
                        IGroup levelVisible = extraDataPm.GetElement(SettingLevelNodePath) as IGroup;
                        if (levelVisible != null)
                        {
                            IExtendedAttribute settingLevelNodeVisible = levelVisible.GetAttribute("Selected") as IExtendedAttribute;
                            if (null != settingPump)
                            {
                                IExtendedAttribute settingPumpNodeVisible = settingPump.GetAttribute("Selected") as IExtendedAttribute;
                                // Example: with APPT "BOOST", nodeSelectBoostPump is true, so only
                                // this branch runs.
                                if (isBuildLayout && nodeSelectBoostPump)
                                {
                                    settingLevelNodeVisible.ChangeFrom(this, false, true);
                                    settingPumpNodeVisible.ChangeFrom(this, false, true);
                                    settingBoosterNodeVisible.ChangeFrom(this, true, true);
                                }
                                if (isBuildLayout && (!nodeSelectBoostPump) && (!nodeSelectpump))
                                {
                                    settingPumpNodeVisible.ChangeFrom(this, true, false);
                                    settingBoosterNodeVisible.ChangeFrom(this, false, true);
                                    settingLevelNodeVisible.ChangeFrom(this, false, true);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the first link parameter whose panelId equals PanelID and reads its tree node id.
        /// If an id was found and a GUI manager exists, it returns true and asks the monitoring
        /// panel presenter to select that node. It still returns true when the monitoring panel
        /// data is missing.
        /// </summary>
        private bool GetAndLoadTreeNode(string PanelID)
        {
            bool retValue = false;
            string nodeId = string.Empty;
            if (functionsLnkConfiguration != null)
            {
                foreach (var parameter in functionsLnkConfiguration.GetParameters())
                {
                    // The attribute value is compared with the panel id through object Equals.
                    if (parameter.GetAttribute("panelId") != null && parameter.GetAttributeValue("panelId").Equals(PanelID))
                    {
                        nodeId = ((IAttribute)parameter.GetAttribute("treeViewStructureNodeId")).AsString();
                        break;
                    }
                }
            }
            if (!nodeId.Equals(string.Empty) && guiManager != null)
            {
                retValue = true;
                var monitoringPanelData = guiManager.GetPanelData(MonitoringPanelID);
                // The null-conditional means nothing is selected when the panel's presenter is not
                // a MonitoringPanelBusinessPresenter.
                if (monitoringPanelData != null)
                {
                    (((monitoringPanelData.Presenter as GUIDeviceLibrary.Monitoring.MonitoringPanelBusinessPresenter) as BusinessPresenter))?.SetPropertyValue(MonitoringPanelID, "SELECT_NODE", new object[] { nodeId });
                }

            }

            return retValue;
        }
    }
}
