/*
 * Chooses which device-view tabs to show for a drive, based on the drive's family, extending the
 * common diagnostic services. DoExecute reads the drive family attribute from the system device's
 * Topology model and caches it before calling the base. ActivateSpecificTabPages, IsAPMSupported
 * and LoadAPMSeModule all read that cached value. LoadAPMSeModule checks the drive's PWT parameter
 * against the family, marks the matching APM module as loaded in the temporary topology, applies
 * the topology and activates tabs. Tab visibility and activation go by name through the kernel's
 * services manager.
 */
using System;
using Architecture = ArchitectureLayer.Architecture;
using ATB = ParametersManager.Valorizations.Attributes;
using Diagnostics = CommonDtmFunctions.DiagnosticServices;
using CommEnums = CommonDtmShared.Services.CommParameterEnums;
using SysArch = DD.SysDev.Architecture;
using PRM = ParametersManager.Valorizations.Parameters;

namespace ElveVia.Service
{
    public class NeraDispalyCustomTab : global::CommonDtmFunctions.DiagnosticServices.DiagnosticServices
    {
        #region Private Fields

        /// <summary>
        /// Resolved by DoExecute and kept between calls. family is read by the three other
        /// overrides, which treat null as no APM family.
        /// </summary>
        private PRM.IParameter driveIdentParam;
        private ATB.IAttribute family;
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Set in the constructor: deviceBrick is the owner when it is a DeviceBrick, sysDevice is
        /// its parent when that is a SystemDeviceBrick, and pmPort is its parameters manager only
        /// when that is the Nera port type.
        /// </summary>
        private SysArch.SystemDeviceBrick sysDevice = null;
        private SysArch.IDeviceBrick deviceBrick = null;
        private NeraParametersManager.NeraParametersManagerPort pmPort = null;
        private const string DeviceBrickPath = "#DEV#Drive#DeviceModule.DD.Device";

        #endregion Private Fields

        #region Public Constructors

        public NeraDispalyCustomTab(Architecture.IArchitectureElement serviceOwner)
            : base(serviceOwner)
        {
            // A null owner, or one of another type, leaves all three references null. DoExecute
            // then skips the lookup and LoadAPMSeModule returns false.
            if (null != serviceOwner)
            {
                deviceBrick = serviceOwner as SysArch.DeviceBrick;
                sysDevice = deviceBrick?.ParentDevice as SysArch.SystemDeviceBrick;
                pmPort = deviceBrick?.ParametersManager as NeraParametersManager.NeraParametersManagerPort;
            }
        }

        #endregion Public Constructors

        #region Protected Methods

        protected override object[] DoExecute(params object[] arguments)
        {
            // Walks Topology, System_New, Drive_New and Drive_Identification, stopping at the
            // first missing level. A miss leaves family at its earlier value, which is null on the
            // first call.
            if ((null != kernel) && (null != sysDevice))
            {
                var parametersManagerPort = sysDevice.ParametersManager;
                if (null != parametersManagerPort)
                {
                    var topoModel = parametersManagerPort.GetModel("Topology");
                    if (null != topoModel)
                    {
                        var systemConfig = topoModel.GetConfiguration("System_New");
                        if (null != systemConfig)
                        {
                            var driveConfig = systemConfig.GetSubConfiguration("Drive_New");
                            if (null != driveConfig)
                            {
                                driveIdentParam = driveConfig.GetParameter("Drive_Identification");
                                if (null != driveIdentParam)
                                {
                                    family = driveIdentParam.GetAttribute("Drive_Family");
                                }
                            }
                        }
                    }
                }
            }
            // The base service runs whether or not the family was found.
            return base.DoExecute(arguments);
        }

