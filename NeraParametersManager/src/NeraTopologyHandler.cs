/*
 * Runs the drive-specific follow-up work after a topology is applied. It compares the
 * interpreter's current NCV, VCAL, O1CT and O2CT values with the brick's Drive_ identification
 * values, rewrites the RAM configuration's identification attributes, and refreshes the brick
 * parameters, switching consistency off and on around mode or option-board changes. It then sets
 * environment state attributes, adjusts the pump-application tree nodes and the monitoring panel
 * selection from APPT, and reshapes device-model groups from OCCT and BAFC. It also removes P24D
 * when OCCT is 0 and copies the SNMP system name. Shared state lives on the
 * NeraParametersManagerBrick (ramConfiguration, obSlotChanged, bConsistencyEnabled,
 * openingTheSavedProject, modifyTopologyInProgress) and in fields the constructor resolves once.
 */
using CommonDtmComponent.DtmOperations;
using CommonDtmInterfaces;
using CommonParameterTemplates;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.Monitoring;
using GUIManager.Architecture;
using GUIManager.Common;
using KernelInterfaces;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using NeraInterpreter;
using GUILibraryInterfaces.UIPresenter;
using ArchitectureLayer.Architecture;

namespace NeraParametersManager
{
    /// <summary>
    /// Topology handler for the Nera drive. It extends DtmTopologyHandler and overrides
    /// OnTopologyApplied to run the Nera-specific refresh sequence.
    /// </summary>
    public class NeraTopologyHandler : DtmTopologyHandler
    {
        /// <summary>
        /// Resolves all collaborators once, so the per-topology steps never look them up again. The
        /// parameters-manager brick must be a NeraParametersManagerBrick: the as-cast otherwise
        /// yields null and the GetModel call at the end throws.
        /// </summary>
        public NeraTopologyHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
            this._baseHandlerManager = baseHandlerManager;
            this._neraPmBrick = ((IBaseHandler) baseHandlerManager).GetParametersManagerBrick() as NeraParametersManagerBrick;
            this.systExtraPMPort = ((IBaseHandler)this._baseHandlerManager).GetExtraDataParameterManagerPort();
            // This is a direct cast, so a system device of another type throws
            // InvalidCastException here. The later null checks on _systemDevice matter only when
            // GetSystemDevice returns null.
            this._systemDevice = (SystemDeviceBrick) ((IBaseHandler)baseHandlerManager).GetSystemDevice();

            // The format string contains no placeholder, so string.Format returns
            // neradeviceBrickId unchanged and the kernel's DomainId does not change the lookup id.
            this.neraDeviceBrick = ((ArchitectureElement)this._systemDevice).Kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(string.Format(neradeviceBrickId, ((ArchitectureElement)this._systemDevice).Kernel.DomainId));            
            // Caches the DeviceParameters model, which UpdateCabinetParameterGroups,
            // UpdateGenericFunctionGroup, RemoveP24DFromGroup and UpdateSystemName all edit.
            deviceModel = this._neraPmBrick.GetModel("DeviceParameters");
        }

