namespace ZalreRel
{
    using System;
    using ArchitectureLayer.Services;
    using CommonDtmPresenter.Common;
    using CommonDtmShared.Common;
    using DD.SysDev.Architecture;
    using GUIDeviceLibrary.Monitoring;
    using GUILibraryInterfaces.UIPresenter;
    using GUIManager.Architecture;
    using GUIManager.Common;
    using KernelInterfaces.Techno;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Groups;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// This class implements the BusinessPresenter for the BoosterControl
    /// </summary>
    public class BoosterControlBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        /// <summary>
        /// Represents the function link configuration.
        /// </summary>
        private IConfiguration functionsLnkConfiguration;

        /// <summary>
        /// Monitoring Panel
        /// </summary>
        private const string MonitoringPanelID = "HMIDeviceLibrary.Monitoring.MonitoringPanel";

        /// <summary>
        /// Booster control display panel
        /// </summary>
        private const string BoosterControlDisplayPanelID = "BoosterControlDisplayPanelBase";

        /// <summary>
        /// Monitoring link PM path
        /// </summary>
        private const string MonitoringLnkConfigurationPath = "MDL#ExtraDataPM|CFG#Monitoring|CFG#Monitoring.Links";

        /// <summary>Represents the GUI Manager</summary>
        private GUIManagerBrick guiManager;

        /// <summary>
        /// Represents extra data PM Brick
        /// </summary>
        private ParametersManager.Architecture.ParametersManagerBrick extraDataPm;

        /// <summary>
        /// represents the path for monitoring energy node
        /// </summary>
        private const string MonitoringEnergyNodePath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.EnergyParametersNode";

        /// <summary>
        /// represents the path for monitoring booster control node
        /// </summary>
        private const string MonitoringLevelNodePath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.BoosterControlNode";

        /// <summary>
        /// represents the path for booster control node
        /// </summary>
        private const string SettingBoosterNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.BoosterControlNode";

        /// <summary>
        /// represents the path for level control node
        /// </summary>
        private const string SettingLevelNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.LevelControlNode";

        /// <summary>
        /// represents the path for Pump Application node
        /// </summary>
        private const string SettingPumpApplicationPath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.PumpApplicationsNode";

        /// <summary>
        /// indicates the level control status set by the HMI
        /// </summary>
        private bool isBuildLayout;

        /// <summary>
        /// indicates current pump application setting
        /// </summary>
        private IAttribute apptAttrValue;

        /// <summary>
        ///  ram config
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// Represents the device parameters manager brick.
        /// </summary>
        private ParametersManager.Architecture.ParametersManagerBrick devicePmBrick;

        /// <summary>
        /// represents the path for simply start node
        /// </summary>
        private const string SimplyStartNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.SimplyStartNode";

        /// <summary>
        /// represents the path for pump function node
        /// </summary>
        private const string PumpFunctionsNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.InputOuputNode";

        /// <summary>
        /// represents the path for Booster Control node
        /// </summary>
        private const string BoosterControlNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.BoosterControlNode";

        /// <summary>
        /// represents the path for pump application node
        /// </summary>
        private const string PumpApplicationNodePath = "MDL#ExtraDataPM|GRP#Functions.TVFunctions.PumpApplicationsNode";

        /// <summary>
        /// System module identifier.
        /// </summary>
        private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        /// <summary>
        /// The ML FA1 attribute of the tied device.
        /// </summary>
        private IAttribute mlfa1Attribute;

        /// <summary>
        /// The mpst attribute
        /// </summary>
        private IAttribute mpstAttribute;

        /// <summary>Initializes this presenter.</summary>
        /// <param name="id">The identifier of the panel associated to this presenter.</param>
        /// <returns>True if the initialization succeed.</returns>
        public override bool InitializePresenter(string id)
        {
            // The system device brick is optional; when it is absent the multi-link attribute
            // stays null and multi-link is always reported as disabled.
            ParametersManager.Architecture.ParametersManagerBrick systemDeviceParameterManagerBrick = this.kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(this.kernel.DomainId + SystemModuleElementId);
            this.extraDataPm = this.kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ExtraData.ParameterModel");
            this.devicePmBrick = this.kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ParameterModel");

            // If this configuration is missing, tree-node lookups for the level control display
            // find nothing and GetAndLoadTreeNode returns false.
            this.functionsLnkConfiguration = this.extraDataPm.GetElement(MonitoringLnkConfigurationPath) as IConfiguration;
            // Takes the first registered GUI manager; this indexing throws if none is registered,
            // so initialization assumes at least one exists.
            this.guiManager = this.kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];

