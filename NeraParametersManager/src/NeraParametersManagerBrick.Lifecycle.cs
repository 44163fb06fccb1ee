/*
 * Keeps the drive parameters-manager brick in line with the device state. Name lists decide which
 * functions are enabled or disabled, and per-configuration interpreters convert parameter values
 * between their raw and displayed forms. LoadModelFromResource runs the base load with
 * bModelIsLoading raised, resolves the three handlers, then calls InitializeMembers to fetch the
 * system device, its parameter managers and key attributes, and finally Pretreatments. The update
 * methods read shared attributes such as synchronizationAtt, apmLockEnabledAtt, continueInLockMode
 * and allowModification to show or hide tabs and tree nodes and to switch function groups. The
 * update and conversion methods discard exceptions in their own catch blocks, while
 * LoadModelFromResource resets its loading flag and rethrows.
 */
namespace NeraParametersManager
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using ArchitectureLayer.Services;

    using CommonDtmComponent;
    using CommonDtmComponent.CommonDtmParameterManager;
    using CommonDtmInterfaces;

    using CommonParameterTemplates;

    using CommonParametersManager;

    using DD.FM.Architecture;
    using DD.SysDev.Architecture;

    using KernelInterfaces;
    using KernelInterfaces.Architecture;

    using NeraInterpreter;

    using ParametersManager.Architecture;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Attributes.Enum;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Groups;
    using ParametersManager.Valorizations.Model;
    using ParametersManager.Valorizations.Parameters;

    #endregion

    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// Function and service identifiers held as plain strings. Compared with
        /// enableFunctionList, it adds ChangePasswordService, RemovePasswordService and
        /// PrmFileTransferService and leaves out CommandPanelDisplay and Autotune. The array is not
        /// readonly, so any member of the partial class can replace it.
        /// </summary>
        private string[] functionsList = new string[] { "RefreshConfiguration", "NERAProtection", "Factory Settings", "FunctionPersonalisationId", "Oscilloscope", "NERAImportExport", "DriveRebootService", "SaveConfiguration", "UnitCustomizationService", "ImportService", "ExportService", "CustomFactorySettingService", "ExecuteFactorySettingService", "CreatePasswordService", "ChangePasswordService", "RemovePasswordService", "TransferRightService" , "SaveConfigurationService", "RestoreConfigurationService", "PrmFileTransferService" };

        /// <summary>
        /// The List of ApplyEthernetParameters
        /// </summary>
        private readonly List<string> _ethernetAdvanceList = new List<string>();

        /// <summary>
        /// The List of ethernetBasicParam
        /// </summary>
        private readonly List<string> _ethernetBasicList = new List<string>();

        /// <summary>
        /// The List of _pumpProtectionList
        /// </summary>
        private readonly List<string> _pumpProtectionList = new List<string>();

        /// <summary>
        /// The List of profinetParam
        /// </summary>
        private readonly List<string> _profinetParametersList = new List<string>();

        /// <summary>
        /// The List of _pumpFunctionsList
        /// </summary>
        private readonly List<string> _pumpFunctionsList = new List<string>();

        /// <summary>
        /// The List of SecurityParam
        /// </summary>
        private readonly List<string> _securityParamList = new List<string>();

        /// <summary>
        /// The List of _ethernetDeviceParam
        /// </summary>
        private readonly List<string> _ethernetDeviceParametersList = new List<string>();

        /// <summary>
        /// Holds the IC, IM and IG ids with suffixes 01 to 04 and 11 to 14, plus IM00, IM10 and
        /// PAN0 to PAN7. Unlike most lists declared above it, the field is not readonly.
        /// </summary>
        private  string[] listParametersToSkipDuringFCS = { "IM00", "IM10", "IC01", "IC02", "IC03", "IC04", "IM01", "IM02", "IM03", "IM04", "IG01"
            , "IG02" , "IG03", "IG04", "PAN0", "PAN1", "PAN2", "PAN3", "PAN4", "PAN5", "PAN6", "PAN7", "IC11"
            , "IC12", "IC13", "IC14", "IM11", "IM12", "IM13", "IM14", "IG11", "IG12", "IG13", "IG14" };

        /// <summary>
        /// adxxParameterIds
        /// </summary>
        private readonly IList<string> adxxParameterIds = new List<string>() { "AD01", "AD02", "AD03", "AD04", "AD05", "AD06", "AD07", "AD08", "AD09", "AD10", "AD11", "AD12", "AD13", "AD14", "AD15" };

        /// <summary>
        /// The mutable parameters list
        /// </summary>
        private List<IAttribute> m_MutableParameterList = new List<IAttribute>();

        /// <summary>
        /// The mutable parameters id list
        /// </summary>
        private List<string> m_MutableParameterIdList = new List<string>();

        /// <summary>
        /// The lock object used to run the task in exlusion
        /// </summary>
        private object LockAccess = new object();

        /// <summary>
        /// The Device Menu Functions.
        /// </summary>
        private string[] DeviceMenuFunctions = { "CustomFactorySettingService", "ExecuteFactorySettingService", "UnitCustomizationService", "RestoreConfigurationService", "SaveConfigurationService", "TransferRightService", "ScopeSlowService", "ScopeFastService", "ScopeImportService", "ScopeExportService", "ScopeChannelService", "ScopeTriggerService", "ScopeParameterSettingsService", "ScopeCaptureDataService", "ScopeSaveConfigurationService", "ScopeOpenConfigurationService", "ScopeAddTraceCommentService", "PrmFileTransferService", "ScopeCopyTraceImageService", "ScopeFFTConfigurationService", "DialogBoxFunction_FftConfiguratio", "DriveRebootService", "FunctionPersonalisationId", "ImportService", "ExportService", "FirmwareUpdateService", "ResetPresetSettingService", "SetParameterVisibilityMode" };

        #region ODC PS3 - Protection - Drive Continue in Lock mode

        /// <summary>
        /// The enable function list
        /// </summary>
        private readonly string[] enableFunctionList = new[] { "CommandPanelDisplay", "Autotune", "RefreshConfiguration", "NERAProtection",
                                                    "Factory Settings", "FunctionPersonalisationId", "Oscilloscope", "NERAImportExport",
                                                    "DriveRebootService", "SaveConfiguration", "UnitCustomizationService",
                                                    "ImportService", "ExportService", "CustomFactorySettingService",
                                                    "ExecuteFactorySettingService", "CreatePasswordService",
                                                    "TransferRightService" , "SaveConfigurationService", "RestoreConfigurationService"
                                                    };

        /// <summary>
        /// The disable function list
        /// </summary>
        private readonly string[] disableFunctionList = new[] 
        {
                                                "CommandPanelDisplay",
                                                "Autotune",
                                                "RefreshConfiguration",
                                                "NERAProtection",
                                                "Factory Settings",
                                                "FunctionPersonalisationId",
                                                "Oscilloscope",
                                                "NERAImportExport",
                                                "DriveRebootService",
                                                "SaveConfiguration",
                                                "UnitCustomizationService",
                                                "ImportService",
                                                "ExportService",
                                                "CustomFactorySettingService",
                                                "ExecuteFactorySettingService",
                                                "CreatePasswordService",
                                                "ChangePasswordService",
                                                "RemovePasswordService",
                                                "TransferRightService",
                                                "SaveConfigurationService",
                                                "RestoreConfigurationService"
        };

        /// <summary>
        /// The function list used when the drive is not synchronized
        /// </summary>
        private readonly string[] disableFunctionListforSynchNo = new[] 
        {
                                                "CommandPanelDisplay",
                                                "NERAProtection",
                                                "Factory Settings",
                                                "FunctionPersonalisationId",
                                                "Oscilloscope",
                                                "NERAImportExport",
                                                "SaveConfiguration",
                                                "UnitCustomizationService",
                                                "ImportService",
                                                "ExportService",
                                                "CustomFactorySettingService",
                                                "ExecuteFactorySettingService",
                                                "CreatePasswordService",
                                                "TransferRightService",
                                                "SaveConfigurationService",
                                                "RestoreConfigurationService"
        };


        #endregion

        /// <summary>
        /// the monitored parameters' attributes
        /// </summary>
        private List<string> monitoredParameters = new List<string>();

        /// <summary>
        /// the list of parameters, used to do the io setting, force, monitoring
        /// </summary>
        public List<string> ioParameters = new List<string>();

        /// <summary>
        /// the dico of unit parameters by parameter Id
        /// used to retreive the unit parameter from the ioParameters parameter collection
        /// </summary> 
        public readonly Dictionary<string, IParameter> dicoUnitParameterById = new Dictionary<string, IParameter>();

        /// <summary>
        /// the parameter manager copier
        /// </summary>
        private readonly ParametersManager.Tools.ParametersManagerElementCopier modelCopier = new ParametersManager.Tools.ParametersManagerElementCopier();

        #region Properties

        /// <summary>
        /// the dico of global elements for each configuration
        /// </summary>
        public Dictionary<string, struct_GP> dicoGpByConfId = new Dictionary<string, struct_GP>();

        /// <summary>
        /// List of enum mnemos having type set as numeric and needs to be ignored while reevaluating the riskmask
        /// </summary>
        private readonly List<string> ignoredEnumMnemosForRangeUpdate = new List<string>()
        {
            "NAME",
            "CGTY",
            "FSTS"
        };

        /// <summary>
        /// Monitored Parameters List
        /// </summary>
        public readonly List<string> MonitoredSettingsParamList = new List<string>()
        {
            "RPI", "R1", "R2", "R3","R4","R5","R6", "R60", "R61", "R62", "R63", "R64", "R65", "R66", "AO1",
            "AO2", "DO1", "DO11", "DO12", "PTO", "AIV1", "AIV2", "AIV3", "RLS"
        };

        /// <summary>
        /// List of Parameter Id which have enum and is supposed to display in Numeric Format.
        /// </summary>
        private readonly List<string> isEnumTypeWithNumericDisplay = new List<string>()
        {
            "TBR", "TBR2", "TFO", "LO1S", "TAR", "USB", "INTP", "INR", "URES", "R1S", "R2S", "DO1S", "INRT"
        };

        /// <summary>
        /// private member variable _DEVICE_CONFIG
        /// </summary>
        private readonly List<string> _DEVICE_CONFIG = new List<string>()
        {
            "RAM"
        };

        /// <summary>
        /// Starts at 255 and, not being readonly, can be reassigned by any member of the partial
        /// class.
        /// </summary>
        private ushort SizeParamValue = 255;

        #endregion

        #region constructor

        /// <summary>
        /// NeraParametersManagerBrick
        /// </summary>
        public NeraParametersManagerBrick()
        {
            // The constructor only does work that needs no kernel: registering the validation
            // schema and setting the model flag. Kernel-dependent references are resolved later by
            // InitializeMembers, which LoadModelFromResource calls after the base load.
            try
            {
                // Assigning a new list discards any earlier content, so the PS3 validation schema
                // name added next is the only schema registered at this point.
                this.configSchemas = new List<string>();
                configSchemas.Add(Ps3ConfigurationXmlValidationSchemaName);

                // This follows the schema registration inside the same try, so the flag stays
                // unset if that registration throws. The empty catch then lets construction finish
                // anyway.
                deviceParameterModel = true;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Get the Diagnostic File Xml Path.
        /// </summary>
        /// <returns>The diagnostic file path</returns>
        public string GetDiagnosticFileXmlPath()
        {
            // Returns the DiagnosticEtherFilePath member as it is. No file access or existence
            // check happens here, so the caller receives the path whether or not a file exists
            // there.
            return DiagnosticEtherFilePath;
        }

        /// <summary>
        /// Loads the model from resource.
        /// </summary>
        /// <param name="moduleId">The module id.</param>
        /// <param name="modelBufferFilePath">The model buffer file path.</param>
        /// <param name="modelDataBuffer">The model data buffer.</param>
        public override void LoadModelFromResource(string moduleId, string modelBufferFilePath, string modelDataBuffer)
        {
            // The catch lowers bModelIsLoading before rethrowing, so a failed load never leaves
            // the brick marked as loading. The bare throw keeps the original stack trace.
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                // Raised for the whole base load and lowered right after it succeeds. Both flags
                // are reset at the start so that values from an earlier call never carry over.
                bModelIsLoading = true;
                bAConfIsLoading = false;
          
                // A non-null modelDataBuffer marks the load as a configuration load. With a null
                // buffer, bAConfIsLoading stays false, and that value is also what Pretreatments
                // receives below.
                if (modelDataBuffer != null)
                {
                    bAConfIsLoading = true;
                }

                // The handler fields are read only after this base load returns.
                base.LoadModelFromResource(moduleId, modelBufferFilePath, modelDataBuffer);
                bModelIsLoading = false;
                // Each as cast yields null when the handler manager holds a handler of another
                // type. These three fields can therefore be null even after a successful base
                // load.
                neraParameterHandler = ((IBaseHandlerManager)_baseHandlerManager).DtmParameterHandler as NeraDtmParameterHandler;
                neraIdentificationParameterHandler = ((IBaseHandlerManager)_baseHandlerManager).DtmIdentificationParameterHandler as NeraIdentificationParametersHandler;
                neraTopologyHandler = ((IBaseHandlerManager)_baseHandlerManager).DtmTopologyHandler as NeraTopologyHandler;

                // Must run after the handler fields are set, because InitializeMembers subscribes
                // neraTopologyHandler.OnTopologyApplied to the system device's TopologyApplied
                // event.
                InitializeMembers();
                // Pretreatments receives whether this load came with a data buffer, so its work
                // can differ between a plain model load and a configuration load.
                Pretreatments(bAConfIsLoading);
                watch.Stop();
            }
            catch (Exception)
            {
                // Only this flag is reset on failure; bAConfIsLoading keeps the value set at the
                // start of the call.
                bModelIsLoading = false;
                throw;
            }
        }

        /// <summary>
        /// Disable the syncha and parameter setting monitoring when the configuration upload is triggered.
        /// </summary>
        /// <param name="value">Set to True if configuration upload is in progress</param>
        public void DisableConfigurationUpdate(bool value)
        {
            // Only stores the flag. Its effect depends on the members that read uploadInProgress,
            // and nothing is refreshed here when the flag is cleared.
            uploadInProgress = value;
        }

        /// <summary>
        /// Derives PWIC, and then either BAFC or PWRC, from the drive family and size in the system
        /// topology model. Nothing is written for the Standard family, when the family or size
        /// attribute is missing, or before InitializeMembers has set systDevicePMPort.
        /// modifyTopology decides whether the drive's own PWRC value is taken into account.
        /// </summary>
        public void UpdateBrickParameters(bool modifyTopology)
        {
            try
            {
                // systDevicePMPort is set by InitializeMembers. Until that has succeeded far
                // enough, this method does nothing.
                if (systDevicePMPort != null)
                {
                    IAttribute driveFamilyAttribute = systDevicePMPort.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Family");
                    if (driveFamilyAttribute != null)
                    {
                        string driveFamilyVal = driveFamilyAttribute.AsString();
                        // Uses ordinal, case-sensitive equality, so only the exact text Standard
                        // skips the size handling.
                        if (!driveFamilyVal.Equals("Standard"))
                        {
                            IAttribute driveSizeAttribute = systDevicePMPort.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_SIZE");
                            if (driveSizeAttribute != null)
                            {
                                // All three values start at 0, so a size other than "65" to "72"
                                // writes 0 for PWIC and for whichever of BAFC or PWRC is chosen
                                // below.
                                ushort pwic = 0;
                                ushort bafc = 0;
                                ushort pwrc = 0;
                                // The three values are equal for each size. "65" gives 1 and each
                                // step up adds one, so "68" gives 4 and "72" gives 8.
                                switch (driveSizeAttribute.AsString())
                                {
                                    case "65":
                                        pwic = 1;
                                        bafc = 1;
                                        pwrc = 1;
                                        break;
                                    case "66":
                                        pwic = 2;
                                        bafc = 2;
                                        pwrc = 2;
                                        break;
                                    case "67":
                                        pwic = 3;
                                        bafc = 3;
                                        pwrc = 3;
                                        break;
                                    case "68":
                                        pwic = 4;
                                        bafc = 4;
                                        pwrc = 4;
                                        break;
                                    case "69":
                                        pwic = 5;
                                        bafc = 5;
                                        pwrc = 5;
                                        break;
                                    case "70":
                                        pwic = 6;
                                        bafc = 6;
                                        pwrc = 6;
                                        break;
                                    case "71":
                                        pwic = 7;
                                        bafc = 7;
                                        pwrc = 7;
                                        break;
                                    case "72":
                                        pwic = 8;
                                        bafc = 8;
                                        pwrc = 8;
                                        break;
                                }

                                // PWIC is written for every non-Standard family that has a size
                                // attribute. The branch below then writes exactly one of BAFC and
                                // PWRC.
                                this.UpdateValueAttribute("PWIC", pwic);
                                // For MCELHD and APMLowHarmonic only BAFC is written, and PWRC
                                // keeps whatever value it already had.
                                if (driveFamilyVal.Equals("MCELHD") || driveFamilyVal.Equals("APMLowHarmonic"))
                                {
                                    this.UpdateValueAttribute("BAFC", bafc);
                                }
                                else if (this.ramConfiguration != null && !modifyTopology)
                                {
                                    // The drive's PWRC is read from the RAM configuration only
                                    // when the topology is not being modified, so it can raise the
                                    // written value above the size-derived one.
                                    ushort drivepwrc = 0;
                                    IParameter pwrcParam = ramConfiguration.GetParameter("PWRC");
                                    if (pwrcParam != null)
                                    {
                                        IExtendedAttribute pwrcAtt = pwrcParam.GetAttribute("Value");
                                        if (pwrcAtt != null)
                                        {
                                            // ushort.TryParse leaves drivepwrc at 0 when the
                                            // displayed value is not a whole number from 0 to
                                            // 65535, so the size-derived value then wins.
                                            ushort.TryParse(pwrcAtt.AsDisplayedValue(), out drivepwrc);
                                        }
                                    }
                                    // The larger of the two values is written. For example, size
                                    // "67" gives 3: a drive value of 5 writes 5, and a drive value
                                    // of 2 writes 3.
                                    this.UpdateValueAttribute("PWRC", drivepwrc > (ushort)pwrc ? drivepwrc : (ushort)pwrc);
                                }
                                else
                                {
                                    //In modify mode or without RAM configuration, there is no drive value for PWRC. So update it.
                                    this.UpdateValueAttribute("PWRC", pwrc);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-applies the function enable and disable state for the current synchronization value.
        /// It does nothing until synchronizationAtt is set, and any exception from the update is
        /// discarded.
        /// </summary>
        public void UpdateContinueInLockModeStatus()
        {
            try
            {
                if (synchronizationAtt != null)
                {
                    EnableDisableFunctionsOnSynchronizationChange(synchronizationAtt);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Refreshes tabs and functions for spare-part management only when
        /// ServiceSparepartManagement is set. Exceptions from the refresh are discarded, leaving
        /// the previous tab state in place.
        /// </summary>
        public void UpdateServiceSparepartManagementStatus()
        {
            try
            {
                if (ServiceSparepartManagement != null)
                {
                    UpdateTabsAndFunctionsForSparepartManagement();
                }
            }
            catch (Exception)
            {
            }
        }

        

        #region IAsynchronousServiceLauncher Members

        /// <summary>
        /// The notify asynchronous service execution finished method
        /// </summary>
        /// <param name="serviceId">The service id</param>
        /// <param name="owner">The owner</param>
        /// <param name="result">The result</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner owner, object[] result)
        {
        }

        #endregion

        /// <summary>
        /// Method used to update the So move panel and tab
        /// </summary>
        /// <param name="tabName">Name of Tab</param>
        public void EnableDisableTreeNodeofApmTabs(string tabName)
        {
            // Any exception, including one from a missing kernel or provider, ends the method
            // silently and leaves the tree nodes as they were.
            try
            {
                // With tabName "Apm" this gives "Apm.TVApm.SomovePanelNode". {0} appears twice, so
                // the tab name is also embedded in the tree view name, and the next three paths
                // follow the same pattern.
                string soMoveTreeNodePath = string.Format("{0}.TV{0}.SomovePanelNode", tabName);
                string startDeviceNodePath = string.Format("{0}.TV{0}.StartDeviceCreation", tabName);
                string changeIdentNodePath = string.Format("{0}.TV{0}.IdentificationChangeNode", tabName);
                string upDevRegiNodePath = string.Format("{0}.TV{0}.UpdateDeviceRegistration", tabName);
                IGroup panelBuilderGroup = null;
                ParametersManagerBrick deviceExtraDataPm = null;
                IAttribute systExtraDataApmDeviceRegistrationStageAttribute = null;
                // When the system extra-data brick is absent, the registration-stage attribute
                // stays null and is still passed to the handlers below.
                ParametersManagerBrick systExtraDataPmPort = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM_SYSTEM);
                if (systExtraDataPmPort != null)
                {
                    systExtraDataApmDeviceRegistrationStageAttribute = systExtraDataPmPort.parameterManagerPort.GetAttribute(deviceRegistrationStagePath);
                }
                // Besides returning the group, this call fills deviceExtraDataPm through the ref
                // argument.
                panelBuilderGroup = GetPanelBuilderGroup(tabName, ref deviceExtraDataPm);
                // Nothing changes unless the synchronization attribute, the lock attribute and the
                // panel group are all available.
                if (synchronizationAtt != null && apmLockEnabledAtt != null && panelBuilderGroup != null)
                {

                    // Uses an ordinal comparison, so the synchronization text must match
                    // SynchronizedYes exactly, case included.
                    if (string.Compare(synchronizationAtt.AsString(), SynchronizedYes, StringComparison.Ordinal) == 0)
                    {
                        // Only the locked branch receives the identification-change node path. The
                        // unlocked and unsynchronized handlers get the other three paths.
                        if (apmLockEnabledAtt.AsBoolean())
                        {
                            HandleLockedPanelBuilderGroup(panelBuilderGroup,
                                        changeIdentNodePath,
                                        soMoveTreeNodePath,
                                        startDeviceNodePath,
                                        upDevRegiNodePath,
                                        systExtraDataApmDeviceRegistrationStageAttribute);
                        }
                        else
                        {
                            HandleUnlockedPanelBuilderGroup(panelBuilderGroup,
                                                        startDeviceNodePath,
                                                        upDevRegiNodePath,
                                                        systExtraDataApmDeviceRegistrationStageAttribute,
                                                        soMoveTreeNodePath);
                        }
                    }
                    else if (string.Compare(synchronizationAtt.AsString(), "NO", StringComparison.Ordinal) == 0)
                    {
                        HandleNoSyncPanelBuilderGroup(panelBuilderGroup,
                                                      startDeviceNodePath,
                                                      upDevRegiNodePath,
                                                      systExtraDataApmDeviceRegistrationStageAttribute,
                                                      soMoveTreeNodePath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Sets the visibility of advanced tabs for Apm based on value of synchro and lockin.
        /// </summary>
        public void SetVisibilityOfSoMoveTabsForApmReferences()
        {
            // Sets SoMove tab visibility and the function groups from the synchronization value,
            // simulation mode and APM lock. Exceptions are discarded, which leaves the earlier
            // visibility and function state in place.
            try
            {
                // Both attributes are required; without them the method returns with nothing
                // changed.
                if (synchronizationAtt != null && apmLockEnabledAtt != null)
                {
                    // The synchronization text is compared ordinally, while the simulation, lock,
                    // continue and modification values below are compared without case.
                    if (string.Compare(synchronizationAtt.AsString(), SynchronizedYes, StringComparison.Ordinal) == 0)
                    {
                        // The first branch needs both simulation mode and the lock to read True,
                        // compared without case. A lock of True without simulation falls through
                        // to the next branch.
                        if (simulationModeActiveAtt != null && string.Compare(simulationModeActiveAtt.AsString(), "True", StringComparison.OrdinalIgnoreCase) == 0
                                && apmLockEnabledAtt != null && string.Compare(apmLockEnabledAtt.AsString(), "True", StringComparison.OrdinalIgnoreCase) == 0)//APM Sync
                        {
                            // In simulation the tabs stay visible even though the lock is on.
                            SetVisibilityOfSoMoveTabs(true);
                            // Functions are enabled only when continue-in-lock mode is absent or
                            // False and modification is allowed. For example, lock True,
                            // simulation True and continueInLockMode True leaves the function
                            // state untouched.
                            if ((continueInLockMode == null || string.Compare(continueInLockMode.AsString(), "False", StringComparison.OrdinalIgnoreCase) == 0)
                                && allowModification != null && string.Compare(allowModification.AsString(), "True", StringComparison.OrdinalIgnoreCase) == 0) //enabled for app mode also
                            {
                                // Without a device brick the tabs are still updated, but no
                                // function change happens.
                                if (this.neraDeviceBrick != null)
                                {
                                    this.neraDeviceBrick.FunctionManager.EnableFunctions(this.enableFunctionList);
                                }
                            }
                        }
                        else if (apmLockEnabledAtt != null && string.Compare(apmLockEnabledAtt.AsString(), "True", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // Locked without simulation, the SoMove tabs are hidden, the Services
                            // tab page of DEV#Drive is hidden through the tabs-panel service, and
                            // the whole disable list is turned off.
                            SetVisibilityOfSoMoveTabs(false);
                            // The internal service receives DEV#Drive, ServicesTabPage and false
                            // together in one object array.
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ChangeVisibilityOfTab", new object[] { "DEV#Drive", "ServicesTabPage", false });
                            if (this.neraDeviceBrick != null)
                            {
                                this.neraDeviceBrick.FunctionManager.DisableFunctions(this.disableFunctionList);
                            }
                        }
                        else if (string.Compare(apmLockEnabledAtt.AsString(), "False", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // A lock of False behaves like the simulation branch: tabs are visible
                            // and functions are enabled under the same continue-in-lock and
                            // modification condition. A lock value that is neither True nor False
                            // changes nothing.
                            SetVisibilityOfSoMoveTabs(true);
                            if ((continueInLockMode == null || string.Compare(continueInLockMode.AsString(), "False", StringComparison.OrdinalIgnoreCase) == 0)
                                && allowModification != null && string.Compare(allowModification.AsString(), "True", StringComparison.OrdinalIgnoreCase) == 0) //enabled for app mode also
                            {
                                if (this.neraDeviceBrick != null)
                                {
                                    this.neraDeviceBrick.FunctionManager.EnableFunctions(this.enableFunctionList);
                                }
                            }

                        }
                    }
                    else if (string.Compare(synchronizationAtt.AsString(), "NO", StringComparison.Ordinal) == 0)
                    {
                        // Unsynchronized drives always get visible tabs, whatever the lock value.
                        SetVisibilityOfSoMoveTabs(true);
                        // Compared with disableFunctionList, this list omits Autotune,
                        // RefreshConfiguration, DriveRebootService, ChangePasswordService and
                        // RemovePasswordService. Its entries are enabled here, not disabled.
                        this.neraDeviceBrick.FunctionManager.EnableFunctions(this.disableFunctionListforSynchNo); //Continue In lock mode - Synch 'NO'
                    }
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pushes the gating-off state into every mutable parameter, but only when that state
        /// differs from the one last stored. The state is true while the motor runs or DC current
        /// is injected.
        /// </summary>
        public void UpdateGattingOffStatus()
        {
            try
            {
                // The editing-mode handler is detached while the gating-off state is pushed into
                // the parameters and reattached at the end, even when an exception occurs in
                // between.
                editingMode.ValueChanged -= this.editingMode_ValueChanged;
                // Example: with the stored flag false, motor running true and injection false, the
                // result is true, so the parameters receive "True". A second call with the same
                // inputs does nothing.
                bool motorRunStatus = this.motorRunningStatus.AsBoolean();
                bool currentInjStatus = this.currentDCInjection.AsBoolean();
                if (gatingOffActivated != (motorRunStatus || currentInjStatus))
                {
                    // The stored flag changes before the parameters are written. A later call with
                    // the same inputs therefore returns early, even if this write was interrupted
                    // or skipped because provider was null.
                    gatingOffActivated = (motorRunStatus || currentInjStatus);
                    // every procedure to call when the gating off status is updated.
                    if (provider != null)
                    {
                        // While the write runs, the operation label shows the gating-off message
                        // and the rolling flag is true. Both are reset after the loop.
                        this.currentOperationLabelAttribute?.ChangeFrom(this, NeraParametersManager.Properties.Resources.UPDATE_GATTINGOFF, true);
                        this.rollingAttrib?.ChangeFrom(this, true, true);

                        // LockUI is raised for the whole loop over the mutable parameters and
                        // lowered after it, even if an exception is thrown inside the loop.
                        IAttribute lockUIParameter = this.deviceModel?.GetConfiguration("UIManagement")?.GetParameter("LockUI")?.GetAttribute("Value");
                        if (lockUIParameter != null)
                        {
                            // The chain through deviceModel uses null-conditional steps. If the
                            // UIManagement configuration or its LockUI parameter is missing, no
                            // lock is raised and the loop still runs.
                            lockUIParameter.ChangeFrom(this, true, true);
                        }

                        try
                        {
                            // The list order decides the write order. An empty list still toggles
                            // the label, the rolling flag and LockUI.
                            foreach (IAttribute param in m_MutableParameterList)
                            {
                                // bool.ToString gives "True" or "False", so each attribute
                                // receives that text through ChangeFromString.
                                param.ChangeFromString(this, gatingOffActivated.ToString());
                            }
                        }
                        finally
                        {
                            if (lockUIParameter != null)
                            {
                                lockUIParameter.ChangeFrom(this, false, true);
                            }
                        }

                        // Reached only when the loop completes. An exception from the loop passes
                        // through the inner finally to the outer catch, skipping these two resets.
                        this.currentOperationLabelAttribute?.ChangeFrom(this, String.Empty, true);
                        this.rollingAttrib?.ChangeFrom(this, false, true);


                    }
                }


            }
            catch (Exception)
            {
            }
            finally
            {
                // The null check keeps the finally from throwing when editingMode is unset. In
                // that case the detach at the top has already thrown into the catch.
                if (editingMode != null)
                {
                    editingMode.ValueChanged += this.editingMode_ValueChanged;
                }
            }
        }

        /// <summary>
        /// Initialize the members.
        /// </summary>
        public void InitializeMembers()
        {
            // Runs its lookups only until bMembersInitialized becomes true. Exceptions are
            // discarded, so a failed lookup is repeated on the next call.
            try
            {
                // Skipped once the flag is set or when there is no kernel. The flag is set further
                // down only when the drive identification parameter, the data-set state and the
                // device model were all found.
                if (bMembersInitialized == false && kernel != null)
                {
                    // The system device comes from a fixed path, while the device brick path is
                    // prefixed with the kernel's domain id.
                    systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(SystemBrickPath) as ISystemDevice;
                    DeviceBrick deviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + DeviceBrickPath);
                    // A new protection manager is built on each attempt that gets this far, using
                    // whatever the device brick lookup returned, null included.
                    this.protectionManager = new CommonDtmShared.Protection.ProtectionManager(deviceBrick);
                    if (systemDevice != null)
                    {
                        // Needs neraTopologyHandler, which LoadModelFromResource sets before
                        // calling this method. If the handler is null this line throws, and the
                        // catch ends the attempt.
                        systemDevice.TopologyApplied += neraTopologyHandler.OnTopologyApplied;
                        // Both managers come from the system device. The option board names, the
                        // topology walk and the data-set state below need both to be present.
                        systExtraPMPort = ((IDeviceBrick)systemDevice).ExtraDataParametersManager;
                        systDevicePMPort = ((IDeviceBrick)systemDevice).ParametersManager;
                        if (systExtraPMPort != null && systDevicePMPort != null)
                        {
                            //Get Option Board1 and Option Board2 Name attributes
                            this.optionBoard1NameAttr = systDevicePMPort.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name");
                            this.optionBoard2NameAttr = systDevicePMPort.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name");
                            // Walks Topology, then System_New, then Drive_New to reach
                            // Drive_Identification, while the option board attributes above read
                            // the System_Current tree. A missing level leaves driveIdentParam null
                            // and keeps the brick uninitialised for a retry.
                            IModel topologyModel = systDevicePMPort.GetModel("Topology");
                            if (topologyModel != null)
                            {
                                IConfiguration system_new = topologyModel.GetConfiguration("System_New");
                                if (system_new != null)
                                {
                                    IConfiguration drive_new = system_new.GetSubConfiguration("Drive_New");
                                    if (drive_new != null)
                                    {
                                        driveIdentParam = drive_new.GetParameter("Drive_Identification");
                                    }
                                }
                            }
                            // The as cast gives null when the attribute is of another type, which
                            // also keeps the initialised flag from being set.
                            dataSetState = systExtraPMPort.GetAttribute(DataSetStateAttributePath) as UInt16EnumAttribute;
                            deviceModel = GetModel(DevicePMModelId);
                            // Initialisation counts as done only when these three are found. The
                            // option board names and the environment attributes are not part of
                            // this test.
                            if (driveIdentParam != null && dataSetState != null && deviceModel != null)
                            {
                                bMembersInitialized = true;
                            }

                            // A missing device-states configuration or parameter throws on the
                            // next lines. The catch then ends the method, so functionManager below
                            // is not fetched on that call.
                            IModel envModel = systExtraPMPort.GetModel(ENVIRONEMENT_MODEL_ID);
                            if (envModel != null)
                            {
                                IConfiguration systemConfig = envModel.GetConfiguration(DEVICE_STATES_CONFIG);
                                IParameter param = systemConfig.GetParameter(MOTOR_RUNNING);
                                this.motorRunStatusAttribute = param.GetAttribute("value");
                                param = systemConfig.GetParameter(CURRENT_INJECTION);
                                this.currentInjectionStatusAttribute = param.GetAttribute("value");
                            }
                        }
                    }
                    // Fetched on every attempt that reaches this point, including ones where the
                    // system device was missing.
                    this.functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(FunctionManagerBrickID);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates the parameter value property.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public virtual void UpdateParameterValueProperty(IParameter parameter)
        {
            // Recomputes three flag properties on a parameter's Value attribute.
            // PropertyModifiedcv comes from the attribute's Modified state, PropertyModifiedfs
            // from comparing the interpreter's current value with a default, and
            // PropertyModifiedex is the OR of the two.
            try
            {
                IAttribute baseProperty = null;
                IAttribute changeStateProperty = null;
                IAttribute attributeExportedProperty = null;
                IExtendedAttribute attValue = null;
                INeraInterpreter neraInterpreter = null;

                // A null parameter or a missing Value attribute leaves all three properties null,
                // so nothing is written.
                if (parameter != null)
                {
                    attValue = parameter.GetAttribute("Value");
                    if (attValue != null)
                    {
                        baseProperty = attValue.GetProperty(PropertyModifiedfs);
                        changeStateProperty = attValue.GetProperty(PropertyModifiedcv);
                        attributeExportedProperty = attValue.GetProperty(PropertyModifiedex);
                    }
                }

                bool changeStateValue = false;
                bool modifiedValue = false;
                // cv is written only online and outside pretreatments. Otherwise it stays false
                // here, and ex depends on fs alone.
                if (changeStateProperty != null && !isInPretreatmentsMode && kernel.DtmMode == DtmMode.Online)
                {
                    // calculate cv
                    changeStateValue = attValue.Modified;

                    // save cv
                    changeStateProperty.ChangeFrom(this, changeStateValue, true);
                }
                // fs is recomputed only for DeviceParameter instances; for other parameter types
                // modifiedValue stays false.
                if (baseProperty != null)
                {
                    long rawCurrentValue = 0;
                    long rawDefaultValue = 0;


                    DeviceParameter deviceParam = parameter as DeviceParameter;
                    if (deviceParam != null)
                    {
                        IConfiguration deviceParamConfig = deviceParam.Parent as IConfiguration;
                        if (deviceParamConfig != null)
                        {
                            string configId = deviceParamConfig.Id;
                            // Without an interpreter for the parent configuration, both raw values
                            // stay 0, so in CUS mode fs becomes false.
                            if (this.dicoGpByConfId.ContainsKey(configId))
                            {
                                INeraInterpreter paramInterpreter = this.dicoGpByConfId[configId].ps3Interpreter;
                                if (paramInterpreter != null)
                                {
                                    neraInterpreter = paramInterpreter;
                                    // The current and default raw values are read by parameter id
                                    // from the interpreter of the parameter's own configuration.
                                    rawCurrentValue = paramInterpreter.GetParameterCurrentValue(deviceParam.Id);
                                    rawDefaultValue = paramInterpreter.GetParameterDefaultValue(deviceParam.Id);
                                }
                            }
                        }

                        // When CGTY is exactly CUS, the default comes from the interpreter. For
                        // example, current 50 and default 30 set fs to true, while equal values
                        // set it to false.
                        if (string.Compare(this.cgtyAttribute.AsString(), "CUS", StringComparison.Ordinal) == 0)
                        {
                            modifiedValue = (rawCurrentValue != rawDefaultValue);
                            baseProperty.ChangeFrom(this, modifiedValue, true);
                        }
                        else
                        {
                            // Otherwise the default is the OemConf0Value text. When that value is
                            // null, fs is left as it was and modifiedValue stays false.
                            string defaultForParamForFirmwarePreset = deviceParam.GetAttributeValue("OemConf0Value");

                            if (defaultForParamForFirmwarePreset != null)
                            {
                                string defaultValue = defaultForParamForFirmwarePreset;

                                long realDefaultValue = 0;
                                // Parsed with NumberStyles.Any and the invariant culture. Text
                                // that does not parse leaves 0, which the enum lookup below may
                                // replace.
                                long.TryParse(defaultValue, NumberStyles.Any, CultureInfo.InvariantCulture, out realDefaultValue);

                                // For enumerated values, the default text is looked up among the
                                // interpreter's possible values. A matching key supplies its
                                // integer, and the first match ends the search.
                                if (parameter.GetAttribute("Value") is IEnumerableAttribute && neraInterpreter != null)
                                {
                                    Dictionary<string, int> dicoValuesOfCurrentParam = neraInterpreter.GetParameterPossibleValues(parameter.Id);
                                    if (dicoValuesOfCurrentParam != null)
                                    {
                                        foreach (KeyValuePair<string, int> pair in dicoValuesOfCurrentParam)
                                        {
                                            if (pair.Key == defaultValue)
                                            {
                                                realDefaultValue = pair.Value;
                                                break;
                                            }
                                        }
                                    }
                                }


                                // Example: a current value of 4 and a default label mapping to 4
                                // gives false, while a current value of 5 gives true.
                                modifiedValue = (rawCurrentValue != realDefaultValue);

                                baseProperty.ChangeFrom(this, modifiedValue, true);
                            }
                        }
                    }
                }

                // save ex
                if (attributeExportedProperty != null)
                {
                    // ex is true when either flag is true; for example, fs false and cv true gives
                    // true. When the cv step was skipped, ex mirrors fs.
                    attributeExportedProperty.ChangeFrom(this, (modifiedValue || changeStateValue), true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Transform Real Value To the Displayed Value
        /// </summary>
        /// <param name="relatedAttribute">The related attribute.</param>
        /// <param name="realValue">The real value</param>
        /// <returns>The displayed value</returns>
        public string TransformRealValueToDisplayedValue(IAttribute relatedAttribute, string realValue)
        {
            // The input is returned unchanged unless the attribute is numeric, its configuration
            // has an entry with an interpreter, and the mnemo is known to it. A failure anywhere,
            // including a null attribute, also returns the input.
            string displayedValue = realValue;
            try
            {
                if (relatedAttribute.Parent != null)
                {
                    //This "as" conversion is needed as sometime the relatedAttribute.Parent is of class Parameter.
                    //In this case the cast will fail and the realvalue will be as it is .
                    IParameter transformedParam = relatedAttribute.Parent as IParameter;
                    if (transformedParam != null)
                    {
                        // && binds tighter than ||, so IsNumeric is checked only for enumerated
                        // attributes. The four integer attribute types always pass.
                        if (relatedAttribute is Int16Attribute ||
                            relatedAttribute is Int32Attribute ||
                            relatedAttribute is UInt16Attribute ||
                            relatedAttribute is UInt32Attribute ||
                            relatedAttribute is IEnumerableAttribute && IsNumeric(displayedValue, (transformedParam).Id))
                        {
                            // The parameter's parent must be a configuration whose id is a key in
                            // dicoGpByConfId.
                            IConfiguration transformedParamConfig = transformedParam.Parent as IConfiguration;
                            if (transformedParamConfig != null)
                            {
                                string configId = transformedParamConfig.Id;
                                if (dicoGpByConfId.ContainsKey(configId))
                                {
                                    struct_GP struct_GP = dicoGpByConfId[configId];
                                    // Attributes registered in dicoParamMnemoByAttValue use their
                                    // mapped mnemo. Otherwise only a Conf0Value attribute is
                                    // converted, using its parent parameter's id as the mnemo.
                                    if (struct_GP.dicoParamMnemoByAttValue.ContainsKey(relatedAttribute))
                                    {
                                        INeraInterpreter paramInterpreter = struct_GP.ps3Interpreter;
                                        string mnemo = struct_GP.dicoParamMnemoByAttValue[relatedAttribute];
                                        // The interpreter converts only mnemos it lists; any other
                                        // mnemo keeps the real value.
                                        if (paramInterpreter.ParameterMnemos.Contains(mnemo))
                                        {
                                            long realValueLong = 0;
                                            // A value that does not parse as a long, such as plain
                                            // text, is returned as given.
                                            if (long.TryParse(realValue, NumberStyles.Any, CultureInfo.InvariantCulture, out realValueLong))
                                            {
                                                // The interpreter receives the mnemo and the parsed
                                                // long, and its result replaces the value returned.
                                                displayedValue = paramInterpreter.TransformRealValueToDisplayedValue(mnemo, realValueLong);
                                            }
                                        }
                                    }
                                    else if (relatedAttribute.Id == "Conf0Value") //Configuration extra data
                                    {
                                        INeraInterpreter paramInterpreter = struct_GP.ps3Interpreter;
                                        // For configuration extra data, the attribute's parent id
                                        // serves as the mnemo.
                                        string mnemo = relatedAttribute.Parent.Id;
                                        if (paramInterpreter.ParameterMnemos.Contains(mnemo))
                                        {
                                            long realValueLong = 0;
                                            if (long.TryParse(realValue, NumberStyles.Any, CultureInfo.InvariantCulture, out realValueLong))
                                            {
                                                displayedValue = paramInterpreter.TransformRealValueToDisplayedValue(mnemo, realValueLong);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // This is the single exit point, reached with either the converted text or the
            // unchanged input.
            return displayedValue;
        }

        /// <summary>
        /// Transform the Displayed Value To the Real Value
        /// </summary>
        /// <param name="relatedAttribute">The related attribute.</param>
        /// <param name="displayedValue">The displayed value.</param>
        /// <returns>The real value</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Not critical")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Not critical")]
        public string TransformDisplayedValueToRealValue(IAttribute relatedAttribute, string displayedValue)
        {
            // Works as the reverse of TransformRealValueToDisplayedValue, with one difference.
            // Once a known mnemo is found, a null input or a failed conversion gives null instead
            // of the input.
            string realValue = displayedValue;
            try
            {
                if (relatedAttribute.Parent != null)
                {
                    IParameter transformedParam = relatedAttribute.Parent as IParameter;
                    if (transformedParam != null)
                    {
                        // Same precedence as in the forward method: only enumerated attributes
                        // must pass IsNumeric on the displayed text.
                        if (relatedAttribute is Int16Attribute ||
                                relatedAttribute is Int32Attribute ||
                                relatedAttribute is UInt16Attribute ||
                                relatedAttribute is UInt32Attribute ||
                                relatedAttribute is IEnumerableAttribute && IsNumeric(displayedValue, (transformedParam).Id))
                        {
                            IConfiguration transformedParamConfig = transformedParam.Parent as IConfiguration;
                            if (transformedParamConfig != null)
                            {
                                string idConfiguration = transformedParamConfig.Id;
                                if (dicoGpByConfId.ContainsKey(idConfiguration))
                                {
                                    struct_GP struct_GP = dicoGpByConfId[idConfiguration];
                                    // struct_GP is checked for null here before its maps are read.
                                    if (struct_GP != null)
                                    {
                                        if (struct_GP.dicoParamMnemoByAttValue.ContainsKey(relatedAttribute))
                                        {
                                            INeraInterpreter paramInterpreter = struct_GP.ps3Interpreter;
                                            string mnemo = struct_GP.dicoParamMnemoByAttValue[relatedAttribute];
                                            if (paramInterpreter.ParameterMnemos.Contains(mnemo))
                                            {
                                                try
                                                {
                                                    // realValue is cleared first, so a null displayed
                                                    // value or a throwing interpreter call yields null
                                                    // rather than the input.
                                                    realValue = null;
                                                    if (displayedValue != null)
                                                    {
                                                        // The interpreter result is formatted with the
                                                        // invariant culture before being returned as text.
                                                        realValue = Convert.ToString(paramInterpreter.TransformDisplayedValueToRealValue(mnemo, displayedValue), CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                catch
                                                {
                                                    //Would mean some non numeric were sent in place of numeric.
                                                    //This needs to be handled for Enum type rejection for TBR and TBR2
                                                    //as the handler is called before the actual value is updated in GUI.
                                                    realValue = null;
                                                }
                                            }
                                        }
                                        else if (relatedAttribute.Id == "Conf0Value") //Configuration extra data
                                        {
                                            // For configuration extra data, the parent parameter
                                            // id is the mnemo, as in the forward method.
                                            string mnemo = relatedAttribute.Parent.Id;
                                            INeraInterpreter paramInterpreter = struct_GP.ps3Interpreter;
                                            if (paramInterpreter.ParameterMnemos.Contains(mnemo))
                                            {
                                                try
                                                {
                                                    // Follows the same null-on-failure rule as the
                                                    // mapped branch above.
                                                    realValue = null;
                                                    if (displayedValue != null)
                                                    {
                                                        realValue = Convert.ToString(paramInterpreter.TransformDisplayedValueToRealValue(mnemo, displayedValue), CultureInfo.InvariantCulture);
                                                    }
                                                }
                                                catch
                                                {
                                                    realValue = null;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Example: an Int16 attribute whose mnemo the interpreter lists gets the interpreter's
            // raw value as text. A string attribute, or one whose configuration is not in
            // dicoGpByConfId, returns the displayed text as given.
            return realValue;
        }
    }
}