        /// <summary>
        /// Entry point called after a topology is applied. The steps run in a fixed order.
        /// Identification values are refreshed first, so that the later steps, which read OCCT,
        /// BAFC, APPT and O1CT, see the updated configuration. Any exception stops the remaining
        /// steps and is passed on to the caller.
        /// </summary>
        public override void OnTopologyApplied()
        {
            try
            {
                bool slotAUpdated = false;
                // Initialised to false, so if the topology is not initialized the slot-A reset in
                // HandleOptionBoardSlotAReset never runs.
                this.HandleTopologyInitialization(ref slotAUpdated);
                // Runs on every call. When the reference changed, it has already run once inside
                // HandleTopologyInitialization, so SIZE, OCCT, WCAL and EFW1 are written twice
                // with the same Drive_ values.
                UpdateAdditionalIdentificationParameter();
                // Runs after the identification refresh, so the service sees the rewritten RAM
                // configuration.
                ExecuteSetCurrentControlParametersService();
                HandleProcessParameterModifiedAttribute();
                SetTopologyCreatedAttribute();
                UpdateTreeviewNodesStatusForPumpApplications();
                // slotAUpdated was set by the first step from the O1CT comparison. The reset also
                // needs obSlotChanged, which UpdateIdentificationParameter raises.
                HandleOptionBoardSlotAReset(slotAUpdated);
                UpdateCabinetParameterGroups();
                UpdateGenericFunctionGroup();
                RemoveP24DFromGroup();
                _neraPmBrick.ShowAndHideAlmeRixParametersfromDependentGroup();
                UpdateSystemName();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region HelperMethodsOfOnTopologyApplied
        /// <summary>
        /// Does the identification and consistency work for an initialized topology. It reports
        /// through slotAUpdated whether the interpreter's O1CT differed from Drive_O1CT on entry.
        /// </summary>
        private void HandleTopologyInitialization(ref bool slotAUpdated) 
        { 
            // When there is no system device or its topology is not initialized, nothing is
            // refreshed. The else branch only turns bConsistencyEnabled back on.
            if(_systemDevice != null && this._systemDevice.IsTopologyInitialized)
            {
                // Raised for the whole refresh and lowered at the end of this block. A throw in
                // between leaves the flag set to true.
                this._neraPmBrick.modifyTopologyInProgress = true;                                
            
               // All three comparisons run before any attribute is rewritten, so the decisions
               // below rest on the values as they stood on entry.
               bool referenceUpdated = IsReferenceUpdated();
               bool optionBoardUpdated = IsOptionBoardUpdated();
               slotAUpdated = IsOptionBoardSlotAUpdated();

               // If NCV or VCAL differ, the reference identification is written first: O1CT and
               // O2CT come from the interpreter, the rest from the Drive_ values. The additional
               // parameters are refreshed right after.
               if (referenceUpdated)
                {
                    PreReferenceConfigurationIdentification(this._neraPmBrick.ramConfiguration);
                    UpdateAdditionalIdentificationParameter();
                }

                // Consistency is switched off here before the identification values are rewritten
                // and the brick parameters refreshed, and switched back on after them. The
                // on-switch does not test bConsistencyEnabled, so a mode change or option-board
                // change always ends with consistency enabled, whatever its state was before this
                // handler ran.
                if (_systemDevice.ModeChangingBetweenStandardAndExpert || (_neraPmBrick.bConsistencyEnabled && optionBoardUpdated))
                {
                    _neraPmBrick.DisableConsistency();
                }

                if (_neraPmBrick.ramConfiguration != null)
                {
                    // Overwrites all eight identification attributes, including O1CT and O2CT,
                    // with the Drive_ values. It also raises obSlotChanged when a slot value
                    // differs.
                    PretreatConfigurationIdentification(this._neraPmBrick.ramConfiguration);
                }	
		
                // When a mode change or option-board change is under way, this refresh runs while
                // consistency is disabled.
                this._neraPmBrick.UpdateBrickParameters(true);
                if (_systemDevice.ModeChangingBetweenStandardAndExpert || optionBoardUpdated)
                {
                    _neraPmBrick.EnableConsistency();
                }                
                this._neraPmBrick.modifyTopologyInProgress = false;
            }
            else
            {
                    // Sets the flag directly without calling EnableConsistency.
                    _neraPmBrick.bConsistencyEnabled = true;
            }
    }

        /// <summary>
        /// The null-conditional chain yields null when any link is missing, and == true turns that
        /// into false, so the service runs only when a kernel, a services manager and a registered
        /// synchronous service all exist.
        /// </summary>
        private void ExecuteSetCurrentControlParametersService()
        {
            if (_baseHandlerManager?.KernelInstance?.ServicesManager?.SynchronousServiceRegistered("SetCurrentControlParameters") == true)
            {
                _baseHandlerManager.KernelInstance.ServicesManager.ExecuteInternalService("SetCurrentControlParameters"); 
            }
        }

        /// <summary>
        /// Marks process parameters as modified, except on the first topology application after a
        /// saved project is opened. That call only clears openingTheSavedProject, so the next
        /// application does set the attribute.
        /// </summary>
        private void HandleProcessParameterModifiedAttribute()
        {
            if (!_neraPmBrick.openingTheSavedProject)
            {
                if (this.systExtraPMPort != null)
                {
                    // The attribute is kept in a field, and each call looks it up again,
                    // overwriting the field.
                    this.processParameterModifiedAttribute = ((IParametersManagerPort)this.systExtraPMPort).GetAttribute(ProcessParameterModifiedAttributePath);
                    if (this.processParameterModifiedAttribute != null)
                    {
                        this.processParameterModifiedAttribute.ChangeFrom(this, "true", true);
                    }
                }
            }
            else
            {
                _neraPmBrick.openingTheSavedProject = false;
            }
        }

        /// <summary>
        /// Sets the TopologyCreated state attribute to true when the extra-data port exists and the
        /// attribute is found.
        /// </summary>
        private void SetTopologyCreatedAttribute()
        {
            IAttribute topologyCreatedAttrib = this.systExtraPMPort?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#TopologyCreated");
            if(topologyCreatedAttrib != null)
            {                
                topologyCreatedAttrib.ChangeFrom(this, true);
            }
        }

        /// <summary>
        /// The reset runs only when two conditions hold: the interpreter's O1CT differed from
        /// Drive_O1CT before the refresh, and obSlotChanged was raised. The flag is set in
        /// UpdateIdentificationParameter and is not cleared in this class.
        /// </summary>
        private void HandleOptionBoardSlotAReset(bool slotAUpdated)
        {
            if (_neraPmBrick.obSlotChanged && slotAUpdated)
            {
                this.ResetParametersManually();
            }
        }

        /// <summary>
        /// Returns true if either NCV or VCAL differs. For example, NCV 5 against Drive_NCV 5 with
        /// VCAL 3 against Drive_VCAL 4 gives true.
        /// </summary>
        private bool IsReferenceUpdated()
        {
            bool referenceUpdated = false;
            if(_neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("NCV") != (long)_neraPmBrick.GetIdentificationParameter("Drive_NCV"))
            {
                referenceUpdated = true;
            }
            
            if(_neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("VCAL") != (long)_neraPmBrick.GetIdentificationParameter("Drive_VCAL"))
            {
                referenceUpdated=true;
            }
            return referenceUpdated;
        }        

        /// <summary>
        /// Returns true if either option-board slot type (O1CT or O2CT) differs between the
        /// interpreter and the Drive_ identification values.
        /// </summary>
        private bool IsOptionBoardUpdated()
        {
            bool optionBoardUpdated = false;
            if (_neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("O1CT") != (long)_neraPmBrick.GetIdentificationParameter("Drive_O1CT"))
            {
                optionBoardUpdated = true;
            }

            if (_neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("O2CT") != (long)_neraPmBrick.GetIdentificationParameter("Drive_O2CT"))
            {
                optionBoardUpdated = true;
            }

            return optionBoardUpdated;
        }

        /// <summary>
        /// Same test as IsOptionBoardUpdated, limited to O1CT. A change in O2CT alone therefore
        /// does not trigger the slot-A reset.
        /// </summary>
        private bool IsOptionBoardSlotAUpdated()
        {
            bool optionBoardUpdated = false;
            if (_neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("O1CT") != (long)_neraPmBrick.GetIdentificationParameter("Drive_O1CT"))
            {
                optionBoardUpdated = true;
            }
            
            return optionBoardUpdated;
        }

        /// <summary>
        /// Writes the reference identification parameters in a fixed list. Unlike
        /// PretreatConfigurationIdentification, it takes O1CT and O2CT from the interpreter and
        /// does not touch VGP.
        /// </summary>
        private void PreReferenceConfigurationIdentification(IConfiguration configuration)
        {
            UpdateRefIdentificationParameter(configuration, "NCV");
            UpdateRefIdentificationParameter(configuration, "VCAL");
            UpdateRefIdentificationParameter(configuration, "O1CT");
            UpdateRefIdentificationParameter(configuration, "O1CG");
            UpdateRefIdentificationParameter(configuration, "O2CT");
            UpdateRefIdentificationParameter(configuration, "O2CG");
            UpdateRefIdentificationParameter(configuration, "SFE1");
        }

        /// <summary>
        /// Updates a single Value attribute. The parameter must exist in the configuration, because
        /// GetAttribute is called on the lookup result directly.
        /// </summary>
        private void UpdateRefIdentificationParameter(IConfiguration configuration, string ParamId)
        {
            IAttribute attribute = configuration.GetParameter(ParamId).GetAttribute("Value");
            if (attribute != null)
            {
                   if(String.Compare(ParamId, "O1CT", StringComparison.Ordinal) ==0 || String.Compare(ParamId, "O2CT", StringComparison.Ordinal) ==0)
                   {
                       // The interpreter value is narrowed to ushort before being stored, so a
                       // value above 65535 wraps. For example, 65537 is stored as 1.
                       ushort currentParamValue =(ushort) _neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue(ParamId);
                       attribute.ChangeFrom(this,currentParamValue, true);                       
                   }
                   else
                   {
                        attribute.ChangeFrom(this, _neraPmBrick.GetIdentificationParameter("Drive_"+ParamId), true);
                   }
            }
			                            
            // After O1CT is written, the protocol manager's reduced frame size is switched on when
            // the attribute's string form is exactly "PNT" (ordinal, case-sensitive), and off for
            // any other value.
            if (String.Compare(ParamId, "O1CT", StringComparison.Ordinal) == 0)
            {
                if (attribute != null)
                {
                    if (this._systemDevice != null)
                    {
                        if (string.Equals(attribute.AsString(), "PNT", StringComparison.Ordinal))
                        {
                            this._systemDevice.ProtocolManager.SetCommunicationFrameSizeReduced(true);
                        }
                        else
                        {
                            this._systemDevice.ProtocolManager.SetCommunicationFrameSizeReduced(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SIZE is written unconditionally. OCCT, WCAL and EFW1 are written only when the RAM
        /// configuration defines them.
        /// </summary>
        private void UpdateAdditionalIdentificationParameter()
        {
            if (_neraPmBrick.ramConfiguration != null)
            {
                UpdateIdentificationParameter(_neraPmBrick.ramConfiguration, "SIZE");
                if (_neraPmBrick.ramConfiguration.GetParameter("OCCT") != null)
                {
                    UpdateIdentificationParameter(_neraPmBrick.ramConfiguration, "OCCT");
                }
                if (_neraPmBrick.ramConfiguration.GetParameter("WCAL") != null)
                {
                    UpdateIdentificationParameter(_neraPmBrick.ramConfiguration, "WCAL");
                }
                if (_neraPmBrick.ramConfiguration.GetParameter("EFW1") != null)
                {
                    UpdateIdentificationParameter(_neraPmBrick.ramConfiguration, "EFW1");
                }
            }
        }

        /// <summary>
        /// Overwrites all eight identification attributes with the brick's Drive_ values, including
        /// VGP, which the reference variant leaves alone.
        /// </summary>
        private void PretreatConfigurationIdentification(IConfiguration configuration)
        {
            this.UpdateIdentificationParameter(configuration, "NCV");
            this.UpdateIdentificationParameter(configuration, "VCAL");
            this.UpdateIdentificationParameter(configuration, "O1CT");
            this.UpdateIdentificationParameter(configuration, "O1CG");
            this.UpdateIdentificationParameter(configuration, "O2CT");
            this.UpdateIdentificationParameter(configuration, "O2CG");
            this.UpdateIdentificationParameter(configuration, "SFE1");
            this.UpdateIdentificationParameter(configuration, "VGP");
        }

        /// <summary>
        /// Copies Drive_&lt;ParamId&gt; into the configuration's Value attribute and tracks slot
        /// changes. For O1CT it also resets the communication frame size, as in
        /// UpdateRefIdentificationParameter.
        /// </summary>
        private void UpdateIdentificationParameter(IConfiguration configuration, string ParamId)
        {
            IAttribute attribute = configuration.GetParameter(ParamId).GetAttribute("Value");
            if (String.Compare(ParamId, "O1CT", StringComparison.Ordinal) == 0 || String.Compare(ParamId, "O2CT", StringComparison.Ordinal) == 0)
            {
                // The slot comparison reads the interpreter before the attribute is rewritten
                // below. It can only raise obSlotChanged, never lower it.
                if (_neraPmBrick.ActiveGP.ps3Interpreter.GetParameterCurrentValue(ParamId) != (long)_neraPmBrick.GetIdentificationParameter("Drive_" + ParamId) )
                {
                    _neraPmBrick.obSlotChanged = true;
                }
            }
            if (attribute != null)
            {
                attribute.ChangeFrom(this, _neraPmBrick.GetIdentificationParameter("Drive_" + ParamId), true);
            }

            if (String.Compare(ParamId, "O1CT", StringComparison.Ordinal) == 0)
            {
                if (attribute != null)
                {
                    if (this._systemDevice != null)
                    {
                        if (string.Equals(attribute.AsString(), "PNT", StringComparison.Ordinal))
                        {
                            this._systemDevice.ProtocolManager.SetCommunicationFrameSizeReduced(true);
                        }
                        else
                        {
                            this._systemDevice.ProtocolManager.SetCommunicationFrameSizeReduced(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the pump-application node state once now. It then hooks APPT's ValueChanged
        /// event so that later APPT edits rerun UpdatePumpApplicationNodes.
        /// </summary>
        private void UpdateTreeviewNodesStatusForPumpApplications()
        {
            // The direct call passes a null attribute. The handler ignores both arguments and
            // reads APPT from the RAM configuration itself.
            this.UpdatePumpApplicationNodes(this, null);
            if (_neraPmBrick.ramConfiguration != null)
            {
                IParameter parameter = _neraPmBrick.ramConfiguration.GetParameter("APPT");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        attribute.ValueChanged += UpdatePumpApplicationNodes;
                    }
                }
            }
        }

        /// <summary>
        /// Enables the level or booster tree nodes and selects the matching monitoring group and
        /// panel. With neither application, panelId stays EnergyManagementPanel and no group's
        /// Selected attribute changes.
        /// </summary>
        private void UpdatePumpApplicationNodes(object sender, IAttribute attributevalChged)
        {
            bool isLevel = false;
            bool isBooster = false;
            string panelId = "EnergyManagementPanel";
            string monitoringPanelId = "HMIDeviceLibrary.Monitoring.MonitoringPanel";
            // The extra-data brick may be null. UpdateSelectableAttributes and GetTreeNodeId
            // tolerate that, and the group selection below is guarded explicitly.
            ParametersManagerBrick parametersManagerBrick = this._baseHandlerManager?.KernelInstance?.ElementsProvider.GetElement("NERA#DEV#Drive#DeviceModule.CD.ExtraData.ParameterModel") as ParametersManagerBrick;
            // At most one of isLevel and isBooster comes back true, so only one of the two
            // selection blocks below runs.
            this.GetMacroConfigType(out isLevel, out isBooster);
            this.UpdateSelectableAttributes(parametersManagerBrick, isLevel, new List<string>
            {
                "MDL#ExtraDataPM|GRP#Functions.TVFunctions.PumpApplicationsNode|GRP#Functions.TVFunctions.LevelControlNode|ATB#Selectable",
                "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.PumpParametersNode|GRP#Monitoring.TVMonitoring.LevelControlNode|ATB#Selectable"
            });
            this.UpdateSelectableAttributes(parametersManagerBrick, isBooster, new List<string>
            {
                "MDL#ExtraDataPM|GRP#Functions.TVFunctions.PumpApplicationsNode|GRP#Functions.TVFunctions.BoosterControlNode|ATB#Selectable",
                "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.PumpParametersNode|GRP#Monitoring.TVMonitoring.BoosterControlNode|ATB#Selectable"
            });
            string levelControlGroupPath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.LevelControlNode";
            string boosterControlGroupPath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.BoosterControlNode";
            string energyGroupPath = "MDL#ExtraDataPM|GRP#Monitoring.TVMonitoring.EnergyParametersNode";
            if (isBooster && parametersManagerBrick != null)
            {
                panelId = "BoosterControlDisplayPanel";
                this.SetSelectedGroup(parametersManagerBrick, energyGroupPath, false);
                this.SetSelectedGroup(parametersManagerBrick, levelControlGroupPath, false);
                this.SetSelectedGroup(parametersManagerBrick, boosterControlGroupPath, true);
            }
            if (isLevel && parametersManagerBrick != null)
            {
                panelId = "LevelControlDisplayPanel";
                this.SetSelectedGroup(parametersManagerBrick, energyGroupPath, false);
                this.SetSelectedGroup(parametersManagerBrick, boosterControlGroupPath, false);
                this.SetSelectedGroup(parametersManagerBrick, levelControlGroupPath, true);
            }
            // GetTreeNodeId returns an empty string when no link matches or the brick is missing,
            // and then no node is selected.
            string treeNodeId = this.GetTreeNodeId(parametersManagerBrick, panelId);
            if (!string.IsNullOrEmpty(treeNodeId))
            {
                // Takes the first GUIManagerBrick the kernel provides.
                GUIManagerBrick guimanagerBrick = this._baseHandlerManager?.KernelInstance?.ElementsProvider.GetElements<GUIManagerBrick>()[0];
                if (guimanagerBrick != null)
                {
                    PanelData panelData = guimanagerBrick.GetPanelData(monitoringPanelId);
                    if (panelData != null)
                    {
                        MonitoringPanelBusinessPresenter monitoringPanelBusinessPresenter = panelData.Presenter as MonitoringPanelBusinessPresenter;
                        if (monitoringPanelBusinessPresenter != null)
                        {
                            ((BusinessPresenter)monitoringPanelBusinessPresenter).SetPropertyValue(monitoringPanelId, "SELECT_NODE", new object[]
                            {
                                treeNodeId
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads APPT's string value with an ordinal, case-sensitive compare. "LEVEL" sets isLevel,
        /// "BOOST" sets isBooster, and anything else, or a missing configuration, parameter or
        /// attribute, leaves both false.
        /// </summary>
        private void GetMacroConfigType(out bool isLevel, out bool isBooster)
        {
            isLevel = false;
            isBooster = false;
            if (_neraPmBrick.ramConfiguration != null)
            {
                IParameter parameter = _neraPmBrick.ramConfiguration.GetParameter("APPT");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        if (string.Compare(attribute.AsString(), "LEVEL", StringComparison.Ordinal) == 0)
                        {
                            isLevel = true;
                            return;
                        }
                        if (string.Compare(attribute.AsString(), "BOOST", StringComparison.Ordinal) == 0)
                        {
                            isBooster = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets each attribute found at the given paths to enable. Paths that do not resolve to an
        /// IAttribute are skipped silently.
        /// </summary>
        private void UpdateSelectableAttributes(ParametersManagerBrick extraDataParametersManager, bool enable, List<string> attributePaths)
        {
            if (extraDataParametersManager != null)
            {
                foreach (string relativePath in attributePaths)
                {
                    IAttribute attribute = extraDataParametersManager.GetElement(relativePath) as IAttribute;
                    if (attribute != null)
                    {
                        attribute.ChangeFrom(this, enable, true);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the group's Selected attribute. The caller must pass a non-null brick, since
        /// GetElement is called on it without a check.
        /// </summary>
        private void SetSelectedGroup(ParametersManagerBrick extraDataParametersManager, string groupPath, bool selected)
        {
            IGroup group = extraDataParametersManager.GetElement(groupPath) as IGroup;
            if (group != null)
            {
                IExtendedAttribute extendedAttribute = group.GetAttribute("Selected");
                if (extendedAttribute != null)
                {
                    extendedAttribute.ChangeFrom(this, selected, true);
                }
            }
        }

        /// <summary>
        /// Scans the monitoring link parameters for one whose panelId attribute equals panelId. The
        /// loop does not stop at a match, so if several match, the last one's
        /// treeViewStructureNodeId wins.
        /// </summary>
        private string GetTreeNodeId(ParametersManagerBrick extraDataParametersManager, string panelId)
        {
            string treeNodeId = string.Empty;
            string relativePath = "MDL#ExtraDataPM|CFG#Monitoring|CFG#Monitoring.Links";
            IConfiguration configuration = extraDataParametersManager?.GetElement(relativePath) as IConfiguration;
            if (configuration != null)
            {
                foreach (IParameter parameter in configuration.GetParameters())
                {
                    if (parameter.GetAttribute("panelId") != null && parameter.GetAttributeValue("panelId").Equals(panelId))
                    {
                        treeNodeId = parameter.GetAttribute("treeViewStructureNodeId").AsString();
                    }
                }
            }
            return treeNodeId;
        }
        /// <summary>
        /// Restores each listed device parameter (currently only ADRC) to its factory value. It
        /// writes DisplayedFactoryValue through the displayed-string path.
        /// </summary>
        private void ResetParametersManually()
        {
            List<string> paramsToReset = new List<string>        
        {
            "ADRC"            
                        
                        };
            
            // Each full path is this prefix plus the parameter id, for example
            // MDL#DeviceParameters|CFG#RAM|PRM#ADRC, with |ATB#Value appended for the attribute.
            const string deviceModelPath = "MDL#DeviceParameters|CFG#RAM|PRM#";
            foreach (string paramId in paramsToReset)
            {
                
                if (this.neraDeviceBrick != null)
                {
                    IParameter param = this.neraDeviceBrick.ParametersManager.GetElement(deviceModelPath + paramId) as IParameter;
                    if (param != null)
                    {
                        DeviceParameter deviceParam = param as DeviceParameter;
                        IAttribute attribute = this.neraDeviceBrick.ParametersManager.GetElement(deviceModelPath + paramId + "|ATB#Value") as IAttribute;
                        // A parameter that is not a DeviceParameter, or has no Value attribute, is
                        // left unchanged.
                        if (deviceParam != null && attribute != null)
                        {
                            string factoryDisplayedValue = deviceParam.DisplayedFactoryValue;
                            attribute.ChangeFromDisplayedString(this, factoryDisplayedValue, true);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Only when Drive_OCCT reads exactly "1" is the device model reshaped. The cabinet I/O
        /// group is attached under Full/CompleteSettings and under the top-level CompleteSettings
        /// group, and relay groups R60 to R66 go under Relay.
        /// </summary>
        private void UpdateCabinetParameterGroups()
        {
            List<string> relayIdentification = new List<string> { "ConfigurationR60", "ConfigurationR61", "ConfigurationR62", "ConfigurationR63", "ConfigurationR64", "ConfigurationR65", "ConfigurationR66" };
            // Get OCCT attribute
            IAttribute OCCT_attribute = systExtraPMPort.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_OCCT");
            if (OCCT_attribute != null && (!string.IsNullOrEmpty(OCCT_attribute.AsString())) && OCCT_attribute.AsString() == "1")
            {
                if (deviceModel != null)
                {
                    // Add CabIOFunctions group to Full/CompleteSettings
                    IGroup fullGroup = deviceModel.GetGroup(Full_Group);
                    if (fullGroup != null)
                    {
                        IGroup completeSettingsSubGroup = fullGroup.GetSubgroup(CompleteSettings_Group);
                        IGroup cabinetIOGroup = deviceModel.GetGroup(cabinetGroupId);
                        if (cabinetIOGroup != null && completeSettingsSubGroup != null)
                        {
                            completeSettingsSubGroup.AddSubGroup(cabinetIOGroup);
                        }
                    }
                    // Add CabIOFunctions group to CompleteSettings
                    IGroup completeSettingsGroup = deviceModel.GetGroup(CompleteSettings_Group);
                    // The cabinet group is fetched again by the same id, so both parents receive
                    // the group the model returns for CabIOFunctions.
                    IGroup cabinetIOGroup1 = deviceModel.GetGroup(cabinetGroupId);
                    if (completeSettingsGroup != null && cabinetIOGroup1 != null)
                    {
                        completeSettingsGroup.AddSubGroup(cabinetIOGroup1);
                    }
                    // Add Relay option groups to Relay
                    IGroup customSetupRelayGroup = deviceModel.GetGroup("Relay");

                    // A missing Relay group or a missing relay option group only skips that
                    // attachment. The remaining ids are still processed.
                    foreach (string id in relayIdentification)
                    {
                        IGroup relayOptionGroup = deviceModel.GetGroup(id);
                        if (customSetupRelayGroup != null && relayOptionGroup != null)
                        {
                            customSetupRelayGroup.AddSubGroup(relayOptionGroup);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the AFE group under Full/CompleteSettings/GenericFunction when BAFC's displayed
        /// value parses as a nonzero ushort. For example, "2" attaches it, while "0", non-numeric
        /// text or "70000" (out of ushort range) do not.
        /// </summary>
        private void UpdateGenericFunctionGroup()
        {
            IExtendedAttribute BAFC_attribute = _neraPmBrick.ramConfiguration?.GetParameter("BAFC")?.GetAttribute("Value");
            ushort curr;
            if (BAFC_attribute != null && ushort.TryParse(BAFC_attribute.AsDisplayedValue(), out curr) && curr != 0)
            {
                IGroup genericFunctionGroup = deviceModel?.GetGroup(Full_Group)?.GetSubgroup(CompleteSettings_Group)?.GetSubgroup(GenericFunction_Group);
                IGroup afeGroup = deviceModel?.GetGroup(AFE_Group);
                if (genericFunctionGroup != null && afeGroup != null)
                {
                    genericFunctionGroup.AddSubGroup(afeGroup);
                }
            }
        }

        /// <summary>
        /// When Drive_OCCT reads exactly "0", the first P24D parameter is removed from
        /// ErrorAlarmManagement. This is the opposite OCCT case from UpdateCabinetParameterGroups,
        /// so at most one of the two acts on a given run.
        /// </summary>
        private void RemoveP24DFromGroup()
        {
            IAttribute OCCT_attribute = systExtraPMPort.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_OCCT");
            if (OCCT_attribute != null && (!string.IsNullOrEmpty(OCCT_attribute.AsString())) && OCCT_attribute.AsString() == "0")
            {
                string groupId = "ErrorAlarmManagement";
                IGroup group = deviceModel?.GetGroup(groupId);
                if (group != null)
                {
                    foreach (KeyValuePair<string, IParameter> parameter in group.GetParametersByLocalId())
                    {
                        if (parameter.Value.Id == "P24D")
                        {
                            // Removal uses the local-id key, not the parameter Id. Returning at
                            // once ends the enumeration before it moves on over the changed group.
                            group.RemoveParameter(parameter.Key);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When O1CT's value is exactly "ADV", the SNMP SystemName value is copied into
        /// SNMPAdvanced's SystemName through its string form.
        /// </summary>
        private void UpdateSystemName()
        {
            IExtendedAttribute O1CT_attribute = _neraPmBrick.ramConfiguration?.GetParameter("O1CT").GetAttribute("Value");
            if (O1CT_attribute != null && O1CT_attribute.AsString().Equals("ADV"))
            {
                IAttribute SNMP_attribute = deviceModel?.GetConfiguration("SNMP").GetParameter("SystemName").GetAttribute("Value");
                IAttribute SNMPAdv_attribute = deviceModel?.GetConfiguration("SNMPAdvanced").GetParameter("SystemName").GetAttribute("Value");
                if (SNMP_attribute != null && SNMPAdv_attribute != null)
                {
                    SNMPAdv_attribute.ChangeFromString(this, SNMP_attribute.AsString(), true);
                }
            }
        }
        #endregion

        /// <summary>
        /// The Nera parameters-manager brick resolved in the constructor. Most steps of the handler
        /// read and write its flags and RAM configuration.
        /// </summary>
        public NeraParametersManagerBrick _neraPmBrick;

        private readonly IBaseHandlerManager _baseHandlerManager;

        /// <summary>
        /// Holds the ProcessParameterModified attribute from the last lookup in
        /// HandleProcessParameterModifiedAttribute.
        /// </summary>
        private IAttribute processParameterModifiedAttribute;
        private const string ProcessParameterModifiedAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ProcessParameterModified";
        private const string neradeviceBrickId = "NERA#DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Id of the cabinet I/O group that UpdateCabinetParameterGroups attaches under
        /// CompleteSettings.
        /// </summary>
        public const string cabinetGroupId = "CabIOFunctions";
        private const string Full_Group = "Full";
        private const string AFE_Group = "AFE";
        private const string CompleteSettings_Group = "CompleteSettings";
        private const string GenericFunction_Group = "GenericFunction";
        /// <summary>
        /// Extra-data port used for the environment state attributes and for reading Drive_OCCT
        /// from the topology model.
        /// </summary>
        private IParametersManagerPort systExtraPMPort;
        /// <summary>
        /// Device brick that holds the device ParametersManager used by ResetParametersManually.
        /// When it is null, the reset does nothing.
        /// </summary>
        private DD.SysDev.Architecture.DeviceBrick neraDeviceBrick;
        private IModel deviceModel;
    }
}