        /// <summary>
        /// Acts only for the three APM families. When the service expert level equals the Fixed
        /// password level name, the APM tab of the family's module is shown; at any other level the
        /// MCE PanelBuilderTab is shown. For example, APMLowHarmonic at level Fixed shows ApmSeTab
        /// on APMSE_LH_Module, while APMStandard at another level shows PanelBuilderTab.
        /// </summary>
        protected override void ActivateSpecificTabPages()
        {
            if ((null != kernel) && (null != family))
            {
                if (family.AsString().Equals("APMStandard") || family.AsString().Equals("APMLowHarmonic") || family.AsString().Equals("APMLStandard"))
                {
                    // If the environment model is null or the path does not resolve to an
                    // attribute, the level is null and the PanelBuilderTab branch is taken.
                    var PasswordLevel = environmentPM?.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel") as ATB.IAttribute;
                    if ((null != PasswordLevel) && (PasswordLevel.AsString().Equals(CommEnums.PasswordLevel.Fixed.ToString())))
                    {
                        if (family.AsString().Equals("APMStandard"))
                        {
                            // Each branch first makes the tab visible and then activates it, on
                            // the module path that matches the family.
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", "DEV#Drive$DEV#APMSEModule", "ApmSeTab", true);
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", "DEV#Drive$DEV#APMSEModule", "ApmSeTab");
                        }
                        else if (family.AsString().Equals("APMLowHarmonic"))
                        {
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", "DEV#Drive$DEV#APMSE_LH_Module", "ApmSeTab", true);
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", "DEV#Drive$DEV#APMSE_LH_Module", "ApmSeTab");
                        }
                        else if (family.AsString().Equals("APMLStandard"))
                        {
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", "DEV#Drive$DEV#APMLSEModule", "ApmSeTab", true);
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", "DEV#Drive$DEV#APMLSEModule", "ApmSeTab");
                        }
                    }
                    else
                    {
                        kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", "DEV#Drive$DEV#MCE", "PanelBuilderTab", true);
                        kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ActivateTab", "DEV#Drive$DEV#MCE", "PanelBuilderTab");
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same three exact, case-sensitive names as ActivateSpecificTabPages. Returns
        /// false while family is unresolved.
        /// </summary>
        protected override bool IsAPMSupported()
        {
            if (null != family)
            {
                return (family.AsString().Equals("APMStandard") || family.AsString().Equals("APMLowHarmonic") || family.AsString().Equals("APMLStandard"));
            }
            else return false;
        }

        /// <summary>
        /// Returns true when the drive family and its RAM PWT value form one of three pairs
        /// (APMStandard with 25, APMLowHarmonic with 26, APMLStandard with 31) and the module's
        /// loaded attribute exists, whether or not it had to be set. Otherwise it returns false.
        /// </summary>
        protected override bool LoadAPMSeModule()
        {
            bool status = false;
            bool isLoaded = false;
            // Any missing link in this chain yields null, and the method returns false without
            // touching the topology.
            var deviceParameterConfig = deviceBrick?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("RAM")?.GetParameter("PWT")?.GetAttribute("Value");
            if (null != deviceParameterConfig)
            {
                // The PWT value is compared as text, so a value of 25 matches here. APMStandard
                // with any other PWT matches no branch and gives false.
                if ((null != family) && family.AsString().Equals("APMStandard") && deviceParameterConfig.AsObject().ToString().Equals("25", StringComparison.InvariantCulture))
                {
                    var loadModule = (ATB.IAttribute)sysDevice?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#APMSEModule_Temp|PRM#APMSEModule_Identification|ATB#APMSEModule_APMSEModuleLoaded");
                    if (null != loadModule)
                    {
                        // An empty value, or anything other than exactly YES, triggers the write.
                        // When the value is already YES, nothing is written or applied, but the
                        // tab is still activated and status is true.
                        if (string.IsNullOrEmpty(loadModule.AsString()) || (!loadModule.AsString().Equals("YES", StringComparison.InvariantCulture)))
                        {
                            loadModule.ChangeFrom(this, "YES", true);
                            // The topology is applied after the loaded flag is written in the
                            // temporary topology, so the applied topology includes the change.
                            // isLoaded records that this call made it.
                            sysDevice?.ApplyTopology(false);
                            isLoaded = true;
                        }
                        // This re-checks the password level, so the PanelBuilderTab may be shown
                        // instead of the APM tab.
                        ActivateSpecificTabPages();
                        status = true;
                    }
                }
                else if ((null != family) && family.AsString().Equals("APMLowHarmonic") && deviceParameterConfig.AsObject().ToString().Equals("26", StringComparison.InvariantCulture))
                {
                    var loadModule = (ATB.IAttribute)sysDevice?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#APMSE_LH_Module_Temp|PRM#APMSE_LH_Module_Identification|ATB#APMSE_LH_Module_APMSE_LH_ModuleLoaded");
                    if (null != loadModule)
                    {
                        if (string.IsNullOrEmpty(loadModule.AsString()) || (!loadModule.AsString().Equals("YES", StringComparison.InvariantCulture)))
                        {
                            loadModule.ChangeFrom(this, "YES", true);
                            sysDevice?.ApplyTopology(false);
                            isLoaded = true;
                        }
                        ActivateSpecificTabPages();
                        status = true;
                    }
                }
                else if ((null != family) && family.AsString().Equals("APMLStandard") && deviceParameterConfig.AsObject().ToString().Equals("31", StringComparison.InvariantCulture))
                {
                    var loadModule = (ATB.IAttribute)sysDevice?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#APMLSEModule_Temp|PRM#APMLSEModule_Identification|ATB#APMLSEModule_APMLSEModuleLoaded");
                    if (null != loadModule)
                    {
                        if (string.IsNullOrEmpty(loadModule.AsString()) || (!loadModule.AsString().Equals("YES", StringComparison.InvariantCulture)))
                        {
                            loadModule.ChangeFrom(this, "YES", true);
                            sysDevice?.ApplyTopology(false);
                            isLoaded = true;
                        }
                        ActivateSpecificTabPages();
                        status = true;
                    }
                }
            }
            // The APM tree nodes are updated only when this call wrote the flag, and only if the
            // owner's parameters manager is the Nera port.
            if (isLoaded)
            {
                pmPort?.EnableDisableTreeNodeofApmTabs("ApmSe");
            }
            return status;
        }

        #endregion Protected Methods
    }
}
