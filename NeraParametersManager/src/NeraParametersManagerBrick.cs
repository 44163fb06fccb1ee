/*
 * Holds the state of a parameter-manager brick: path strings that address models, configurations,
 * groups and attributes, cached attribute references, flags for the loading, consistency and
 * topology modes, and read-only accessors over internal lists and dictionaries.
 * DoLoadConfiguration runs the base loading first, then reads three file paths from child elements
 * of the configuration document's root through SetDllPathFromXml, and only then creates the
 * parameter manager port. LoadingData marks that a saved project is being opened and switches
 * consistency off around the base loading, then switches it back on. It then refreshes brick and
 * network parameters, protection status, persisted attributes and read-only properties, and may
 * raise the kernel's control-interface flag. If any step throws, consistency is re-enabled before
 * the exception propagates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DD.SysDev.Architecture;
using ParametersManager;
using ParametersManager.Valorizations;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Attributes.Enum;
using Kernel;
using CommonDtmComponent.CommonDtmParameterManager;
using ArchitectureLayer;
using ArchitectureLayer.Services;
using GUIManager.Common;
using DD.FM.Architecture;
using CommonDtmShared.Protection;
using CommonDtmComponent;
using CommonDtmInterfaces.CommonInterfaces;
using CommonDtmShared;
namespace NeraParametersManager
{
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        #region constants
        /// <summary>
        /// Identifiers here separate segments with '#'; attribute paths chain MDL#, CFG#, PRM#,
        /// GRP# and ATB# segments with '|', the same form LoadingData passes to GetAttribute on the
        /// extra-data port.
        /// </summary>
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Starts with '#' and carries no leading segment; the device brick id below is the same
        /// text with "NERA" in front of it.
        /// </summary>
        private const string DeviceBrickPath = "#DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Text of an XML fragment holding one empty element, not a path.
        /// </summary>
        private const string OnParameterChangedRoot = "<OnParameterChanged/>";
        /// <summary>
        /// Model id; DriveProtocolPath begins with this same model name, while most other attribute
        /// paths here start in the Environment model.
        /// </summary>
        private const string DevicePMModelId = "DeviceParameters";
        private const string ValidModified = "VALID_MODIFIED";
        //Attribute path.
        private const string AttributeConnexionPath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value";
        private const string DeviceNameAttributePath = @"MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        private const string SynchronizationStatusAttributPath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string CurrentoperationLabel = @"MDL#Environment|CFG#DTMStatusBar|PRM#CurrentOperation_Area|ATB#label.Text";
        private const string RollingModeattr = @"MDL#Environment|CFG#DTMStatusBar|PRM#ProgressAction_Area|ATB#progressBar.UseRollingMode";
        //Id of brick.
        private const string NeraDeviceBrickId = "NERA#DEV#Drive#DeviceModule.DD.Device";

        private const string FunctionManagerBrickID = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        private const string CurrentUcPath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentUC";
        private const string DataSetStateAttributePath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DeviceConfigurationStatus|ATB#DataSetState.Value";
        private const string ProcessParameterModifiedAttributePath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ProcessParameterModified";
        private const string ETHERNET_IP_ID = "6cd80f51-019d-4e60-aeac-b10144943b4b";
        private const string MODBUS_TCP_ID = "59629a41-285f-11db-a98b-0800200c9a66";
        /// <summary>
        /// Addresses an attribute inside the DeviceParameters model rather than the Environment
        /// model used by the state paths around it.
        /// </summary>
        private const string DriveProtocolPath = "MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#DriveProtocol|ATB#Value";
        private const string PresetConfigPath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#PresetActive";
        private const string PresetGroupName = "PresetParameterGroup";
        /// <summary>
        /// Addresses the SystemFunctions model, so it must be resolved against a port that exposes
        /// that model.
        /// </summary>
        private const string RefreshConfiStatusAtbPath = @"MDL#SystemFunctions|CFG#SystemDeviceFunctions|CFG#RefreshConfiguration|PRM#Status|ATB#enabled";
        private const string DtmSyncAttbValuePath = @"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value";
        //profiles? 100/101
        private const string AssemblyProfile100101 = "100/101AssemblyProfile";
        //topology
        private const string TOPOLOGY_PROVIDER_PATH = "{0}#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        /// <summary>
        /// Ends at a PRM segment with no ATB segment, so it names a parameter rather than one of
        /// its attributes.
        /// </summary>
        private const string PATH_TMP_DRIVE_IDENTIFICATION="MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification";
        //device status path
        private const string DeviceStatusPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DeviceStatusPanelBuilder";
        //Device registration path(APM)
        private const string deviceRegistrationUpdateValue = "UPDATE";
        /// <summary>
        /// An attribute field declared among the constants; it starts out null until it is
        /// assigned.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute DeviceStatusAttrib;
        private const string deviceRegistrationStagePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ApmRegistrationStage";

        private const string RegistrationTextDataPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#RegistrationTxtData";
        /// <summary>
        /// Same text as EXTRADATAPM_SYSTEM without the "NERA#" prefix, so it has to be combined
        /// with a system prefix before it names a full brick id.
        /// </summary>
        public const string ExtraDataPath = "SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string apmLockenabledAttribPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#APMLockEnabled";
        private const string deviceCreationStatusAttribPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DeviceCreationInProgress";
        private ParametersManager.Valorizations.Attributes.IAttribute RegistrationTextAttrib;
        private const string RegistrationFilePath = "Service:/Registration.txt";
        //to update process parameter modified attribute
        ParametersManager.Valorizations.Attributes.IAttribute processParameterModifiedAttribute; //to update process parameter modified attribute
        /// <summary>
        /// Initialised to an empty dictionary rather than null, so callers can look up or add
        /// without a null check; keys are ints, so a repeated key with Add throws.
        /// </summary>
        private Dictionary<int, string> modbusAddressParameterId = new Dictionary<int, string>();

        //Preset
        private const string IsHandshakeDoneAttributePath = @"MDL#Environment|CFG#AdditionnalStates|CFG#ProtectionStates|ATB#IsHandshakeDone";

        /// <summary>
        /// Also starts empty rather than null; values are stored as long.
        /// </summary>
        private Dictionary<string, long> presetParamValuePair = new Dictionary<string, long>();

        // Constants used to search in model
        private const string PropertyReadonly = "ReadOnly";
        /// <summary>
        /// Attribute and property names used as keys when searching parameters in a model, not full
        /// paths.
        /// </summary>
        private const string AttributeConfneedgpinstance = "NeedGpInstance";
        private const string AttributeFactoryvalue = "FactoryValue";
        private const string AttributeMnemo = "Mnemo";
        private const string AttributeValue = "Value";
        private const string AttributeUserfsvalue = "UserFactoryValue";
        private const string RangeChangedAttributeName = "RangeChanged";

        private const string AttributeShortlabel = "ShortLabel";
        private const string PropertyModifiedfs = "ModifiedFS";
        private const string PropertyModifiedcv = "ModifiedCV";
        private const string PropertyModifiedex = "ModifiedEx";
        private const string ConfUnitId = "UNITS";
        private const string GatingOff = "GatingOff";
        private const string simulationModeActiveAttribPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#SimulationModeActive";
        private const string AP25VALUEIS3 = "3";

        /// <summary>
        /// Group id that LoadingData looks up in deviceModel.
        /// </summary>
        private const string MYMENU_GROUP = "MyMenu";
        /// <summary>
        /// Group ids for named parameter groups, used as lookup keys by name.
        /// </summary>
        private const string CommandAndReferenceGroup = "CommandRefParam";
        private const string AlmeRixParametersGroup = "V0_AlmeRix";
        private const string GenericFunction_Group = "GenericFunction";
        private const string AFE_Group = "AFE";
        private const string Full_Group = "Full";
        private const string CompleteSettings_Group = "CompleteSettings";
        /// <summary>
        /// Key that ActiveGP reads from DicoGpByConfId; an entry for it must exist before ActiveGP
        /// is read.
        /// </summary>
        private const string _ramConfigurationId = "RAM";
        private const string _visibilityConfigurationId = "ParameterVisibility";
        /// <summary>
        /// Both flags start false and are cached alongside the matching attribute references
        /// declared just below.
        /// </summary>
        private bool isItContinueInLockedMode = false;
        private bool isServiceSparepartManagement = false;
        
        private ParametersManager.Valorizations.Attributes.IAttribute continueInLockMode;
        private ParametersManager.Valorizations.Attributes.IAttribute ServiceSparepartManagement;
        /// <summary>
        /// Public so that other code can read and write it directly.
        /// </summary>
        public bool obSlotChanged = false; // for EXM_22502 
        /// <summary>
        /// LoadingData sets this to true as its first step, so it is already true even when the
        /// load later throws.
        /// </summary>
        public bool openingTheSavedProject = false; //EXM_25208

        private const string ParametersManagerServicesId = "ParametersManagerServices";
        /// <summary>
        /// Compared with == in IsOnline, so the match is exact and case-sensitive.
        /// </summary>
        private const string SynchronizedYes = "YES";
        private const string SwitchingParameterSuffix = "_SwitchingParameter";
        private const string RegistrationStatus = "RegistrationStatus";
        private const string APMLSTD = "APMLStandard";
        private const string MOTOR_RUNNING = "MotorRunning";
        private const string CURRENT_INJECTION = "CurrentInjection";
        private const string DEVICE_STATES_CONFIG = "DeviceStates";
        private const string ENVIRONEMENT_MODEL_ID = "Environment";
        #endregion constants

        #region Members
        /// <summary>
        /// Exposed read-only through the Released property.
        /// </summary>
        private bool m_Released;
        /// <summary>
        /// Mode flags; each starts false.
        /// </summary>
        private bool bParameterInitialisationInProgress = false;
        private bool uploadInProgress = false;
        private string ps3PamDllPath;
        public string wrapperDllPath;
        private string DiagnosticEtherFilePath;
        // Represent if we are in loading model mode
        private bool bModelIsLoading = false;
        // Represent if we are in pretreatmenst mode
        private bool isInPretreatmentsMode = false;
        // Represent if we are in loading configuration mode
        private bool bAConfIsLoading = false;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool gpAccessInProgressNotifNotAllowed = false;
        /// <summary>
        /// Protected, so derived classes can read and replace it.
        /// </summary>
        protected IAttribute currentUCAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute _isHandshakeDoneAttribute;
        private bool isOptionBoard;
        /// <summary>
        /// Public, so the flag can be set from outside this class.
        /// </summary>
        public bool isEthernetParametersUpdationToBeSkipped;
        #region Edition Attributes

        private IAttribute refreshConfigStatusAtb;
        private IAttribute dtmSyncAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute editingMode;
        private ParametersManager.Valorizations.Attributes.IAttribute compMode;
        private ParametersManager.Valorizations.Attributes.IAttribute allowModification;
        #endregion

        #region Members
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool bMembersInitialized = false;

        // Architecture brick of the current  system device instance
        private ISystemDevice systemDevice;

        // Current actif special-configuration for the current system device instance

        private ParametersManager.Valorizations.Configurations.IConfiguration specialConfiguration;

        // Attribute

        public ParametersManager.Valorizations.Attributes.Enum.UInt16EnumAttribute dataSetState;
        /// <summary>
        /// Typed string and boolean attributes, unlike most fields here which are held through the
        /// IAttribute interface.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.StringAttribute currentOperationLabelAttribute;
        private ParametersManager.Valorizations.Attributes.BooleanAttribute rollingAttrib;

        #region Urgency file Attribute
        /// <summary>
        /// Cached attribute references; each is null until assigned.
        /// </summary>
        private IAttribute fdrStatusAttribute;
        #region Embedded Urgency file Attribute
        private IAttribute fds0ValueAttribute;
        private IAttribute fdr0ValueAttribute;


        private IAttribute fds1ValueAttribute;
        private IAttribute fdr1ValueAttribute;
        #endregion
        #endregion

        #region PS3 PM Attribute
        private IAttribute ap25Attribute;
        #endregion
       
        private ParametersManager.Valorizations.Attributes.IAttribute connexionAttribute;
        /// <summary>
        /// Read by IsOnline; while it is null the brick reports itself offline.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute synchronizationAtt;
        private ParametersManager.Valorizations.Attributes.IAttribute apmLockEnabledAtt;
        private ParametersManager.Valorizations.Attributes.IAttribute simulationModeActiveAtt;
        private ParametersManager.Valorizations.Attributes.IAttribute deviceCreationStatusAtt;
        // for topology
        private ParametersManager.Valorizations.Attributes.IAttribute cgtyAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute optionBoard1NameAttr;
        private ParametersManager.Valorizations.Attributes.IAttribute optionBoard2NameAttr;

        //EXM_DE53725
        private ParametersManager.Valorizations.Configurations.IConfiguration switchingConfiguration;
        /// <summary>
        /// Public flag that starts false.
        /// </summary>
        public bool modifyTopologyInProgress = false; //EXM_50933
        
        private ParametersManager.Valorizations.Attributes.IAttribute activeParameterSetAttribute;

        #region Command and Reference Group attributes
        private ParametersManager.Valorizations.Attributes.IAttribute commandActiveAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute frhAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute il1rAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cmdAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cmd1Attribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cmd2Attribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cmd3Attribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cmd4Attribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cha1Attribute;
        private ParametersManager.Valorizations.Attributes.IAttribute cha2Attribute;
        private ParametersManager.Valorizations.Attributes.IAttribute rcbAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute rfcAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute floAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute ccsAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute CmdAndRefRelatedRcbAttrib;
        private ParametersManager.Valorizations.Attributes.IAttribute CmdAndRefRelatedRfcAttrib;
        private ParametersManager.Valorizations.Attributes.IAttribute CmdAndRefRelatedFloAttrib;
        private ParametersManager.Valorizations.Attributes.IAttribute CmdAndRefRelatedCcsAttrib;
        #endregion

        private IAttribute ftdAttribute;

        #region PRODUCT_VALUE

        private IAttribute f2dAttribute;

        #endregion

        #region attributes for DEVICE_STATE_WIDGET

        // NERA Device brick
        private DD.SysDev.Architecture.DeviceBrick neraDeviceBrick;

        /// <summary>
        /// Held by its concrete brick type rather than an interface.
        /// </summary>
        private DD.FM.Architecture.FunctionsManagerBrick functionManager; //beta

        /// <summary>
        /// LoadingData reads this with the null-conditional operator, so a null model skips the
        /// group lookup instead of throwing.
        /// </summary>
        ParametersManager.Valorizations.Model.IModel deviceModel;

        //EXM_28103: other than topology drive others protocol will get the drive from this parameter.
        public ParametersManager.Valorizations.Parameters.IParameter driveIdentParam;
        /// <summary>
        /// Cached status attributes; null until assigned.
        /// </summary>
        private IAttribute currentDCInjection;
        private IAttribute motorRunningStatus;
        ParametersManager.Valorizations.Model.IModel provider;
        #endregion

        private IAttribute presetActive;

        private DD.SysDev.Architecture.SystemDeviceBrick _systemDeviceBrick;
        
        #region DTM Template managers

        /// <summary>
        /// Handler references; each is null until assigned.
        /// </summary>
        private NeraTopologyHandler neraTopologyHandler;
        private NeraDtmParameterHandler neraParameterHandler;
        private NeraIdentificationParametersHandler neraIdentificationParameterHandler;

        #endregion DTM Template managers

        /// <summary>
        /// Held through the V2 handler-manager interface.
        /// </summary>
        private CommonDtmInterfaces.CommonInterfaces.IBaseHandlerManagerV2 _baseHandlerManager;

        public ParametersManager.Valorizations.Attributes.IAttribute motorRunStatusAttribute;
        public ParametersManager.Valorizations.Attributes.IAttribute currentInjectionStatusAttribute;

        /// <summary>
        /// LoadingData reads the control-parameters attribute through this port and skips that step
        /// entirely when the port is null.
        /// </summary>
        private ParametersManager.Architecture.IParametersManagerPort systExtraPMPort;
        /// <summary>
        /// Port field of the same type as systExtraPMPort, held as a separate reference.
        /// </summary>
        private ParametersManager.Architecture.IParametersManagerPort systDevicePMPort;
        #region IAsynchronousService Members
        private CommonDtmInterfaces.IBaseFunctionHandlerManager _baseFunctionHandlerManager ;

        /// <summary>
        /// Null until assigned, unlike the dictionaries above, which are created at declaration.
        /// </summary>
        private List<string> persistedGroupNames;
        private NeraParametersManagerBrick.struct_GP GpOfRAM;
        /// <summary>
        /// Equals "NERA#" followed by ExtraDataPath.
        /// </summary>
        private const string EXTRADATAPM_SYSTEM = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Group and configuration paths inside the ExtraDataPM model; the group paths end in a GRP
        /// segment, the link path in a CFG segment.
        /// </summary>
        private const string servicesGroupPath = @"MDL#ExtraDataPM|GRP#Services|GRP#Services.TVServices";
        private const string panelBuilderGroupPath = @"MDL#ExtraDataPM|GRP#PanelBuilder|GRP#PanelBuilder.TVPanelBuilder";
        private const string apmSeGroupPath = @"MDL#ExtraDataPM|GRP#ApmSe|GRP#ApmSe.TVApmSe";
        private const string servicesLnkConfigurationPath = @"MDL#ExtraDataPM|CFG#Services|CFG#Services.Links";
        private const string servicesPanelID = @"DeviceView.TabsPanel.DeviceServicesPanel";
        private const string ValueAttribute = "Value";
        private ParametersManager.Valorizations.Attributes.IAttribute persistAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute isPS3FdtAttr;
        private ParametersManager.Valorizations.Attributes.IAttribute showPersistCheckboxAttr;
        private List<string> listOfParametersToIgnoreFromGp;
        private ParametersManager.Valorizations.Attributes.IAttribute codaParamValueAttribute;
        private ParametersManager.Valorizations.Groups.IGroup servicesGroup;
        #endregion
        /// <summary>
        /// LoadingData refreshes its data-source status after loading only when this is non-null.
        /// </summary>
        private CommonDtmShared.Protection.ProtectionManager protectionManager;
        
        private NeraDtmParameterHandler neraDtmParameterHandler;
        #endregion Members

        #region consistency related
        /// <summary>
        /// Public constant group id.
        /// </summary>
        public const string cabinetGroupId = "CabIOFunctions";

        // flag of consistency loop
        public bool bConsistencyEnabled=false; //EXM_44640

        /// <summary>
        /// Public configuration reference; null until assigned.
        /// </summary>
        public ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration;
        #endregion

        #endregion Members

        #region parameter manager configuration file related constants
        /// <summary>
        /// Starts with ".\", so it is resolved relative to the process's current working directory,
        /// not the assembly location.
        /// </summary>
        protected const string Ps3ConfigurationXmlValidationSchemaName = @".\data\Schemas\Nera\NeraParametersManager\CD.PS3PM.Config.xsd";
        /// <summary>
        /// Element names that DoLoadConfiguration looks for directly under the document root.
        /// </summary>
        protected const string Ps3PamDllFileXmlNodeName = "Ps3PamDll";
        protected const string WrapperDllFileXmlNodeName = "WrapperDll";
        protected const string DiagnosticEtherFileNodeName = "DiagnosticEtherFile";
        /// <summary>
        /// Name of the XML attribute read from each of those elements to obtain the path.
        /// </summary>
        protected const string OperationsFileXmlAttributeName = "file";
        #endregion parameter manager configuration file related constants

        #region Members

        // This member is added to handle the gating-off case -- where special-configuration should not be applied.
        protected const string SupportsCompareEx = "6";
        /// <summary>
        /// Starts false; the property below has no setter, so only code inside the class can change
        /// it.
        /// </summary>
        protected bool gatingOffActivated = false;
        public bool GatingOffActivated
        {
            get
            {
                // Returns the field directly.
                return gatingOffActivated;
            }
        }
        
        #endregion Members

        #region Properties
        
        /// <summary>
        /// Gets the MutableParameterIdList, to handle special-configuration parameters.
        /// </summary>
        /// <returns>List of parameter-id.</returns>
        public List<string> MutableParameterIdList
        {
            // Returns the list itself, not a copy, so changes made by a caller are seen by this
            // brick.
            get { return m_MutableParameterIdList; }
        }

        public bool Released
        {
            // Read-only view of m_Released.
            get { return m_Released; }
        }
        public Dictionary<string, struct_GP> DicoGpByConfId
        {
            // Returns the dictionary itself, so callers can add or remove entries.
            get { return dicoGpByConfId; }
        }

        public struct_GP ActiveGP
        {
            // Indexes with "RAM"; if the dictionary has no entry under that key, the indexer
            // throws KeyNotFoundException instead of returning a default.
            get { return DicoGpByConfId[_ramConfigurationId]; }

        }

        private bool IsOnline
        {
            get
            {
                // Reads the field once into a local so that the null check and the string
                // comparison use the same reference.
                ParametersManager.Valorizations.Attributes.IAttribute attr = synchronizationAtt;
                // True only when the attribute exists and its text is exactly "YES"; for example
                // "yes" or "YES " both give false.
                return (attr != null && attr.AsString() == SynchronizedYes);
            }
        }
        public List<string> GetEthernetAdvanceList
        {
            // Each of these getters returns the underlying list itself, not a copy, so callers can
            // change its contents.
            get { return _ethernetAdvanceList; }
        }

        public List<string> GetEthernetBasicList
        {
            get { return _ethernetBasicList; }
        }

        public List<string> GetEthernetDeviceParametersBasicList
        {
            get { return _ethernetDeviceParametersList; }
        }

        public List<string> GetPumpProtectionList
        {
            get { return _pumpProtectionList; }
        }

        public List<string> GetProfinetParametersList
        {
            get { return _profinetParametersList; }
        }

        public List<string> GetPumpFunctionsList
        {
            get { return _pumpFunctionsList; }
        }

        public List<string> SecurityParams
        {
            get { return _securityParamList; }
        }
        #endregion Properties

        #region Parameter manager methods
        /// <summary>
        ///  Parameter manager configuration loading.
        /// </summary>
        /// <param name="document">Parameter manager configuration document.</param>
        protected override void DoLoadConfiguration(XmlDocument configDocument)
        {
            // The catch only rethrows, so an exception from any step reaches the caller unchanged.
            try
            {
                // Base loading runs first, so the base class has processed the document before the
                // three paths are read.
                base.DoLoadConfiguration(configDocument);

                // Each call returns an empty string when its element or its "file" attribute is
                // absent, so these fields are never null after a successful pass.
                this.ps3PamDllPath = this.SetDllPathFromXml(configDocument, Ps3PamDllFileXmlNodeName);
                this.wrapperDllPath = this.SetDllPathFromXml(configDocument, WrapperDllFileXmlNodeName);
                this.DiagnosticEtherFilePath =  this.SetDllPathFromXml(configDocument,DiagnosticEtherFileNodeName);

                // The port is created only after base loading and all three paths have been read;
                // if an earlier step throws, the catch below passes the exception on and
                // parameterManagerPort stays unassigned.
                this.parameterManagerPort = new NeraParametersManagerPort(this, this);
            }
            catch (System.Exception)
            {
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
        }

        // Setting the Dll files loaction (used while NDC is To be triggered while opening an Nera project)
        protected string SetDllPathFromXml(XmlDocument configDocument,string XmlNodeName)
        {
            // Default result, returned whenever the node or its attribute cannot be read.
            string dllPath = string.Empty;
            try
            {
                // DocumentElement is null for a document with no root element; the method then
                // returns the empty string.
                if (configDocument.DocumentElement != null)
                {
                    // A bare name as XPath selects a direct child of the root with that name, and
                    // only the first match; for example, with <Root><Ps3PamDll
                    // file="a.dll"/></Root> and "Ps3PamDll", the result is "a.dll".
                    XmlNode DllPathNode = configDocument.DocumentElement.SelectSingleNode(XmlNodeName);
                    // For an element node, Attributes is non-null, so this check mainly guards
                    // against a missing node.
                    if (DllPathNode != null && DllPathNode.Attributes != null)
                    {
                        // If the element has no "file" attribute, the indexer yields null and
                        // .Value throws; the empty catch below absorbs that and the empty string
                        // is returned.
                        dllPath = DllPathNode.Attributes[OperationsFileXmlAttributeName].Value;

                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Any exception in the lookup is swallowed, so callers cannot tell a missing node from
            // a failed read; both give an empty string.
            return dllPath;
        }
       

        /// <summary>
        /// Manage the loading data event of this parameter manager.
        /// </summary>
        /// <param name="dataElement">Xml element to load.</param>
        protected override void LoadingData(XmlElement dataElement)
        {
            try
            {
                // Set before anything else and not reset in this method, so it stays true whether
                // the load succeeds or fails.
                openingTheSavedProject = true;//EXM_25208
                // Consistency is switched off before the base class applies the saved values, so
                // the consistency loop does not run while those values are being loaded.
                DisableConsistency();
                // Base loading of the saved data runs while consistency is disabled.
                base.LoadingData(dataElement);
                
                // EnableConsistency is reached here only when base.LoadingData returns normally; if it
                // throws, the catch below enables consistency and passes the exception on.
                EnableConsistency();

                // These refreshes run after consistency is back on, in this order: brick
                // parameters, then the SNTP, SNMP and community-name parameters.
                UpdateBrickParameters(false);
                UpdateSntpParameter();
                UpdateSnmpParameter();
                UpdateCommunityNameParameters();

                // Take into account of "lock/password" modifications
                if (protectionManager != null)
                {
                    // Applied after the data has loaded, so the protection status reflects the
                    // loaded lock and password values.
                    protectionManager.UpdateDataSourceStatus();
                }

                // Persisted attributes are reset before the read-only properties of the
                // parameters.
                ResetAnyPesistedAttributes();

                ResetReadOnlyPropertyOfParameters();

                if (systExtraPMPort != null)
                {
                    // The path is written inline here rather than as one of the constants above.
                    ParametersManager.Valorizations.Attributes.IAttribute controlParameterStatus = systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ControlParameters");

                    //EXM_DE41775: setting the value of isControlInterfacePlus after Project Upload, downloading file and desynchronization
                    if (controlParameterStatus != null)
                    {
                        // Read once; the flag below is decided on the text of the attribute.
                        string controlparam = controlParameterStatus.AsString();
                        // This block can only raise the flag, never lower it; with the flag false
                        // and text "X" it becomes true, while empty or null text leaves it false.
                        if (kernel.IsControlInterfacePlus == false)
                        {
                            if (!String.IsNullOrEmpty(controlparam))
                            {
                                // Set only when the attribute has a non-empty value and the flag
                                // was still false.
                                kernel.IsControlInterfacePlus = true;
                            }
                        }
                    }

                }
                //EXM 25797
                ParametersManager.Valorizations.Groups.IGroup mymenuGrp = this.deviceModel?.GetGroup(MYMENU_GROUP);
                //EXM_EXM_DE40375 - As per the above jira "MyMenu" to be left as modified if it is having any child parameters.
                //If we are not touching the parameter in mymenuGrp then template will not change the header to modid. Header remains unmodid.
                //This leads to downloading mechanism difference in uploaded and opened project. 
                //Uploaded will always download modified parameters only while in opened project mymenuGrp  keeps unmodified.
                //Hence downloading all parameters in each group of mymenu.
                if (mymenuGrp != null && mymenuGrp.GetParameters() != null && mymenuGrp.GetParameters().Count > 0)
                {
                    // Set only when the group exists and GetParameters returns a non-null,
                    // non-empty collection; GetParameters is called twice in the condition.
                    mymenuGrp.EndModification = true;
                }
            }
            catch (System.Exception)
            {
                // If a refresh after EnableConsistency throws, for example UpdateSntpParameter,
                // EnableConsistency has already run and is called a second time here.
                EnableConsistency();
                // Rethrows the original exception after consistency is restored;
                // openingTheSavedProject stays true.
                throw;
            }
        }

       
        #endregion Parameter manager methods
    }
}
