/*
 * Shows a firmware-upgrade warning dialog for the drive in the APM summary view. On initialization
 * it resolves the functions manager, the drive's firmware version and family attributes from the
 * topology parameters manager, and the synchronized, APM lock and active-tab attributes from the
 * domain's extra-data parameters manager. It then hooks a single handler to the synchronized and
 * active-tab attributes. Each time either of them changes, the handler re-checks every condition
 * and, when all hold, asks the functions manager to show the dialog. ReleasePresenter detaches
 * that handler, so the two calls belong together.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;

using CommonDtmComponent;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;


namespace ZalreRel.APM
{
    public class APMSummaryPresenter : SketchViewBaseBusinessPresenter
    {
        private IAttribute _synchronizedAttribute;
        private IAttribute _activeTab;
       
        private IAttribute _apmLockEnabledAttribute;
        private IAttribute _currentAttribute;
        private IAttribute _currentFamily;

        /// <summary>
        /// {0} is filled with kernel.DomainId, formatted with the invariant culture, to reach the
        /// extra-data parameters manager of the current domain.
        /// </summary>
        private const string ExtraDataPMFullId = "{0}#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string ApmLockPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#APMLockEnabled";
        private const string ActiveTabPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveTab";
        private const string FIRMWARWE_VERSION_PATH = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
        private const string DriveFamily = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Family";
        private const string FUNCTION_BRICK_PATH = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        private const string DEV = "DEV#";
        private const string DRIVE = "Drive";
        /// <summary>
        /// The handler compares the active tab ordinally and case-sensitively against these two
        /// values, and the warning can only appear while one of them is active.
        /// </summary>
        private const string APMPartnerTab = "PanelBuilderTab";
        private const string APMSETab = "ApmSeTab";

        private DD.FM.Architecture.FunctionsManagerBrick functionManager;

        /// <summary>
        /// Finds the functions manager, the drive's firmware version and family (topology) and the Environment
        /// states (synchronized, APM lock, active tab); the firmware warning is checked on each change of the
        /// synchronized state or of the active tab, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            functionManager = kernel.ElementsProvider.GetElement<DD.FM.Architecture.FunctionsManagerBrick>(FUNCTION_BRICK_PATH);
            // GetDevice returns a DeviceBrick even when nothing matches, so SystemDevice is used
            // only when that device has no ParentDevice. A null parameters manager leaves both
            // topology attributes null.
            var topology = (GetDevice(kernel, DEV + DRIVE)?.ParentDevice ?? SystemDevice)?.ParametersManager;
            _currentAttribute = topology?.GetAttribute(FIRMWARWE_VERSION_PATH);
            _currentFamily = topology?.GetAttribute(DriveFamily);
            var environment = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(string.Format(System.Globalization.CultureInfo.InvariantCulture, ExtraDataPMFullId, kernel.DomainId));
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            _apmLockEnabledAttribute = environment?.GetAttribute(ApmLockPath);
            _activeTab = environment?.GetAttribute(ActiveTabPath);
            // Either attribute may be missing, so only those found are subscribed, and
            // ReleasePresenter detaches them under the same null checks.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchOrActiveTabAttributeValueChanged;
            }
            if (_activeTab != null)
            {
                _activeTab.ValueChanged += SynchOrActiveTabAttributeValueChanged;
            }
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchOrActiveTabAttributeValueChanged;
            }
            if (_activeTab != null)
            {
                _activeTab.ValueChanged -= SynchOrActiveTabAttributeValueChanged;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Ignores the sender and the changed attribute and re-reads all five values. Example: lock
        /// enabled, active tab "ApmSeTab", synchronized "YES", a firmware value containing "V2.4"
        /// and a family containing "APMLowHarmonic" shows the dialog, while any other tab shows
        /// nothing. Every qualifying change re-evaluates the conditions, so the dialog can appear
        /// more than once.
        /// </summary>
        void SynchOrActiveTabAttributeValueChanged(object sender, IAttribute attribute)
        {
            if (_apmLockEnabledAttribute != null && _apmLockEnabledAttribute.AsBoolean())
            {
                if (string.Equals(_activeTab?.AsString(), APMPartnerTab) ||
                    string.Equals(_activeTab?.AsString(), APMSETab))
                {
                    // The synchronized value must equal "YES" exactly, while version and family
                    // are matched by substring.
                    if (string.Equals(_synchronizedAttribute?.AsString(), "YES") &&
                        _currentAttribute != null &&
                        _currentAttribute.AsString().Contains("V2.4") && _currentFamily.AsString().Contains("APMLowHarmonic"))
                    {
                        functionManager.DisplayComplexDialogBoxNoBorder("InformationDialog", Properties.Resource.Header_FWUpdateReq, Properties.Resource.Message_FW_UpgradeFor2_4, Properties.Resource.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Scans every DeviceBrick and keeps the last one whose DeviceId is "DEV#Drive" or "Drive".
        /// With no match it returns a newly built DeviceBrick rather than null.
        /// </summary>
        private DD.SysDev.Architecture.IDeviceBrick GetDevice(IKernel refKernel, string deviceId)
        {
            IList<DD.SysDev.Architecture.DeviceBrick> devices = refKernel.ElementsProvider.GetElements<DD.SysDev.Architecture.DeviceBrick>();
            DD.SysDev.Architecture.DeviceBrick requestedBrick = new DD.SysDev.Architecture.DeviceBrick();
            foreach (DD.SysDev.Architecture.DeviceBrick device in devices)
            {
                if (device.DeviceId == "DEV#Drive" || device.DeviceId == DRIVE)
                {
                    requestedBrick = device;
                }
            }
            return requestedBrick;
        }
    }
}