            if (systemDeviceParameterManagerBrick != null)
            {
                this.mlfa1Attribute = systemDeviceParameterManagerBrick.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_MLFA1") as IAttribute;
                if (this.mlfa1Attribute != null)
                {
                    // Subscribed here and removed in ReleasePresenter; every handler attached in
                    // this method must have a matching removal there, or the attribute keeps this
                    // presenter alive after release.
                    this.mlfa1Attribute.ValueChanged += this.OnMLFA1AttributeChanged;
                }
            }

            if (this.devicePmBrick != null)
            {
                // GetModel is dereferenced directly, so a brick without a "DeviceParameters" model
                // throws during initialization.
                this.ramConfiguration = this.devicePmBrick.GetModel("DeviceParameters").GetConfiguration("RAM");

                if (this.ramConfiguration != null)
                {
                    var apptParam = this.ramConfiguration.GetParameter("APPT");
                    if (apptParam != null)
                    {
                        this.apptAttrValue = apptParam.GetAttribute("Value");
                        if (this.apptAttrValue != null)
                        {
                            // Changes to the pump application setting re-run the tree node
                            // selection so the displayed node follows the active application.
                            this.apptAttrValue.ValueChanged += this.UpdatePumpApplicationNodes;
                        }
                    }

                    var mpstParam = this.ramConfiguration.GetParameter("MPST");
                    if (mpstParam != null)
                    {
                        this.mpstAttribute = mpstParam.GetAttribute("Value");
                        if (this.mpstAttribute != null)
                        {
                            this.mpstAttribute.ValueChanged += this.UpdateMpstValue;
                        }
                    }
                }
            }

            // The base initialization runs after the attributes are resolved and subscribed, so
            // the fields are in place before the base class sets up the panel.
            bool success = base.InitializePresenter(id);
            return success;
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Return a response.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Each request type is matched by InfoId; anything not handled here falls through to
            // the base presenter.
            if (request is GetInfoRqst getInfoRqst && getInfoRqst.InfoId == "MultiLinkEnabled")
            {
                return this.GetMultiLinkEnabledValue();
            }

            if (request is GetInfoRqst getMPSTInfoRqst && getMPSTInfoRqst.InfoId == "GetMpstValue")
            {
                return this.GetMpstValue();
            }

            if (request is SetInfoRqst setRequest && setRequest.InfoId == "SetLevelControlStatus")
            {
                // Stores the HMI's layout flag, which gates whether UpdatePumpApplicationNodes
                // changes any node selection.
                return this.SetInfoIdValue(setRequest.InfoId, setRequest.Value);
            }

            if (request is SetInfoRqst setModeRequest && setModeRequest.InfoId == "UpdatePumpApplicationNodes")
            {
                // No response is returned for this request; after the node update it still falls
                // through to the base handler.
                this.UpdatePumpApplicationNodes(null, null);
            }

            return base.TreatCurrentRequest(request);
        }

        /// <summary>
        /// Invoked when the ML FA1 attribute value of the device has changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The ML FA1 attribute</param>
        private void OnMLFA1AttributeChanged(object sender, IAttribute attribute)
        {
            // Multi link is enabled if the value of ML FA1 is "1", disabled otherwise.
            bool multiLinkEnabled = this.mlfa1Attribute != null && "1".Equals(this.mlfa1Attribute.AsString());
            // Pushes the new state to the HMI unprompted, matching the value
            // GetMultiLinkEnabledValue returns on request.
            this.SendInfoToHmi(
                "SetControlValue",
                new SketchviewControlInfo() { Id = "MultiLinkEnabled", Value = multiLinkEnabled });
        }

        /// <summary>
        ///Gets the Multilink enabled value.
        /// </summary>
        /// <returns>the ml fa1 Multilink enabled value</returns>
        private UiResponseMessage GetMultiLinkEnabledValue()
        {
            var response = new GetInfoRsp(this.panelId) { Value = false };
            if (this.mlfa1Attribute != null && "1".Equals(this.mlfa1Attribute.AsString()))
            {
                response.Value = true;
            }

            return response;
        }

        /// <summary>
        /// Gets the MPST value.
        /// </summary>
        /// <returns>response message with the MPST value</returns>
        private UiResponseMessage GetMpstValue()
        {
            // Value defaults to the boolean false, but once the attribute exists it is replaced by
            // a string, so the HMI may receive either type.
            var response = new GetInfoRsp(this.panelId) { Value = false };
            if (this.mpstAttribute != null)
            {
                response.Value = this.mpstAttribute.AsString();
            }

            return response;
        }

        /// <summary>
        /// Method to send infoid value for a perticular resquest
        /// </summary>
        /// <param name="infoId">infoid value which is requeted from server </param>
        /// <param name="value">value which is to be set.</param>
        /// <returns>response message with infoid value </returns>
        private UiResponseMessage SetInfoIdValue(string infoId, object value)
        {
            SetInfoRsp response = new SetInfoRsp(this.panelId);
            response.InfoId = infoId;
            // Throws if the request value is not a boolean.
            this.isBuildLayout = (bool)value;
            return response;
        }

        /// <summary>Releases this presenter.</summary>
        /// <returns>True if the release succeed.</returns>
        public override bool ReleasePresenter()
        {
            // Unsubscribes every handler attached in InitializePresenter before the base release.
            if (this.apptAttrValue != null)
            {
                this.apptAttrValue.ValueChanged -= this.UpdatePumpApplicationNodes;
            }

            if (this.mlfa1Attribute != null)
            {
                this.mlfa1Attribute.ValueChanged -= this.OnMLFA1AttributeChanged;
            }

            if (this.mpstAttribute != null)
            {
                this.mpstAttribute.ValueChanged -= this.UpdateMpstValue;
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Performs a specific action requested by the HMI and sends a response message with the result communicated from the
        /// service.
        /// </summary>
        /// <param name="actionId">Action identifier</param>
        /// <param name="arguments">Action arguments</param>
        /// <returns>The response message.</returns>
        public override UiResponseMessage PerformAction(string actionId, object arguments)
        {
            var response = new PerformActionRspExt(this.panelId) { Success = false };
            switch (actionId)
            {
                case "ActivateDisplayTab":
                    // Both tab actions target the same drive device view and only differ by tab
                    // page name.
                    this.kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", new object[] { "DEV#Drive", "MonitoringTabPage" });
                    response.Result = true;
                    break;
                case "ActivateParameterTab":
                    this.kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", new object[] { "DEV#Drive", "FunctionsTabPage" });
                    response.Result = true;
                    break;
                case "ActivateLevelControlNode":
                    // The monitoring node must be selected first so the monitoring panel is on the
                    // right branch before the tree node is loaded for the display panel.
                    this.SetTheDefaultNodeSelectedInMonitoringTab();
                    // The return value is ignored; the action reports success even when no node is
                    // found.
                    this.GetAndLoadTreeNode(BoosterControlDisplayPanelID);
                    response.Result = true;
                    break;
                case "ActivatePumpFunctionNode":
                    this.SetTheDefaultNodeSelectedTab(SimplyStartNodePath, PumpFunctionsNodePath);
                    response.Result = true;
                    break;
                case "ActivatePumpApplicationNode":
                    this.SetTheDefaultNodeSelectedTab(BoosterControlNodePath, PumpApplicationNodePath);
                    response.Result = true;
                    break;
                default:
                    // The base response may not be a PerformActionRspExt, in which case this
                    // returns null.
                    response = base.PerformAction(actionId, arguments) as PerformActionRspExt;
                    break;
            }

            return response;
        }

        /// <summary>
        /// Method to set the default node.
        /// </summary>
        /// <param name="nodePath1">Node path 1.</param>
        /// <param name="nodePath2">Node path 2.</param>
        private void SetTheDefaultNodeSelectedTab(string nodePath1, string nodePath2)
        {
            // The first node is deselected before the second is selected, so only one of the two
            // ends up selected.
            IGroup monitoringEnergyParameterNode = this.extraDataPm.GetElement(nodePath1) as IGroup;
            if (monitoringEnergyParameterNode != null)
            {
                var attribute = monitoringEnergyParameterNode.GetAttribute("Selected");
                attribute?.ChangeFrom(this, false, true);
            }

            IGroup monitoringLevelNode = this.extraDataPm.GetElement(nodePath2) as IGroup;
            if (monitoringLevelNode != null)
            {
                var bcnSelAttr = monitoringLevelNode.GetAttribute("Selected");
                // The value is reset directly to false first so the following ChangeFrom to true
                // is an actual change and raises its notification even when the node was already
                // selected.
                if (bcnSelAttr != null && bcnSelAttr.AsBoolean())
                {
                    ((BooleanAttribute)bcnSelAttr).Value = false;
                }

                bcnSelAttr?.ChangeFrom(this, true, true);
            }
        }

        /// <summary>
        /// Method to update the Mpst value.
        /// </summary>
        /// <param name="sender">sender value</param>
        /// <param name="mpstValueAttr">Mpst value attribute</param>
        private void UpdateMpstValue(object sender, IAttribute mpstValueAttr)
        {
            if (mpstValueAttr != null)
            {
                this.SendInfoToHmi(
                    "SetControlValue",
                    new SketchviewControlInfo() { Id = "MpstValueChanged", Value = mpstValueAttr.AsString() });
            }
        }

        /// <summary>
        /// Method to update the pump application nodes with specific menu items
        /// </summary>
        /// <param name="sender">sender value</param>
        /// <param name="attributevalChged">ATTRIBUTE vaue</param>
        private void UpdatePumpApplicationNodes(object sender, IAttribute attributevalChged)
        {
            bool isLevelAppEnabled = false;
            bool isBoosterAppEnabled = false;
            if (this.ramConfiguration != null)
            {
                var apptParam = this.ramConfiguration.GetParameter("APPT");
                if (apptParam != null)
                {
                    // The attribute is re-read from the configuration on each call rather than
                    // relying on the field set at initialization.
                    this.apptAttrValue = apptParam.GetAttribute("Value");
                    if (this.apptAttrValue != null)
                    {
                        if (this.apptAttrValue.AsString() == "LEVEL")
                        {
                            isLevelAppEnabled = true;
                        }
                        else if (this.apptAttrValue.AsString() == "BOOST")
                        {
                            isBoosterAppEnabled = true;
                        }
                    }
                }

                if (this.extraDataPm != null)
                {
                    IGroup boosterControlNode = this.extraDataPm.GetElement(SettingBoosterNodePath) as IGroup;

                    if (boosterControlNode != null)
                    {
                        var monIotHeader = this.extraDataPm.GetElement(SettingPumpApplicationPath) as IGroup;
                        var boosterSelectedAtr = boosterControlNode.GetAttribute("Selected");
                        var levelControlNode = this.extraDataPm.GetElement(SettingLevelNodePath) as IGroup;
                        if (levelControlNode != null)
                        {
                            var levelControlSelectedAttribute = levelControlNode.GetAttribute("Selected");
                            if (monIotHeader != null)
                            {
                                var pumpApplicationNodesSelectedAttribute = monIotHeader.GetAttribute("Selected");

                                // Node selection is only changed once the HMI has set the layout
                                // flag; a BOOST application leaves the current selection
                                // untouched.
                                if (this.isBuildLayout && isLevelAppEnabled)
                                {
                                    boosterSelectedAtr.ChangeFrom(this, false, true);
                                    pumpApplicationNodesSelectedAttribute.ChangeFrom(this, false, true);
                                    levelControlSelectedAttribute.ChangeFrom(this, true, true);
                                }

                                // When neither LEVEL nor BOOST is set, the pump applications
                                // header is selected and both application nodes are cleared.
                                if (this.isBuildLayout && !isBoosterAppEnabled && !isLevelAppEnabled)
                                {
                                    // The third argument differs from the other calls here; the
                                    // header is selected with that flag false while the node
                                    // clears use true.
                                    pumpApplicationNodesSelectedAttribute.ChangeFrom(this, true, false);
                                    boosterSelectedAtr.ChangeFrom(this, false, true);
                                    levelControlSelectedAttribute.ChangeFrom(this, false, true);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to set the default node in Monitoring Tab
        /// </summary>
        private void SetTheDefaultNodeSelectedInMonitoringTab()
        {
            IGroup monitoringEnergyParameterNode = this.extraDataPm.GetElement(MonitoringEnergyNodePath) as IGroup;
            if (monitoringEnergyParameterNode != null)
            {
                var attribute = monitoringEnergyParameterNode.GetAttribute("Selected");
                attribute?.ChangeFrom(this, false, true);
            }

            IGroup monitoringLevelNode = this.extraDataPm.GetElement(MonitoringLevelNodePath) as IGroup;
            if (monitoringLevelNode != null)
            {
                var attribute = monitoringLevelNode.GetAttribute("Selected");
                attribute?.ChangeFrom(this, true, true);
            }
        }

        /// <summary>
        /// Gets the tree node.
        /// </summary>
        /// <param name="panelId">panelId value</param>
        /// <returns>bool Value</returns>
        private bool GetAndLoadTreeNode(string panelId)
        {
            bool success = false;
            string monId = string.Empty;
            if (this.functionsLnkConfiguration != null)
            {
                foreach (var parameter in this.functionsLnkConfiguration.GetParameters())
                {
                    // The first link whose panelId matches wins; later matches are ignored.
                    if (parameter.GetAttribute("panelId") != null && parameter.GetAttributeValue("panelId").Equals(panelId))
                    {
                        monId = ((ParametersManager.Valorizations.Attributes.IAttribute)parameter.GetAttribute("treeViewStructureNodeId")).AsString();
                        break;
                    }
                }
            }

            // An empty monId means no link matched, so the monitoring panel is left unchanged.
            if (!monId.Equals(string.Empty) && this.guiManager != null)
            {
                // Success is set once a node id is found, even if the monitoring panel or its
                // presenter cannot be reached.
                success = true;
                PanelData panelData = this.guiManager.GetPanelData(MonitoringPanelID);
                if (panelData != null)
                {
                    MonitoringPanelBusinessPresenter presentor = panelData.Presenter as MonitoringPanelBusinessPresenter;
                    if (presentor != null)
                    {
                        presentor.SetPropertyValue(MonitoringPanelID, "SELECT_NODE", new object[] { monId });
                    }
                }
            }
            return success;
        }
    }
}
