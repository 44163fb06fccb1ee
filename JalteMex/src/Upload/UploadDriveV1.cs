/*
 * Reads a drive's stored configuration back into the project as a synchronous device service that
 * runs in three stages and shares state through fields. BeforeExecute builds the progress
 * document, caches the supported-file dictionary and model attributes, disables model consistency,
 * connects, and records the project's IP settings. DoExecute checks firmware compatibility, reads
 * the drive's protection state and session, unlocks or relocks as needed, and calls
 * LoadFromDevice. LoadFromDevice checks the drive's Ethernet files against the project, downloads
 * a zip package, splits its Conf.pck container into named files, maps each path to an encoder key
 * and writes the bytes into the parameter model. EndExecute re-enables consistency, refreshes
 * counters, IP data and device-status flags, and disconnects. DoExecute and EndExecute depend on
 * fields that only BeforeExecute sets, and when device recovery mode is on, all three stages
 * return at once with success.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.FM;
using DD.FM.Architecture;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using CommonDtmShared.DeviceConfigurationCountersImpl;
using CommonDtmShared.Ethernet;
using CommonDtmShared.PanelBuilder;
using CommonDtmShared.Protection;
using CommonParameterTemplates;
using FMP.FileTransfert;
using Ionic.Zip;
using KernelInterfaces;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;
using NeraParametersManager;
using JalteMex.Common;
using JalteMex.Common.CompatibilityDialogBoxes;
using JalteMex.Properties;
using ValteLix;
using ValteLix.Identification;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using CommonDtmShared.Common;

namespace JalteMex.Upload
{
    /// <summary>
    /// Fields keep their values between runs of the same instance. The progress document, the
    /// file-version dictionary and the config-state parameter are built only while they are null
    /// and are then reused. Flags such as uploadSuccessed, IsRefreshExecuted and the Ethernet
    /// signatures are reset at the start of the stage that fills them.
    /// </summary>
    [DefaultServiceAttribute(true)]
    public class UploadDriveV1 : SynchronousService
    {
        /// <summary>
        /// These strings are compared with the DowngradedMode and CompatibilityMode environment
        /// values. DOWNLOAD_ONLY stops the upload in CheckForFirmwareCompatibility, and the four
        /// compatibility values choose the dialog and the continue result in ShowQuestionBox.
        /// </summary>
        private const string _DOWNLOAD_ONLY_MODE = "DOWNLOAD_ONLY";
        private const string _DRIVE_SUPR_CMPT_MODE = "DRIVE_SUP";
        private const string _DRIVE_LESS_CMPT_MODE = "DRIVE_LESS";
        private const string _DRIVE_INCONST_CMPT_MODE = "DRIVE_INCONSISTENT";
        private const string _DEVICE_INCONST_CMPT_MODE = "DEVICE_INCONSISTENT";

        /// <summary>
        /// The progress document is built once in BeforeExecute as a single OnProgress element with
        /// title and percent attributes. NotifyProgress rewrites those two attributes and sends the
        /// whole document as the event payload, so it cannot run before BeforeExecute has created
        /// it.
        /// </summary>
        private XmlElement onProgressElement;
        private XmlDocument progressDocument;
        private readonly IDeviceBrick systemDeviceBrick;
        private IModel deviceParameterModel;
        private IAttribute currentUCAttribute;
        private IAttribute apmLockEnabledAttribute;
        private IAttribute simModeEnabledAttribute;
        private StringAttribute currentOperationLabelAttribute;
        private StringAttribute operateTimeStampAttribute;
        private readonly IProtocolsManagerPort protocolsManager;
        /// <summary>
        /// Maps an encoder key to its version and is filled once from the DeviceParameters model,
        /// then kept for later runs. BeforeExecute fails while it is still null. LoadFromDevice
        /// passes a file to the model only when the file's mapped key appears here.
        /// </summary>
        private Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;
        private const string UploadDeviceServiceId = "UploadDevice";

        private const string TitleAttributeName = "title";
        private const string PercentAttributeName = "percent";
        private const string _NUTRAL_CMPT_MODE = "NUTRAL";

        protected const string ConnectFromOfflineProject = "ConnectToDevice";
        protected const string ConnectFromHomePage = "CreateProjectOnlineAction";

        private readonly NeraParametersManagerPort neraParametersManagerPort;
        private readonly IDeviceBrick deviceBrick;
        /// <summary>
        /// Filled by ProtectionManager.ReadConfigurationInfo on each DoExecute run. Its Psst value
        /// is cast to a drive state that picks the Secured, Protected or unprotected path.
        /// </summary>
        private ProtectionOptions transferRights;
        private ProtectionManager protectionManager;
        /// <summary>
        /// These three lists are rebuilt on every BeforeExecute and read only by the signature
        /// helpers. confCommonFiles holds names with the .cfg suffix, confFilesInOrderOfValRank
        /// holds the ordered names without it, and commonFiles holds one name without it.
        /// </summary>
        List<string> confCommonFiles;
        List<string> confFilesInOrderOfValRank;
        List<string> commonFiles;
        /// <summary>
        /// The first signature is taken at the start of DoExecute and the second after a successful
        /// upload in EndExecute. Only when the two strings are equal are the configuration counters
        /// and both Ethernet signatures recorded as a drive-to-PC transfer.
        /// </summary>
        string driveSignatureBefore;
        string driveSignatureAfter;
        IAttribute continueLockedMode;
        /// <summary>
        /// Set by DoExecute from the result of LoadFromDevice and read by EndExecute to decide
        /// whether any post-upload work runs. DoExecute and LoadFromDevice both reset it to false
        /// first.
        /// </summary>
        bool uploadSuccessed = false;
        /// <summary>
        /// dictionaryOfUploadedFilesAndData holds the zip entries keyed by bare file name.
        /// dictionaryOfFileNameAndData holds the files split out of Conf.pck, keyed by path without
        /// a leading slash, plus every other zip entry.
        /// </summary>
        Dictionary<string, byte[]> dictionaryOfFileNameAndData;
        Dictionary<string, byte[]> dictionaryOfUploadedFilesAndData;
        /// <summary>
        /// Number of supported files. It scales transferred bytes into progress in
        /// NotifyUploadProgressStatus and is the total passed to NotifyProgress at the end of
        /// LoadFromDevice.
        /// </summary>
        uint dictionaryOfFileNamesAndTheirVersionCount;
        /// <summary>
        /// Set in BeforeExecute from RAM parameter O1CT and left unchanged when that value cannot
        /// be read. It selects option rather than embedded Ethernet data in the IP checks, adds the
        /// option signature to ComputeConfigurationSignature and adds the Dpac group refresh after
        /// upload.
        /// </summary>
        bool communicationCardExists;
        /// <summary>
        /// True only while an entry name inside Conf.pck is being copied. If that copy throws, the
        /// flag stays true and GetMoreInformationMessage chooses the file-path error text instead
        /// of the generic one.
        /// </summary>
        bool failedReadingFilePath;
        /// <summary>
        /// Last percent sent. NotifyProgress raises an event only when the newly computed percent
        /// differs from it.
        /// </summary>
        private ushort progressValue;
        /// <summary>
        /// Hex text of the embedded and option Config.sig files found in the package, written to
        /// the config-state parameter in EndExecute. BeforeExecute clears both, so a package that
        /// lacks them leaves empty strings.
        /// </summary>
        string ethernetSignature;
        private const string PARAMETER_VALUES_TO_UPDATE_FROM_DRIVE_GROUP = "ParameterValuesToUpdateFromDrive";
        private const string PresetGroupName = "PresetParameterGroup";
        /// <summary>
        /// Fetched once from the DeviceConfigStateManagement configuration and kept. EndExecute
        /// stores the Ethernet signatures in it, and it is reset to default values whenever the
        /// project and device IP settings differ after upload.
        /// </summary>
        DeviceConfigStateParameters configStateParam;
        private IAttribute fdtIdentification;

        /// <summary>
        /// Attribute paths in the MDL#, CFG#, PRM#, ATB# form, resolved through the root device's
        /// environment manager or the topology parameters manager depending on the caller.
        /// </summary>
        private const string CurrentoperationLabel = "MDL#Environment|CFG#DTMStatusBar|PRM#CurrentOperation_Area|ATB#label.Text";
        private const string VGPPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";
        private const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
        private const string OperateTimeStamp = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#OperateSettingPanelTimeStamp|ATB#value";
        private const string DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        private const string DOWNGRADEDMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";
        /// <summary>
        /// A format string whose three {0} placeholders all take DRIVE_NERA. ValidateUpload
        /// therefore reads
        /// MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_EFW1.
        /// </summary>
        private const string _EFW1AttributePath = "MDL#Topology|CFG#System_Current|CFG#{0}_Current|PRM#{0}_Identification|ATB#{0}_EFW1";
        private const string FUNCTION_BRICK_PATH = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";

        private const string FdtToolIdentificationPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name";
        private const string COMPATIBILITYMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#CompatibilityMode|ATB#value";
        private const string DRIVE_NERA = "Drive";
        private FunctionsManagerBrick functionManager;
        private bool _isDtrModeEnabled = false;

        /// <summary>
        /// When this attribute reads true in engineering mode, DoExecute works with the stored
        /// password instead of asking the user.
        /// </summary>
        private string continueInLockmodePath = "MDL#Environment|CFG#ProtectionStates|PRM#ContinueInLockMode|ATB#value";
        private const string CurrentUCPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentUC";
        /// <summary>
        /// Compared with the third segment of a Security path in LoadFromDevice to choose one of
        /// the two Profinet security policy keys.
        /// </summary>
        private const string O1CTValueforProfinetV1 = "PNT";
        private const string O1CTValueforProfinetV2 = "PNT2";
        private const string DpacSupportedParameters = "DpacSupportedParameters";
        /// <summary>
        /// Refreshed from O1CT in UploadConfPackageFile and read by the progress thread to choose
        /// its divisor. While it is empty, the thread reports nothing.
        /// </summary>
        string o1ctValue = string.Empty;
        private const string NeraEthernetIdentifierService = "NeraEthernetIdentifierService";
        /// <summary>
        /// Stop flag shared with the progress thread. It is cleared before a transfer and set again
        /// once the transfer returns or throws.
        /// </summary>
        bool uploadFileExecutionCompleted = false;
        /// <summary>
        /// projectEthernetInfo is captured before the upload and the two device values are read
        /// after it. CheckIPRelatedInfoAfterUpload compares them and AddObjectToString serializes
        /// them.
        /// </summary>
        EthernetInfo projectEthernetInfo;
        EthernetInfo deviceEmbeddedEthernetInfo;
        EthernetInfo deviceOptionEthernetInfo;
        string optEthernetSignature;
        /// <summary>
        /// Reset to true at the start of each DoExecute. LoadFromDevice sets it to false when it
        /// stops at validation or the user declines, and EndExecute then skips the post-upload
        /// refresh.
        /// </summary>
        private bool IsRefreshExecuted = true;
        /// <summary>
        /// Initializes a new instance of the <see cref="UploadDriveV1"/> class.
        /// </summary>
        /// <param name="serviceOwner">The service owner.</param>
        public UploadDriveV1(IDeviceBrick serviceOwner)
          : base(UploadDeviceServiceId, serviceOwner)
        {
            // With a null owner every readonly field stays null and the protection objects are not
            // created. DoExecute re-creates transferRights when it is null but calls
            // protectionManager directly.
            if (serviceOwner != null)
            {
                deviceBrick = serviceOwner;
                systemDeviceBrick = deviceBrick.GetRootDevice();
                // The as cast yields null when the parameters manager is of another type.
                // BeforeExecute then cannot fill the file-version dictionary and returns false,
                // and the consistency calls guarded by this port are skipped.
                neraParametersManagerPort = deviceBrick.ParametersManager as NeraParametersManagerPort;

                protocolsManager = serviceOwner.ProtocolsManager;
                protectionManager = new ProtectionManager((DeviceBrick)deviceBrick);
                transferRights = new ProtectionOptions();
            }
        }

        /// <summary>
        /// Executed before the service.
        /// </summary>
        /// <returns>The service result.</returns>
        public override bool BeforeExecute()
        {

            // Recovery mode is read first. When the environment manager is missing, the flag keeps
            // its value from the previous run. In recovery mode this method returns true without
            // calling base.BeforeExecute, and none of the preparation below happens.
            if (systemDeviceBrick?.ExtraDataParametersManager != null)
            {
                _isDtrModeEnabled = systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();
            }

            if (_isDtrModeEnabled)
            {
                return true;
            }

            // The progress document is created only once per instance. Later runs reuse the same
            // element, and NotifyProgress overwrites its attributes.
            if (progressDocument == null)
            {
                progressDocument = new XmlDocument();

                onProgressElement = progressDocument.CreateElement("OnProgress");

                progressDocument.AppendChild(onProgressElement);

                XmlAttribute titleAttribute = progressDocument.CreateAttribute(TitleAttributeName);

                // Add the attribute to the element
                onProgressElement.Attributes.Append(titleAttribute);

                XmlAttribute percentAttribute = progressDocument.CreateAttribute(PercentAttributeName);

                // Add the attribute to the element
                onProgressElement.Attributes.Append(percentAttribute);
            }

            if (neraParametersManagerPort != null)
            {
                // The dictionary is loaded only while it is null. If the DeviceParameters model is
                // missing, it stays null, this run fails at the return below, and the next run
                // tries again.
                if (dictionaryOfFileNamesAndTheirVersion == null)
                {
                    deviceParameterModel = neraParametersManagerPort.GetModel("DeviceParameters");

                    if (deviceParameterModel != null)
                    {
                        dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                    }
                }

                // Consistency stays disabled through the whole upload and EndExecute turns it back
                // on. It is disabled even in a run that returns false because the dictionary is
                // still missing.
                neraParametersManagerPort.DisableConsistency();
            }

            if (systemDeviceBrick != null && systemDeviceBrick.ExtraDataParametersManager != null)
            {
                fdtIdentification = systemDeviceBrick.ExtraDataParametersManager.GetAttribute(FdtToolIdentificationPath);
                // The kernel's function manager fetched here is used only for the equal-data
                // warning in LoadFromDevice. Other dialogs go through the device brick's function
                // manager or the first one DisplayModalDialogBox finds.
                functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(FUNCTION_BRICK_PATH);
                currentUCAttribute = systemDeviceBrick.ExtraDataParametersManager.GetElement(CurrentUCPath) as IAttribute;

                currentOperationLabelAttribute = systemDeviceBrick.ExtraDataParametersManager.GetAttribute(CurrentoperationLabel) as StringAttribute;

                operateTimeStampAttribute =
                   systemDeviceBrick.ExtraDataParametersManager.GetAttribute(OperateTimeStamp) as StringAttribute;

                // The status label starts as UploadingParameters. DoExecute may change it, and
                // EndExecute sets it to the device-status text and finally clears it.
                if (currentOperationLabelAttribute != null)
                {
                    currentOperationLabelAttribute.ChangeFromString(this, JalteMex.Properties.Resources.UploadingParameters);
                }
            }

            // The connection is opened only when a protocol is active. EndExecute disconnects
            // under the same condition.
            if (protocolsManager != null && protocolsManager.GetActiveProtocol() != null)
            {
                protocolsManager.Connect();
            }

            // O1CT decides whether a communication card is present. The value ADV sets the flag,
            // any other readable value clears it, and a missing configuration, parameter or
            // attribute leaves the previous value.
            if (deviceParameterModel != null)
            {
                IConfiguration ramConfig = deviceParameterModel.GetConfiguration("RAM");
                if (ramConfig != null)
                {
                    IParameter o1ctParameter = ramConfig.GetParameter("O1CT");
                    if (o1ctParameter != null)
                    {
                        IExtendedAttribute o1ctValueAttri = o1ctParameter.GetAttribute("Value");
                        if (o1ctValueAttri != null)
                        {
                            if (o1ctValueAttri.AsString() == "ADV")
                            {
                                communicationCardExists = true;
                            }
                            else
                            {
                                communicationCardExists = false;
                            }
                        }

                    }
                }
            }

            // This call must come after the O1CT check because it picks option or embedded
            // Ethernet settings from communicationCardExists. It stores the project's settings
            // before the upload overwrites them.
            CheckIPRelatedInfoBeforeUpload();

            // The three file lists are rebuilt on every run. Their order matters only for
            // confFilesInOrderOfValRank, which GetConfCustomSignature walks in sequence.
            confCommonFiles = new List<string>();
            confCommonFiles.Add("CfgCommonNotFactVar.cfg");
            confCommonFiles.Add("CfgCommonPrm.cfg");
            confCommonFiles.Add("CfgParametersProtectionVar.cfg");
            confCommonFiles.Add("CfgHmiConfigurationsNameVar.cfg");
            confCommonFiles.Add("CfgBaseNotFactVar.cfg");

            confFilesInOrderOfValRank = new List<string>();
            confFilesInOrderOfValRank.Add("CfgCheckCompatNotFactVar");
            confFilesInOrderOfValRank.Add("CfgBaseNotFactVar");
            confFilesInOrderOfValRank.Add("CfgCommonNotFactVar");
            confFilesInOrderOfValRank.Add("CfgCommonPrm");
            confFilesInOrderOfValRank.Add("CfgConfigurationPrm");
            confFilesInOrderOfValRank.Add("CfgMotorPrm");
            confFilesInOrderOfValRank.Add("CfgMotorWithRglConfPrm");
            confFilesInOrderOfValRank.Add("CfgConfWithRglMotorPrm");
            confFilesInOrderOfValRank.Add("CfgProductCommPrm");
            confFilesInOrderOfValRank.Add("CfgNetPrm");
            confFilesInOrderOfValRank.Add("CfgParametersProtectionVar");
            confFilesInOrderOfValRank.Add("CfgHmiParamUserMenuCustomVar");
            confFilesInOrderOfValRank.Add("CfgHmiConfigurationsNameVar");
            confFilesInOrderOfValRank.Add("CfgHmiPresenceTokenMenuVar");
            confFilesInOrderOfValRank.Add("CfgHmiLastModifiedParamVar");
            confFilesInOrderOfValRank.Add("CfgFBUserPrgPrm");

            commonFiles = new List<string>();
            commonFiles.Add("CfgBaseNotFactVar");

            ethernetSignature = string.Empty;
            optEthernetSignature = string.Empty;
            // The config-state parameter is looked up only once. The as cast can yield null, and
            // every later user checks for that.
            if (configStateParam == null && deviceParameterModel != null)
            {
                configStateParam = deviceParameterModel.GetConfiguration("DeviceConfigStateManagement").GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
            }
            // Success requires the file-version dictionary. When it is null the run stops here,
            // even though consistency was disabled and the protocol connected above.
            return dictionaryOfFileNamesAndTheirVersion != null && base.BeforeExecute();
        }

        /// <summary>
        /// Executed after the service.
        /// </summary>
        public override void EndExecute()
        {
            try
            {
                // In recovery mode the early return still passes through the finally, so
                // base.EndExecute runs.
                if (_isDtrModeEnabled)
                {
                    return;
                }
                // UploadInProgress is true while the post-processing below runs and false at the
                // end. An exception in between is caught by the empty catch, which skips every
                // remaining step, including this reset and the disconnect.
                IAttribute uploadInProgress = systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#UploadInProgress");
                if (uploadInProgress != null)
                {
                    uploadInProgress.ChangeFrom(this, true);
                }

                if (neraParametersManagerPort != null)
                {
                    // Re-enables the consistency that BeforeExecute disabled, before any
                    // post-upload work reads the model.
                    neraParametersManagerPort.EnableConsistency();
                }
                bool areSignaturesSame = false;
                // The second signature is read only after a successful upload. Otherwise
                // areSignaturesSame stays false and the counters are not touched.
                if (uploadSuccessed)
                {
                    driveSignatureAfter = DeviceConfigStateCounterUtility.GetSignatureFromDrive(deviceBrick);
                    if (driveSignatureAfter.Equals(driveSignatureBefore))
                    {
                        areSignaturesSame = true;
                    }
                }
                // Post-upload work needs both a successful load and a refresh that was not stopped
                // by validation or by the user.
                if (IsRefreshExecuted && uploadSuccessed)
                {
                    if (deviceBrick != null)
                    {
                        // Counters and both Ethernet signatures are recorded as a drive-to-PC
                        // transfer only when the drive's signature did not change during the run.
                        if (areSignaturesSame)
                        {
                            DeviceConfigStateCounterUtility.UpdateDeviceConfigCounters(deviceBrick, DeviceConfigStateCounterUtility.StateOperation.DRIVE_TO_PC);
                            DeviceConfigStateCounterUtility.UpdateEthernetSignature(configStateParam, ethernetSignature, DeviceConfigStateCounterUtility.StateOperation.DRIVE_TO_PC);
                            DeviceConfigStateCounterUtility.UpdateOptionEthernetSignature(configStateParam, optEthernetSignature, DeviceConfigStateCounterUtility.StateOperation.DRIVE_TO_PC);
                        }
                        // First copies values for the ParameterValuesToUpdateFromDrive group, then
                        // the brick parameters. The Dpac group is handled last, only when a card
                        // is present and the model defines that group.
                        ReadParamsUtility readParamsUtility = new ReadParamsUtility();
                        readParamsUtility.PostUpload(deviceBrick, PARAMETER_VALUES_TO_UPDATE_FROM_DRIVE_GROUP, String.Empty);
                        readParamsUtility.UploadBrickParameters(deviceBrick);
                        if (communicationCardExists)
                        {
                            if (deviceParameterModel?.GetGroup(DpacSupportedParameters) != null)
                            {
                                readParamsUtility.PostUpload(deviceBrick, DpacSupportedParameters, System.String.Empty);
                            }
                        }
                    }
                    // Runs after the model refresh, so the device IP settings it reads reflect the
                    // uploaded data.
                    CheckIPRelatedInfoAfterUpload();
                }

                if (currentOperationLabelAttribute != null)
                {
                    currentOperationLabelAttribute.ChangeFromString(this, JalteMex.Properties.Resources.CHECKING_DEVICE_STATUS);
                }

                //Check the device status and update the device and read-write options of Drive
                if (deviceBrick != null && deviceBrick.SynchronousServiceExists("CheckDeviceStatusService"))
                {
                    // The service reply must have at least four entries. The first two are parsed
                    // as product family and status word, with unparsable text giving 0. The third
                    // is compared with DeviceStatusDrive values, and the fourth is read as
                    // surge-protector text.
                    object[] results = deviceBrick.ExecuteSynchronousDeviceService("CheckDeviceStatusService");
                    if (results != null && results.Length > 3)
                    {
                        int statusValue;
                        int.TryParse(results[0].ToString(), out int productFamily);
                        int.TryParse(results[1].ToString(), out statusValue);
                        /*Get the apm lock enabled and sim mode enabled attribute*/
                        apmLockEnabledAttribute = systemDeviceBrick.ExtraDataParametersManager.
                                        GetAttribute("MDL#Environment|CFG#" +
                                        "States|CFG#ApplicativeStates|ATB#APMLockEnabled");
                        // Both flags come from the root device's environment manager. Each is
                        // null-checked before every write, so a missing one only skips its own
                        // updates.
                        simModeEnabledAttribute = systemDeviceBrick.ExtraDataParametersManager.
                                     GetAttribute("MDL#Environment|CFG#" +
                                     "States|CFG#ApplicativeStates|ATB#SimulationModeActive");

                        string surgeProtector = results[3].ToString();

                        // Status flags are changed only for product families defined in APMFamily.
                        // Any other family leaves both flags as they were.
                        if (Enum.IsDefined(typeof(APMFamily), productFamily))
                        {
                            // For Updated, simulation is cleared and the lock is set. The
                            // permission test that follows writes the lock flag again, so its
                            // outcome is what remains unless the TST2 or TST3 test overrides it.
                            if (results[2].Equals(DeviceStatusDrive.Updated))
                            {
                                if (simModeEnabledAttribute != null)
                                {
                                    simModeEnabledAttribute.ChangeFrom(null, false, true);
                                }

                                if (apmLockEnabledAttribute != null)
                                {
                                    apmLockEnabledAttribute.ChangeFrom(null, true, true);
                                }
                            }

                            /*Check for permission to add extra tabs*/
                            if (results[2].Equals(DeviceStatusDrive.UpdatedAndPermitted) || statusValue == (statusValue | 0x0800))
                            {
                                // Reached for UpdatedAndPermitted, or when bit 0x0800 of the
                                // status word is set. For example, 0x0805 OR 0x0800 equals 0x0805
                                // and passes, while 0x0005 OR 0x0800 gives 0x0805, which differs
                                // from 0x0005, so the lock is cleared.
                                if (apmLockEnabledAttribute != null)
                                {
                                    apmLockEnabledAttribute.ChangeFrom(null, true, true);
                                }
                            }
                            else
                            {
                                if (apmLockEnabledAttribute != null)
                                {
                                    apmLockEnabledAttribute.ChangeFrom(null, false, true);
                                }
                            }

                            /*Check for Simulation mode enabled*/
                            if (surgeProtector.Equals("TST2", StringComparison.InvariantCultureIgnoreCase) ||
                                surgeProtector.Equals("TST3", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // This check runs last, so TST2 or TST3 in any letter case turns
                                // simulation on and the lock off, whatever the status tests set
                                // before.
                                if (simModeEnabledAttribute != null)
                                {
                                    simModeEnabledAttribute.ChangeFrom(null, true, true);
                                }
                                if (apmLockEnabledAttribute != null)
                                {
                                    apmLockEnabledAttribute.ChangeFrom(null, false, true);
                                }
                            }
                        }
                    }
                }
                if (currentOperationLabelAttribute != null)
                {
                    currentOperationLabelAttribute.ChangeFromString(this, string.Empty);
                }

                // Disconnects under the same active-protocol condition that BeforeExecute used to
                // connect.
                if (protocolsManager != null && protocolsManager.GetActiveProtocol() != null)
                {
                    protocolsManager.Disconnect();
                }
                if (uploadInProgress != null)
                {
                    uploadInProgress.ChangeFrom(this, false, true);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Always runs, after success, after the recovery-mode return, or after a swallowed
                // exception.
                base.EndExecute();
            }
        }


        /// <summary>
        /// Protections the unlock.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="currentAction">The current action.</param>
        private object[] ProtectionUnlock(IDeviceBrick device, int currentAction)
        {
            /* 
             * object[0] - whether execution has succeeded or not
             * object[1] - if an additional relock is needed on exit
             * object[2] - cancel status
             * object[3] - password if already entered, if cancelled its empty string
        */
            object[] results = null;
            // Returns null when the device has no ProtectionUnlock service. Callers treat a null
            // reply like a reply with too few entries and report ERROR_CANNOT_UNLOCK.
            if (device.SynchronousServiceExists("ProtectionUnlock"))
            {
                results = device.ExecuteSynchronousDeviceService("ProtectionUnlock", currentAction);
            }
            return results;
        }



        /// <summary>
        /// Protections the relock.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="userPassword">The user password.</param>
        private void ProtectionRelock(IDeviceBrick device, SecureString userPassword)
        {
            // When the device has no ProtectionRelock service, the relock is skipped without any
            // notice.
            if (device.SynchronousServiceExists("ProtectionRelock"))
            {
                device.ExecuteSynchronousDeviceService("ProtectionRelock", userPassword);
            }
        }

        /// <summary>
        /// Each of these three helpers reads one CommunicationMode attribute and falls back to
        /// false or an empty string when the root device or the attribute is missing. The
        /// environment manager itself is dereferenced without a null check.
        /// </summary>
        private bool DowngradedCom()
        {
            bool downgradedCom = false;
            if (systemDeviceBrick != null)
            {
                IAttribute downgradedComAttribute = systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
                if (downgradedComAttribute != null)
                {
                    downgradedCom = downgradedComAttribute.AsBoolean();
                }
            }
            return downgradedCom;
        }

        private string DowngradedMode()
        {
            string downgradedMode = string.Empty;
            if (systemDeviceBrick != null)
            {
                IAttribute downgradedModeAttribute = systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute;
                if (downgradedModeAttribute != null)
                {
                    downgradedMode = downgradedModeAttribute.AsString();
                }
            }
            return downgradedMode;
        }

        private string CompatibilityMode()
        {
            string compatibilityMode = string.Empty;
            if (systemDeviceBrick != null)
            {
                IAttribute compatibilityModeAttribute = systemDeviceBrick.ExtraDataParametersManager.GetElement(COMPATIBILITYMODEPATH) as IAttribute;
                if (compatibilityModeAttribute != null)
                {
                    compatibilityMode = compatibilityModeAttribute.AsString();
                }
            }
            return compatibilityMode;
        }

        /// <summary>
        /// Before the group is cleared, each preset parameter whose MutableValue display text is
        /// neither Never nor Internal has the ReadOnly property of its Value set to false.
        /// Parameters without MutableValue, or with a Value that has no ReadOnly property, are left
        /// unchanged.
        /// </summary>
        private void ClearPresetParameterGroup()
        {
            IGroup presetGroup = deviceBrick.ParametersManager.GetModel("DeviceParameters").GetGroup(PresetGroupName);
            if (presetGroup != null)
            {
                foreach (IParameter parameter in presetGroup.GetParameters())
                {
                    IExtendedAttribute mutableValueAttribute = parameter.GetAttribute("MutableValue");
                    if (mutableValueAttribute != null)
                    {
                        string mutableValue = mutableValueAttribute.AsDisplayedValue();
                        if (!mutableValue.Equals("Never") && !mutableValue.Equals("Internal"))
                        {
                            IAttribute readOnlyProperty = parameter.GetAttribute("Value").GetProperty("ReadOnly");
                            if (readOnlyProperty != null)
                            {
                                readOnlyProperty.ChangeFrom(this, false, true);
                            }
                        }
                    }
                }
                presetGroup.Clear(false);
            }
        }

        /// <summary>
        /// Merge the Uploaded parameters and upper folder parameter file.
        /// </summary>
        private bool LoadFromDevice()
        {
            // Both the result and the progress counter are reset for each load, including the
            // loads that DoExecute makes after an unlock.
            uploadSuccessed = false;
            // Starting at 1 makes a first report of 0 percent differ from the stored value, so
            // NotifyProgress sends it.
            progressValue = 1;

            bool userCancelled;
            // ValidateUpload compares the drive's Ethernet files with the project before anything
            // is overwritten. A declined change sets userCancelled. A result of "no change" needs
            // no answer and lets the upload go on. A failed validation the user did not decline
            // takes the branch below, which stops the refresh and shows the equal-data warning.
            bool validationResult = ValidateUpload(out userCancelled);
            // This branch shows the equal-data warning only for a root device that is a
            // SystemDeviceBrick and for which IsPS3FDT is false. It uses a dialog box or a kernel
            // warning, depending on whether the tool identification contains the tested name.
            if (!userCancelled && !validationResult)
            {
                SystemDeviceBrick sysDevice = systemDeviceBrick as SystemDeviceBrick;
                if (sysDevice != null && !sysDevice.IsPS3FDT())
                {
                    if (!fdtIdentification.AsString().Contains("Unity"))
                    {
                        // this is only for Itools hence assuming for now it's always Local.
                        MsgConf msg = new MsgConf(MsgIco.Warning, MsgStyle.Classic, MsgBt.Ok, Resources.Message_Title_Upload_Status);
                        List<string> sMessage = new List<string> { Resources.Message_Refresh_Warn_EqualData };
                        functionManager.DisplayMessageDialogBox(msg, sMessage);
                    }
                    else
                    {
                        kernel.ServicesManager.NotifyError(ErrorLevel.WARNING, Resources.Message_Refresh_Warn_EqualData);
                    }
                }
                // Returns true here, because it negates a false validation result, while
                // IsRefreshExecuted is false. DoExecute therefore records success, but EndExecute
                // skips the post-upload refresh.
                IsRefreshExecuted = false;
                return !validationResult;
            }

            // When the user declines, the method returns false and nothing on the drive is read.
            if (userCancelled)
            {
                IsRefreshExecuted = false;
                return !userCancelled;
            }

            // Names the stage or file being processed, so the error dialog in the catch can point
            // at where the failure happened.
            string failedArea = string.Empty;
            try
            {
                /*Clear Preset parameter group*/
                ClearPresetParameterGroup();

                // Fixes the total used for progress before the transfer starts, because the
                // progress thread reads this count.
                dictionaryOfFileNamesAndTheirVersionCount = (uint)(dictionaryOfFileNamesAndTheirVersion.Count);

                // Set Operate timestamp not sure why this was here anyhow.
                DateTime testDateTime = DateTime.Now;
                // The timestamp is written with the current culture: day without a leading zero,
                // full month name, 12-hour time and an AM or PM designator.
                if (operateTimeStampAttribute != null)
                {
                    operateTimeStampAttribute.ChangeFrom(this, testDateTime.ToString("d MMMM yyyy hh:mm:ss tt"));
                }

                Stopwatch timer = new Stopwatch();

                timer.Start();
                byte[] confPackageFileData = UploadConfPackageFile("User:/Drive/Conf/ConfPackage.cfg");
                timer.Stop();
                timer.Reset();

                // A null or empty package skips both unzipping and decoding, and uploadSuccessed
                // stays false.
                if (confPackageFileData != null && confPackageFileData.Length > 0)
                {
                    timer.Start();

                    failedArea = "ConfPackage.cfg";

                    // Unzipping must come first, because decoding reads the dictionary of zip
                    // entries that this step builds.
                    UnZipTheConfPackageFile(confPackageFileData);

                    timer.Stop();

                    timer.Start();

                    failedArea = "DecodeThePckAndCompatibilityFiles";

                    DecodeThePckAndCompatibilityFiles();

                    failedArea = string.Empty;

                    timer.Stop();
                    // Success is set once decoding finishes, before the files reach the model. An
                    // exception in the loop below sets it back to false.
                    uploadSuccessed = true;
                }

                // Each decoded path is mapped to an encoder key (adaptedKey) and a configuration
                // key (confAdaptedKey). A path that matches no rule leaves adaptedKey null and is
                // skipped.
                if (dictionaryOfFileNamesAndTheirVersion != null && dictionaryOfFileNameAndData != null)
                {
                    foreach (var keyValuePair in dictionaryOfFileNameAndData)
                    {
                        string adaptedKey = null;
                        string confAdaptedKey = null;
                        // This dictionary of data can contain compatibility files as well which should not be
                        // processed as part of DIC it should go to PMS and update the model
                        string fileName = keyValuePair.Key;

                        failedArea = fileName;

                        if (fileName.Equals("PrdConfigPackCompat.cfg"))
                        {
                            confAdaptedKey = "PrdConfigPackCompat";
                            adaptedKey = "PrdConfigPackCompat";
                        }
                        else if (fileName.Equals("ConfPreset.ini"))
                        {
                            //PresetDataFile
                            confAdaptedKey = "PresetDataFileEncoder";
                            adaptedKey = "PresetDataFileEncoder";
                        }
                        else
                        {
                            // A path is split on slashes. For example,
                            // Custom/Conf0/CfgMotorPrm.cfg gives three segments: Custom, Conf0 and
                            // CfgMotorPrm.cfg.
                            string[] splittedFileName = fileName.Split(new[] { '/' });

                            if (splittedFileName[0].Equals("Custom") ||
                                splittedFileName[0].Equals("OEM"))
                            {
                                // For that example, the configuration key becomes Custom/Conf0 and
                                // the encoder key becomes CfgMotorPrm, the file name up to its
                                // first dot. Paths with more or fewer than three segments, or
                                // without Conf in the second one, are skipped.
                                if (splittedFileName[1].Contains("Conf") && splittedFileName.Length == 3)
                                {
                                    confAdaptedKey = splittedFileName[0] + "/" + splittedFileName[1];
                                    adaptedKey = splittedFileName[2].Split(new[] { '.' })[0];
                                }
                            }
                            else if (splittedFileName[0].Equals("Modules"))
                            {
                                // Under Modules, EthernetEmb.cfg and ComOption.cfg map to their
                                // own names without the extension. Deeper paths are matched by
                                // segment: a BAS board Config.eth becomes EthernetEmbV2, while the
                                // Config.sig files only supply signatures.
                                if (splittedFileName[1].Equals("EthernetEmb.cfg") ||
                                    splittedFileName[1].Equals("ComOption.cfg"))
                                {
                                    adaptedKey = confAdaptedKey = splittedFileName[1].Split(new[] { '.' })[0];
                                }
                                else if (splittedFileName.Length > 3 && splittedFileName[3].Equals("BAS") &&
                                   splittedFileName[5].Equals("Config.eth"))
                                {
                                    adaptedKey = confAdaptedKey = "EthernetEmbV2";
                                }
                                else if (splittedFileName.Length >= 6 && "1".Equals(splittedFileName[2]) &&
                                   "BAS".Equals(splittedFileName[3]) && "Config.sig".Equals(splittedFileName[5]))
                                {
                                    // BitConverter.ToString gives uppercase hex pairs joined by
                                    // hyphens. For example, the bytes 0x0A and 0xFF become 0A-FF.
                                    ethernetSignature = System.BitConverter.ToString(keyValuePair.Value);
                                }
                                else if (splittedFileName.Length > 5 && splittedFileName[3].Equals("ADV") &&
                                   splittedFileName[5].Equals("Config.eth"))
                                {
                                    // The option Config.eth is used only when its fifth segment
                                    // equals the identifier that GetOptionEthernetIdentifier
                                    // returns, which is IPCL unless the Nera service gives another
                                    // name.
                                    string optEthIdentifier = GetOptionEthernetIdentifier();
                                    if (splittedFileName[4].Equals(optEthIdentifier))
                                    {
                                        adaptedKey = confAdaptedKey = "ComOption";
                                    }
                                }
                                else if (splittedFileName.Length >= 6 && "A".Equals(splittedFileName[2]) &&
                                   "ADV".Equals(splittedFileName[3]) && "Config.sig".Equals(splittedFileName[5]))
                                {
                                    optEthernetSignature = System.BitConverter.ToString(keyValuePair.Value);
                                }


                            }
                            else if (splittedFileName.Length >= 5 &&
                                splittedFileName[0].Equals("Security") && splittedFileName[1].Equals("1") && splittedFileName[2].Equals("BAS"))
                            {
                                // Security paths whose second and third segments are 1 and BAS
                                // need at least five segments. They map to the basic security
                                // policy encoder.
                                adaptedKey = confAdaptedKey = "SecurityPolicyFileEncoder";
                            }
                            else if (splittedFileName.Length >= 5 &&
                                splittedFileName[0].Equals("Security") && splittedFileName[1].Equals("A") && splittedFileName[2].Equals("ADV")
                                && splittedFileName[3].Equals("IPCL"))
                            {
                                // When the option module does not support CAL, continue skips this
                                // file entirely, so the model keeps its current policy.
                                if (!IsOptionModuleSupportsCAL())
                                {
                                    continue;
                                }
                                adaptedKey = confAdaptedKey = "SecurityPolicyFileEncoderAdvEthOption";
                            }
                            else if (splittedFileName.Length >= 5 &&
                                splittedFileName[0].Equals("Security") && splittedFileName[1].Equals("A") && splittedFileName[2].Equals("ADV")
                                && splittedFileName[3].Equals("UAP0"))
                            {
                                if (!IsOptionModuleSupportsCAL())
                                {
                                    continue;
                                }
                                adaptedKey = confAdaptedKey = "SecurityPolicyFileEncoderForDpac";
                            }
                            else if (splittedFileName.Length >= 5 &&
                                splittedFileName[0].Equals("Security"))
                            {
                                // Other Security paths are used only when their third segment is
                                // PNT or PNT2, CAL is supported and the second segment is C or A.
                                // The board check then chooses between the Profinet V2 and the
                                // Profinet option encoder.
                                if (O1CTValueforProfinetV1.Equals(splittedFileName[2]) || O1CTValueforProfinetV2.Equals(splittedFileName[2]))
                                {
                                    ProfinetCompatiblityHandler profinetCompatiblityHandler = new ProfinetCompatiblityHandler(systemDeviceBrick);

                                    if (!IsOptionModuleSupportsCAL())
                                    {
                                        continue;
                                    }
                                    if ("C".Equals(splittedFileName[1]) || "A".Equals(splittedFileName[1]))
                                    {
                                        if (profinetCompatiblityHandler?.IsProfinetV2BoardUsed() == true)
                                        {
                                            adaptedKey = confAdaptedKey = "SecurityPolicyFileEncoderForProfinetV2";
                                        }
                                        else
                                        {
                                            adaptedKey = confAdaptedKey = "SecurityPolicyFileEncoderProfinetOption";
                                        }
                                    }
                                }
                            }
                        }

                        // Only keys the model supports are written. Because this test runs before
                        // the remapping below, the remapped key is not checked again.
                        if (adaptedKey != null && dictionaryOfFileNamesAndTheirVersion.ContainsKey(adaptedKey))
                        {
                            // The last Contains test alone matches all four Ethernet names. VGP 0
                            // selects EthernetEmb, 1 selects EthernetEmbV2, 2 or 3 selects
                            // EthernetEmbV3, and any other text selects EthernetEmbV4. A null VGP
                            // keeps the key, and confAdaptedKey is never changed here.
                            if (adaptedKey.Contains("EthernetEmbV4") || adaptedKey.Contains("EthernetEmbV3") ||
                                adaptedKey.Contains("EthernetEmbV2") || adaptedKey.Contains("EthernetEmb"))
                            {
                                IAttribute vgpAttribute = systemDeviceBrick.ParametersManager.GetAttribute(VGPPath);

                                if (!DowngradedCom())
                                {
                                    if (vgpAttribute != null)
                                    {
                                        if (vgpAttribute.AsString().Equals("0"))
                                        {
                                            adaptedKey = "EthernetEmb";
                                        }
                                        else if (vgpAttribute.AsString().Equals("1"))
                                        {
                                            adaptedKey = "EthernetEmbV2";
                                        }
                                        else if (vgpAttribute.AsString().Equals("2") || vgpAttribute.AsString().Equals("3"))
                                        {
                                            adaptedKey = "EthernetEmbV3";
                                        }
                                        else
                                        {
                                            adaptedKey = "EthernetEmbV4";
                                        }
                                    }
                                }
                                else
                                {

                                    if (vgpAttribute != null)
                                    {
                                        if (vgpAttribute.AsString().Equals("0"))
                                        {
                                            adaptedKey = "EthernetEmb";
                                        }
                                        else if (vgpAttribute.AsString().Equals("1"))
                                        {
                                            adaptedKey = "EthernetEmbV2";
                                        }
                                        else if (vgpAttribute.AsString().Equals("2") || vgpAttribute.AsString().Equals("3"))
                                        {
                                            adaptedKey = "EthernetEmbV3";
                                        }
                                        else
                                        {
                                            adaptedKey = "EthernetEmbV4";
                                        }
                                    }

                                }
                            }

                            // The model receives the key, the version recorded for that key, the
                            // raw bytes, the configuration key and the current use case, which
                            // BeforeExecute must have found.
                            deviceParameterModel.SetFileContent(adaptedKey,
                                                                dictionaryOfFileNamesAndTheirVersion[adaptedKey],
                                                                keyValuePair.Value,
                                                                confAdaptedKey,
                                                                currentUCAttribute.AsString());
                        }

                        failedArea = string.Empty;
                    }
                    // Reporting the total as current yields 100 percent once every file has been
                    // handled.
                    NotifyProgress(Resources.UPLOADING_CONFIG_DATA,
                                   dictionaryOfFileNamesAndTheirVersionCount,
                                   dictionaryOfFileNamesAndTheirVersionCount);
                }
            }
            catch (Exception ex)
            {
                ((DeviceBrick)deviceBrick)?.functionManager?.DisplayComplexDialogBoxNoBorder("ErrorMessageDialog", "Error2001", " ", GetMoreInformationMessage(ex.StackTrace, failedArea));
                // Any failure in unpacking, decoding or writing shows Error2001 with the file
                // list, the failing area and the stack trace, and marks the run as failed.
                uploadSuccessed = false;
            }


            return uploadSuccessed;
        }

        /// <summary>
        /// Returns false when the environment manager or the CAL attribute is missing.
        /// </summary>
        private bool IsOptionModuleSupportsCAL()
        {
            IAttribute isCalOptionCardSupportsCalAttribute = systemDeviceBrick?.ExtraDataParametersManager?.
                GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#CalAttributes|ATB#IsCalOptionCardSupportsCal");
            return isCalOptionCardSupportsCalAttribute != null && isCalOptionCardSupportsCalAttribute.AsBoolean();
        }

        /// <summary>
        /// Builds the detail text. For keys a.cfg and b.cfg with failed area x, it gives the
        /// prefix, then a.cfg and b.cfg each followed by a newline, a blank line, the Failed_Area
        /// label with x, and finally the Stack_Trace label followed by the trace.
        /// </summary>
        private string GetMoreInformationMessage(string stackTrace, string failedArea)
        {
            string message = failedReadingFilePath ? Resources.ErrorReadingFilePath : Resources.ErrorReadingFile;

            if (dictionaryOfFileNameAndData != null)
            {
                foreach (KeyValuePair<string, byte[]> keyValuePair in dictionaryOfFileNameAndData)
                {
                    message = message + keyValuePair.Key + "\n";
                }
            }

            if (failedArea != null && !failedArea.Equals(string.Empty))
            {
                message = message + "\n" + Resources.Failed_Area + failedArea + "\n";
            }
            message = message + "\n" + Resources.Stack_Trace + "\n" + stackTrace;
            return message;
        }

        /// <summary>
        /// Executes the specified arguments.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <returns>The compute of the service result.</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // In recovery mode the service reports success without touching the drive, matching
            // the early returns in the other two stages.
            if (_isDtrModeEnabled)
            {
                return new object[] { true };
            }

            // The signature is taken before any unlock or load so that EndExecute can tell whether
            // the drive changed during the run.
            driveSignatureBefore = DeviceConfigStateCounterUtility.GetSignatureFromDrive(deviceBrick);
            uploadSuccessed = false;
            IsRefreshExecuted = true;
            object[] results = new object[] { true };
            continueLockedMode = systemDeviceBrick.ExtraDataParametersManager.GetElement(continueInLockmodePath) as IAttribute;

            // A failed compatibility check skips everything below, so the reply is false because
            // uploadSuccessed was just reset.
            if (CheckForFirmwareCompatibility() == true)
            {
                ProtectionOptions.CurrentAction currentAction = ProtectionOptions.CurrentAction.CfgMgtAction;
                // currentUCAttribute comes from BeforeExecute and is dereferenced without a check.
                string currentUC = currentUCAttribute.AsString();

                // Use cases ending in ConnectToDevice or CreateProjectOnlineAction count as an
                // offline-mode upload. Any other use case keeps the configuration-management
                // action.
                if (currentUC.EndsWith(ConnectFromOfflineProject) || currentUC.EndsWith(ConnectFromHomePage))
                {
                    currentAction = ProtectionOptions.CurrentAction.UploadInOfflineMode;
                }

                if (transferRights == null)
                {
                    transferRights = new ProtectionOptions();
                }

                // The drive's protection configuration is read into transferRights and pushed to
                // the model before its state is evaluated.
                protectionManager.ReadConfigurationInfo(transferRights);
                protectionManager.UpdateConfigurationIntoToModel(transferRights);

                ProtectionOptions.DriveState currentState = (ProtectionOptions.DriveState)(transferRights.Psst);

                bool isOpenNetwork = false;

                try
                {
                    // A session is opened and closed only when the root device reports IsPS3FDT.
                    // GetSessionInfo is called in every case, and the as cast result is
                    // dereferenced, so the root device must be a SystemDeviceBrick.
                    SystemDeviceBrick systemDevice = (systemDeviceBrick as SystemDeviceBrick);
                    if (systemDevice.IsPS3FDT())
                    {
                        protocolsManager.ExecuteCommunicationService("OpenSession", null);


                    }

                    object[] sessionInfo = protocolsManager.ExecuteCommunicationService("GetSessionInfo", null);

                    // isOpenNetwork becomes the negation of the second entry only when the reply
                    // has exactly two entries and that entry is a bool. Any other reply leaves it
                    // false, which sends a Protected drive to the last branch.
                    if (sessionInfo != null && sessionInfo.Length == 2 && sessionInfo[1] is bool)
                    {
                        isOpenNetwork = !(bool)sessionInfo[1];
                    }
                }
                finally
                {
                    SystemDeviceBrick systemDevice = (systemDeviceBrick as SystemDeviceBrick);
                    if (systemDevice.IsPS3FDT())
                    {
                        protocolsManager.ExecuteCommunicationService("CloseSession", true);


                    }
                }


                // Secured drives always need either the stored password or a user unlock before
                // the load.
                if (currentState == ProtectionOptions.DriveState.Secured)
                {
                    // With ContinueInLockMode true in engineering mode, the stored password is
                    // used without asking. An empty password skips the unlock attempt, and a
                    // failed lock status means no load and no relock.
                    if (continueLockedMode != null && continueLockedMode.AsBoolean() && kernel.DtmMode == DtmMode.EngineeringMode)
                    {
                        SecureString userPassword = protectionManager.ReadPassword();
                        bool lockStatus = false;
                        if (userPassword.Length != 0)
                        {
                            lockStatus = protectionManager.LockUnlockDrive(userPassword);
                        }
                        if (lockStatus == true)
                        {
                            uploadSuccessed = LoadFromDevice();
                            SecureString passwordToRelock = protectionManager.ReadPassword();
                            ProtectionRelock(deviceBrick, passwordToRelock);
                        }
                    }
                    else
                    {
                        // Otherwise the ProtectionUnlock service asks the user. A reply with four
                        // or more entries is read as described at ProtectionUnlock, and anything
                        // shorter or null reports ERROR_CANNOT_UNLOCK.
                        results = ProtectionUnlock(deviceBrick,
                                                       (int)currentAction);
                        if (results != null && results.Length > 3)
                        {
                            uploadSuccessed = false;
                            // A cancelled unlock ends silently with uploadSuccessed false and no
                            // message.
                            if (!(bool)results[2])
                            {
                                // true if so and the password is correct
                                if ((bool)results[0])
                                {
                                    string password = results[3] as string;
                                    currentOperationLabelAttribute.ChangeFromString(this, Resources.UploadParameters);

                                    uploadSuccessed = LoadFromDevice();
                                    if (uploadSuccessed)
                                    {
                                        neraParametersManagerPort.UpdateDeviceNameToEnvModel();
                                    }

                                    // Except in the two connect use cases, the drive is relocked
                                    // with the password the user entered.
                                    if (!currentUC.EndsWith(ConnectFromOfflineProject) && !currentUC.EndsWith(ConnectFromHomePage))
                                    {
                                        SecureString passwordToRelock = ProtectionUtilities.ToSecureString(password);
                                        ProtectionRelock(deviceBrick, passwordToRelock);
                                    }

                                    // When the unlock reply asks for it, a second relock runs with
                                    // the stored password, after any relock above.
                                    if ((bool)results[1])
                                    {
                                        SecureString passwordToRelock = protectionManager.ReadPassword();
                                        ProtectionRelock(deviceBrick, passwordToRelock);
                                    }
                                }
                                else
                                {
                                    kernel.ServicesManager.NotifyError(ErrorLevel.WARNING, Resources.ERROR_CANNOT_UNLOCK);
                                    currentOperationLabelAttribute.ChangeFromString(this, Resources.ERROR_CANNOT_UNLOCK);
                                }
                            }
                        }
                        else
                        {
                            kernel.ServicesManager.NotifyError(ErrorLevel.WARNING, Resources.ERROR_CANNOT_UNLOCK);
                            currentOperationLabelAttribute.ChangeFromString(this, Resources.ERROR_CANNOT_UNLOCK);

                        }
                    }
                }
                else if (currentState == ProtectionOptions.DriveState.Protected && isOpenNetwork != false)
                {
                    // For a Protected drive on an open network, engineering mode with
                    // ContinueInLockMode loads without unlocking, offline mode unlocks first, and
                    // any other mode loads directly.
                    if (continueLockedMode != null && continueLockedMode.AsBoolean() && kernel.DtmMode == DtmMode.EngineeringMode)
                    {
                        uploadSuccessed = LoadFromDevice();
                    }
                    else if (kernel.DtmMode == DtmMode.OfflineMode)
                    {

                        // Offline mode uses the open-network variants of the two actions, chosen
                        // by the same use-case suffix test. Unlike the Secured path, no relock
                        // follows a successful load.
                        currentAction = ProtectionOptions.CurrentAction.CfgMgtActionOpenNetwork;
                        if (currentUC.EndsWith(ConnectFromOfflineProject) || currentUC.EndsWith(ConnectFromHomePage))
                        {
                            currentAction = ProtectionOptions.CurrentAction.UploadInOfflineModeOpenNetwork;
                        }

                        results = ProtectionUnlock(deviceBrick,
                                                   (int)currentAction);
                        if (results != null && results.Length > 3)
                        {
                            uploadSuccessed = false;
                            if (!(bool)results[2])
                            {
                                // true if so and the password is correct
                                if ((bool)results[0])
                                {
                                    string password = results[3] as string;
                                    currentOperationLabelAttribute.ChangeFromString(this, Resources.UploadParameters);
                                    uploadSuccessed = LoadFromDevice();
                                    if (uploadSuccessed)
                                    {
                                        neraParametersManagerPort.UpdateDeviceNameToEnvModel();
                                    }
                                }
                                else
                                {
                                    kernel.ServicesManager.NotifyError(ErrorLevel.WARNING, Resources.ERROR_CANNOT_UNLOCK);
                                    currentOperationLabelAttribute.ChangeFromString(this, Resources.ERROR_CANNOT_UNLOCK);
                                }
                            }
                        }
                        else
                        {
                            kernel.ServicesManager.NotifyError(ErrorLevel.WARNING, Resources.ERROR_CANNOT_UNLOCK);
                            currentOperationLabelAttribute.ChangeFromString(this, Resources.ERROR_CANNOT_UNLOCK);

                        }
                    }
                    else
                    {
                        //Refresh need not be unlocked its user action.
                        uploadSuccessed = LoadFromDevice();
                    }
                }
                else
                {
                    // All remaining cases, including a Protected drive whose session did not
                    // report an open network, load without unlocking.
                    uploadSuccessed = LoadFromDevice();

                    // In engineering mode with ContinueInLockMode, the drive is then relocked with
                    // the stored password. An empty password skips the relock.
                    if (kernel.DtmMode == DtmMode.EngineeringMode && continueLockedMode != null && continueLockedMode.AsBoolean())
                    {
                        SecureString passwordToRelock = protectionManager.ReadPassword();
                        if (passwordToRelock.Length != 0)
                        {
                            ProtectionRelock(deviceBrick, passwordToRelock);
                        }
                    }
                }
            }
            // Only the upload flag is returned. The unlock reply held in results is not passed
            // back to the caller.
            return new object[]
                    {
                        uploadSuccessed
                    };
        }

        /// <summary>
        /// Reads one file from the drive over the UploadFile communication service and returns its
        /// bytes, or null on failure or timeout. ValidateUpload calls it for the Ethernet files and
        /// LoadFromDevice for the package, so both get the same progress thread and failure
        /// dialogs.
        /// </summary>
        private byte[] UploadConfPackageFile(string confPackageFilePath)
        {
            byte[] confPackageFileData = null;
            bool isSucceeded = false;
            string message = null;
            bool isCommInTimeout = false;

            // The progress thread reads NumberOfByteTransferred from this same object while the
            // communication service fills it.
            FileTransferArgs fileTransfertArgs = new FileTransferArgs
            {
                FileOpenMode = "r",
                FilePath = confPackageFilePath,
                OperationAborted = false
            };

            // The thread is started before the transfer and is not joined. It leaves its loop when
            // uploadFileExecutionCompleted becomes true.
            Thread uploadProgressThread = new Thread(NotifyUploadProgressStatus);
            uploadProgressThread.Start(fileTransfertArgs);
            object[] results = null;
            try
            {
                // o1ctValue is refreshed here for the progress thread. The configuration and
                // parameter lookups are chained without null checks, so a missing RAM or O1CT
                // throws into the finally.
                IAttribute o1ctAttribute = deviceParameterModel.GetConfiguration("RAM").GetParameter("O1CT").GetAttribute("Value");
                if (o1ctAttribute != null)
                {
                    o1ctValue = o1ctAttribute.AsString();
                }
                // The flag is cleared for this transfer so the progress thread keeps reporting
                // until the finally sets it.
                uploadFileExecutionCompleted = false;

                // While the protocol is already in timeout, no transfer is attempted and only the
                // interruption dialog below is shown.
                if (!protocolsManager.IsInTimeout())
                {
                    results = protocolsManager.ExecuteCommunicationService("UploadFile", fileTransfertArgs);
                }
                else
                {
                    isCommInTimeout = true;
                }
            }
            finally
            {
                // Set also when the lookup or the transfer throws, so the progress loop ends.
                uploadFileExecutionCompleted = true;
            }

            // A reply needs at least three entries. The first is parsed as success, the second
            // holds the bytes on success, and the third holds the failure message.
            if (results != null && results.Length > 2)
            {
                bool.TryParse(results[0].ToString(), out isSucceeded);
                if (isSucceeded)
                {
                    confPackageFileData = results[1] as byte[];
                }
                else
                {
                    message = results[2] as string;
                }
            }

            // The timeout is checked again after the transfer, so a timeout that started during it
            // also shows the interruption screen.
            if (protocolsManager.IsInTimeout() || isCommInTimeout)
            {
                DisplayModalDialogBox("TransferInterruptionDangerScreen", false, null);
            }
            // The failure message is shown only when the transfer failed and the device supplied
            // text. Resources.Culture is switched to the UI culture first so the title uses that
            // language.
            if (!isSucceeded && !string.IsNullOrEmpty(message))
            {
                CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                if (cultureInfo != null)
                {
                    Resources.Culture = cultureInfo;
                }
                MsgConf msg = new MsgConf(MsgIco.Warning, MsgStyle.Classic, MsgBt.Ok, Resources.Message_Title_Upload_Status);
                List<string> sMessage = new List<string>
                {
                    message
                };
                ((DeviceBrick)deviceBrick).functionManager.DisplayMessageDialogBox(msg, sMessage);
            }
            return confPackageFileData;
        }

        /// <summary>
        /// To Check the Firmware Compatibility
        /// </summary>
        /// <returns></returns>
        private bool CheckForFirmwareCompatibility()
        {
            // Downgraded communication in download-only mode aborts with an error. Any other
            // downgraded mode except NUTRAL goes through ShowQuestionBox, which can stop the
            // upload. Without downgraded communication, no dialog is shown.
            bool continueProcess = true;
            if (DowngradedCom() && DowngradedMode() == _DOWNLOAD_ONLY_MODE)
            {
                kernel.ServicesManager.NotifyError(ErrorLevel.ERROR, Resources.ERROR_UPLOAD_ABORTED_FIRMWARE_VERSION);
                continueProcess = false;
                return continueProcess;
            }
            else
            {
                string compatibilityMode = CompatibilityMode();
                if (DowngradedCom() && CompatibilityMode() != _NUTRAL_CMPT_MODE)
                {
                    if (!ShowQuestionBox(CompatibilityMode()))
                    {
                        continueProcess = false;
                    }
                }

                // DEVICE_INCONSISTENT resets the model to factory settings whether or not
                // communication is downgraded. The reset runs only when DisableConsistency returns
                // true, and EnableConsistency runs afterwards even if the reset throws.
                if (compatibilityMode == _DEVICE_INCONST_CMPT_MODE && neraParametersManagerPort != null)
                {
                    /* We can reset to factory since no communication with device*/
                    if (neraParametersManagerPort.DisableConsistency())
                    {
                        try
                        {
                            neraParametersManagerPort.ResetToFactorySettings();
                        }
                        finally
                        {
                            neraParametersManagerPort.EnableConsistency();
                        }
                    }
                }
            }

            return continueProcess;
        }

        /// <summary>
        /// DRIVE_SUP and DEVICE_INCONSISTENT show an information dialog and continue,
        /// DRIVE_INCONSISTENT shows one and stops, and DRIVE_LESS or any unlisted value continues
        /// without a dialog. The dialog's answer is not read.
        /// </summary>
        public bool ShowQuestionBox(string compatibilityMode)
        {
            bool continueProcess = true;
            DialogBoxUtility.DialogBoxStyle styleToBeUsed;
            // line to aligh compatibility Messages
            IList<string> popUpMsg = new List<string>();


            switch (compatibilityMode)
            {
                case _DRIVE_SUPR_CMPT_MODE:
                    popUpMsg.Add(Resources.FWC_STMT_TITLE);
                    popUpMsg.Add(Resources.FWC_STMT_UPLOAD_AVOIDANCE_SUPIRIOR);
                    styleToBeUsed = DialogBoxUtility.DialogBoxStyle.OK;

                    DisplayModalDialogBox(panelId: "CompatHyperlinkConfirmationId", showBorder: true, userData: new object[] { popUpMsg, styleToBeUsed });
                    continueProcess = true;
                    break;
                case _DRIVE_INCONST_CMPT_MODE:
                    popUpMsg.Add(Resources.FWC_STMT_TITLE);
                    popUpMsg.Add(Resources.FWC_STMT_UPLOAD_AVOIDANCE_DRIVE_INCONST);
                    styleToBeUsed = DialogBoxUtility.DialogBoxStyle.OK;

                    DisplayModalDialogBox(panelId: "CompatHyperlinkConfirmationId", showBorder: true, userData: new object[] { popUpMsg, styleToBeUsed });
                    continueProcess = false;
                    break;
                case _DRIVE_LESS_CMPT_MODE:
                    continueProcess = true;
                    break;
                case _DEVICE_INCONST_CMPT_MODE:
                    popUpMsg.Add(Resources.FWC_STMT_TITLE);
                    popUpMsg.Add(Resources.FWC_STMT_UPLOAD_AVOIDANCE_DEVICE_INCONST);

                    styleToBeUsed = DialogBoxUtility.DialogBoxStyle.OK;

                    DisplayModalDialogBox(panelId: "CompatHyperlinkConfirmationId", showBorder: true, userData: new object[] { popUpMsg, styleToBeUsed });
                    continueProcess = true;
                    break;
            }
            return continueProcess;
        }

        /// <summary>
        /// Runs on the thread that UploadConfPackageFile starts. It loops without sleeping until
        /// the completion flag is set, reporting progress only while o1ctValue is non-empty.
        /// </summary>
        private void NotifyUploadProgressStatus(object args)
        {
            FileTransferArgs arg = args as FileTransferArgs;
            if (arg != null)
            {
                while (!uploadFileExecutionCompleted)
                {
                    if (!string.IsNullOrEmpty(o1ctValue) && o1ctValue != "ADV")
                    {
                        // Progress is the file count times the bytes transferred, divided by 2352,
                        // or by 2759 for ADV. For example, 20 files and 1176 bytes give 23520 /
                        // 2352 = 10, which NotifyProgress turns into 50 percent.
                        uint progressCount = (uint)((dictionaryOfFileNamesAndTheirVersionCount * arg.NumberOfByteTransferred) / 2352);
                        NotifyProgress(Resources.UPLOADING_CONFIG_DATA, dictionaryOfFileNamesAndTheirVersionCount, progressCount);
                    }
                    else if (!string.IsNullOrEmpty(o1ctValue) && o1ctValue == "ADV")
                    {
                        uint progressCount = (uint)((dictionaryOfFileNamesAndTheirVersionCount * arg.NumberOfByteTransferred) / 2759);
                        NotifyProgress(Resources.UPLOADING_CONFIG_DATA, dictionaryOfFileNamesAndTheirVersionCount, progressCount);

                    }
                }
            }
        }

        /// <summary>
        /// Splits the Conf.pck entry into named files and copies every other zip entry unchanged.
        /// The result always starts as a fresh dictionary, so earlier results are dropped.
        /// </summary>
        private void DecodeThePckAndCompatibilityFiles()
        {
            dictionaryOfFileNameAndData = new Dictionary<string, byte[]>();

            // With fewer than three zip entries, the dictionary stays empty and LoadFromDevice
            // writes nothing to the model.
            if (dictionaryOfUploadedFilesAndData == null || dictionaryOfUploadedFilesAndData.Count < 3)
            {
                return;
            }

            foreach (KeyValuePair<string, byte[]> keyValuePair in dictionaryOfUploadedFilesAndData)
            {
                if (keyValuePair.Key.Equals("Conf.pck"))
                {
                    byte[] fileData = keyValuePair.Value;

                    int i = 0;
                    // Each record is one name-length byte, that many ASCII name bytes, a 4-byte
                    // length and the data. For example, 05, then /a/bc, then 00 00 00 03, then
                    // three data bytes form a 13-byte record.
                    while (i < fileData.Length)
                    {
                        // The name length is a single byte, so a name holds at most 255 bytes.
                        byte fileNameLength = fileData[i];
                        byte[] fileName = new byte[fileNameLength];
                        i++;

                        // The flag is set only around the name copy. A record whose name runs past
                        // the end of the buffer makes Array.Copy throw with the flag still true.
                        failedReadingFilePath = true;
                        Array.Copy(fileData, i, fileName, 0, fileName.Length);
                        string fileNameString = System.Text.Encoding.ASCII.GetString(fileName);

                        i += fileNameLength;
                        failedReadingFilePath = false;

                        byte[] lengthOfFile = new byte[4];
                        Array.Copy(fileData, i, lengthOfFile, 0, lengthOfFile.Length);

                        // The length bytes are reversed before BitConverter reads them, so on a
                        // little-endian host the field is big-endian. For example, 00 00 01 2C
                        // becomes 2C 01 00 00, which reads as 300.
                        Array.Reverse(lengthOfFile);

                        uint fileDataLength = BitConverter.ToUInt32(lengthOfFile, 0);

                        i += lengthOfFile.Length;

                        // A declared length larger than the bytes left throws
                        // InvalidDataException. For example, 3 declared with 2 remaining fails,
                        // and LoadFromDevice reports it under the decode stage.
                        if (fileDataLength > (uint)(fileData.Length - i))
                        {
                            throw new InvalidDataException("File length in Conf.pck exceeds the package size.");
                        }

                        byte[] actualFileData = new byte[fileDataLength];
                        Array.Copy(fileData, i, actualFileData, 0, actualFileData.Length);

                        i += actualFileData.Length;

                        // NUL padding is removed from both ends and leading slashes from the
                        // start, so /a/bc becomes a/bc, the form the path mapping in
                        // LoadFromDevice expects.
                        fileNameString = fileNameString.Trim(new[] { '\0' });
                        fileNameString = fileNameString.TrimStart(new[] { '/' });

                        // When a name repeats, the first record wins and later ones are skipped.
                        if (!dictionaryOfFileNameAndData.ContainsKey(fileNameString))
                        {
                            dictionaryOfFileNameAndData.Add(fileNameString, actualFileData);
                        }
                    }
                }
                else
                {
                    // Entries other than Conf.pck keep their bare zip file names, such as
                    // PrdConfigPackCompat.cfg or ConfPreset.ini, which LoadFromDevice matches by
                    // name.
                    if (!dictionaryOfFileNameAndData.ContainsKey(keyValuePair.Key))
                    {
                        dictionaryOfFileNameAndData.Add(keyValuePair.Key, keyValuePair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Reads every file entry of the package into dictionaryOfUploadedFilesAndData, keyed by
        /// the name after the last slash. Directory entries and entries without a name are skipped.
        /// </summary>
        private void UnZipTheConfPackageFile(byte[] confPackageFileData)
        {
            using (ZipInputStream zipInputStream = new ZipInputStream(new MemoryStream(confPackageFileData)))
            {
                dictionaryOfUploadedFilesAndData = new Dictionary<string, byte[]>();

                ZipEntry e;
                while ((e = zipInputStream.GetNextEntry()) != null)
                {
                    if (!e.IsDirectory && e.FileName != null)
                    {
                        // The folder part is stripped. For example, Drive/Conf/Conf.pck has its
                        // last slash at index 10, so the name starts at 11 and becomes Conf.pck.
                        int index = e.FileName.LastIndexOf("/", StringComparison.Ordinal);
                        string pureFileName = e.FileName;

                        if (index != -1)
                        {
                            ++index;
                            pureFileName = e.FileName.Substring(index, e.FileName.Length - index);
                        }

                        try
                        {
                            // After stripping, two entries can share a name. Only the first is
                            // read, and later ones are skipped without reading their data.
                            if (!dictionaryOfUploadedFilesAndData.ContainsKey(pureFileName))
                            {
                                byte[] fileData = ReadZipEntryData(zipInputStream, e.UncompressedSize);
                                dictionaryOfUploadedFilesAndData.Add(pureFileName, fileData);
                            }
                        }
                        catch (Exception)
                        {
                            // A read error stops unzipping but keeps the entries read so far. The
                            // using block still disposes the stream.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies at most expectedSize bytes in 8192-byte chunks and stops early at end of stream.
        /// For example, 20000 bytes are read as 8192, 8192 and 3616, and a size of 0 or less gives
        /// an empty array.
        /// </summary>
        private static byte[] ReadZipEntryData(ZipInputStream zipInputStream, long expectedSize)
        {
            using (MemoryStream entryStream = new MemoryStream())
            {
                byte[] buffer = new byte[8192];
                long remaining = expectedSize;
                int read;
                while (remaining > 0 &&
                       (read = zipInputStream.Read(buffer, 0, (int)Math.Min(buffer.Length, remaining))) > 0)
                {
                    entryStream.Write(buffer, 0, read);
                    remaining -= read;
                }
                return entryStream.ToArray();
            }
        }

        /// <summary>
        /// Uses the first registered function manager, with or without a border, and returns the
        /// first entry of its reply cast to int. When no manager is registered, it returns 0.
        /// </summary>
        public int DisplayModalDialogBox(string panelId, bool showBorder, params object[] userData)
        {
            int result = 0;
            IList<FunctionsManagerBrick> functionManagers = kernel.ElementsProvider.GetElements<FunctionsManagerBrick>();
            if (functionManagers.Count > 0)
            {
                var fmBrick = functionManagers[0];
                object[] functionReturn = (object[])(showBorder ? fmBrick.DisplayComplexDialogBox(panelId, userData) : fmBrick.DisplayComplexDialogBoxNoBorder(panelId, userData));

                result = (int)functionReturn[0];
            }

            return result;
        }

        /// <summary>
        /// A null title with a zero total and zero current clears the title and reports 0.
        /// Otherwise current at or above total gives 100, which also covers a zero total without
        /// dividing by zero, and 7 of 20 gives 700 / 20 = 35.
        /// </summary>
        protected virtual void NotifyProgress(string title, uint total, uint current)
        {
            ushort progress = 0;

            if (title == null && total == 0 && current == 0)
            {
                title = string.Empty;
            }
            else if (current >= total)
            {
                progress = 100;
            }
            else
            {
                progress = (ushort)((current * 100) / total);
            }

            // An event is raised only when the percent changes, so repeated calls from the polling
            // thread with the same value send nothing.
            if (progressValue != progress)
            {
                progressValue = progress;

                onProgressElement.Attributes[TitleAttributeName].Value = title;
                onProgressElement.Attributes[
                   PercentAttributeName].Value = progressValue.ToString(CultureInfo.InvariantCulture);
                kernel.ServicesManager.NotifyEvent("OnProgress",
                                                   progressDocument.InnerXml);
            }
        }

        /// <summary>
        /// Concatenates the custom and common records, the option Ethernet hash when a card is
        /// present and the embedded Ethernet hash, then returns the 16-byte MD5 of the whole.
        /// Missing parts are left out, so an empty input still hashes.
        /// </summary>
        private byte[] ComputeConfigurationSignature()
        {
            List<Byte> finalSignatureList = new List<byte>();

            byte[] customSignature = GetConfCustomSignature();
            if (customSignature != null)
            {
                finalSignatureList.AddRange(customSignature);
            }

            byte[] commonSignature = GetConfCommonSignature();
            if (commonSignature != null)
            {
                finalSignatureList.AddRange(commonSignature);
            }

            if (communicationCardExists)
            {
                byte[] comOptionSignature = GetComOptionSignature();
                if (comOptionSignature != null)
                {
                    finalSignatureList.AddRange(comOptionSignature);
                }
            }

            byte[] ethernetConfSignature = GetEtherntConfSignature();
            if (ethernetConfSignature != null)
            {
                finalSignatureList.AddRange(ethernetConfSignature);
            }

            MD5 md5 = MD5.Create();
            byte[] finalSignatureExceptCommonSignature = md5.ComputeHash(finalSignatureList.ToArray());

            return finalSignatureExceptCommonSignature;
        }

        /// <summary>
        /// Returns the MD5 of the stored ComOption file, or null when that exact key is absent. The
        /// embedded Ethernet helper below works the same way for EthernetEmb.cfg.
        /// </summary>
        private byte[] GetComOptionSignature()
        {
            string comOptionFileName = "/Ethernet/ComOption.cfg";
            byte[] lineEntryForComOption = null;
            if (dictionaryOfFileNameAndData.ContainsKey(comOptionFileName))
            {
                byte[] fileData = dictionaryOfFileNameAndData[comOptionFileName];

                MD5 md5 = MD5.Create();
                lineEntryForComOption = md5.ComputeHash(fileData);
            }
            return lineEntryForComOption;
        }

        private byte[] GetEtherntConfSignature()
        {
            string ethernetFileName = "/Ethernet/EthernetEmb.cfg";
            byte[] lineEntryForComOption = null;
            if (dictionaryOfFileNameAndData.ContainsKey(ethernetFileName))
            {
                byte[] fileData = dictionaryOfFileNameAndData[ethernetFileName];

                MD5 md5 = MD5.Create();
                lineEntryForComOption = md5.ComputeHash(fileData);
            }
            return lineEntryForComOption;
        }

        /// <summary>
        /// Produces one 6-byte record, the 2-byte crc followed by the 4-byte id, for each name in
        /// commonFiles.
        /// </summary>
        private byte[] GetConfCommonSignature()
        {
            List<Byte> commonConfigDataList = new List<byte>();
            foreach (string fileName in commonFiles)
            {
                byte[] fileId = new byte[4];
                byte[] crc = new byte[2];
                GetFileIdAndCRC(fileName, ref crc, ref fileId);

                if ((crc != null) && (fileId != null))
                {
                    commonConfigDataList.AddRange(crc);
                    commonConfigDataList.AddRange(fileId);
                }
            }
            return commonConfigDataList.ToArray();
        }

        /// <summary>
        /// Walks the files in their fixed order and writes a record for each. The buffers are newly
        /// allocated, so the null test always passes and a file that was not found contributes its
        /// unchanged buffers.
        /// </summary>
        private byte[] GetConfCustomSignature()
        {
            List<Byte> conDataList = new List<byte>();

            for (int index = 0; index < confFilesInOrderOfValRank.Count; index++)
            {
                string fileName = confFilesInOrderOfValRank[index];
                byte[] fileId = new byte[4];
                byte[] crc = new byte[2];
                GetFileIdAndCRC(fileName, ref crc, ref fileId);

                if ((crc != null) && (fileId != null))
                {
                    // The record is 2 + 4 + 12 zero bytes = 18 bytes, or 2 + 4 + three more copies
                    // of the id = 18 bytes, or 6 bytes. With the BeforeExecute lists,
                    // CfgBaseNotFactVar takes the 6-byte form and the other fifteen names take the
                    // first form: 15 × 18 + 6 = 276 bytes.
                    if (!confCommonFiles.Contains(fileName) && !commonFiles.Contains(fileName))
                    {
                        conDataList.AddRange(crc);
                        conDataList.AddRange(fileId);
                        for (int i = 0; i < 2; i++)
                        {
                            conDataList.AddRange(new byte[6]);
                        }
                    }
                    else if (confCommonFiles.Contains(fileName))
                    {
                        conDataList.AddRange(crc);
                        conDataList.AddRange(fileId);
                        for (int i = 0; i < 3; i++)
                        {
                            conDataList.AddRange(fileId);
                        }
                    }
                    else if (commonFiles.Contains(fileName))
                    {
                        conDataList.AddRange(crc);
                        conDataList.AddRange(fileId);
                    }
                }
            }

            return conDataList.ToArray();
        }

        /// <summary>
        /// Builds the stored path. For example, CfgMotorPrm becomes /Custom/Conf0/CfgMotorPrm.cfg
        /// and CfgCommonPrm becomes /Custom/ConfCmn/CfgCommonPrm.cfg. Callers pass their 2-byte crc
        /// buffer first and their 4-byte id buffer second, so bytes 2 and 3 of the file fill crc
        /// and its last four bytes fill the id.
        /// </summary>
        private void GetFileIdAndCRC(string fileName, ref byte[] fileId, ref byte[] crc)
        {
            fileName += ".cfg";
            if (confCommonFiles.Contains(fileName))
            {
                fileName = "/Custom/ConfCmn/" + fileName;
            }
            else if (fileName.Equals("ComOption.cfg") || fileName.Equals("EthernetEmb.cfg"))
            {
                fileName = "/Modules/" + fileName;
            }
            else if (!fileName.Equals("PrdConfigPackCompat.cfg"))
            {
                fileName = "/Custom/Conf0/" + fileName;
            }

            if (dictionaryOfFileNameAndData.ContainsKey(fileName))
            {
                byte[] fileData = dictionaryOfFileNameAndData[fileName];
                Array.Copy(fileData, 2, fileId, 0, 2);
                Array.Copy(fileData, fileData.Length - 4, crc, 0, 4);
            }
        }

        /// <summary>
        /// Runs only with the extended control interface and a RAM configuration. It records the
        /// project's option settings when a card is present, and the embedded settings otherwise,
        /// for comparison after the upload.
        /// </summary>
        private void CheckIPRelatedInfoBeforeUpload()
        {
            if (kernel != null && kernel.IsControlInterfacePlus)
            {
                IConfiguration configuration = deviceParameterModel?.GetConfiguration("RAM");

                if (configuration != null)
                {
                    if (!communicationCardExists)
                    {
                        projectEthernetInfo =
                            ReadParamsUtility.GetEmbeddedEthernetInfoFromProject(configuration);
                    }
                    else
                    {
                        projectEthernetInfo =
                            ReadParamsUtility.GetOptionEthernetInfoFromProject(configuration);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the device's embedded Ethernet settings, plus the option settings when a card is
        /// present, then warns when the project snapshot differs and finally copies the device
        /// values into the model.
        /// </summary>
        private void CheckIPRelatedInfoAfterUpload()
        {
            IAttribute refreshIpInfoAttrb = systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#RefreshIpInfo");
            IConfiguration configuration = deviceParameterModel.GetConfiguration("RAM");
            // The embedded settings are read in both branches. Only a card adds the option read.
            if (!communicationCardExists)
            {
                deviceEmbeddedEthernetInfo = ReadParamsUtility.GetEmbeddedEthernetInfoFromDevice(deviceBrick, configuration);
            }
            else
            {
                deviceEmbeddedEthernetInfo = ReadParamsUtility.GetEmbeddedEthernetInfoFromDevice(deviceBrick, configuration);

                deviceOptionEthernetInfo = ReadParamsUtility.GetOptionEthernetInfoFromDevice(deviceBrick, configuration);
            }

            // The comparison and warning need the extended control interface. Without it, the
            // model is still updated at the end.
            if (kernel != null && kernel.IsControlInterfacePlus)
            {

                if (!communicationCardExists)
                {
                    IAttribute projectIpInfoAttrib =
                        systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#ProjectIpInfo");
                    IAttribute deviceIpInfoAttrib =
                        systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceIpInfo");

                    // A null project snapshot skips the warning. A difference fills the project
                    // and device IP attributes, shows UploadEthernetWarningDialog with both
                    // values, and resets the config-state parameter.
                    if (projectEthernetInfo != null && !projectEthernetInfo.Equals(deviceEmbeddedEthernetInfo))
                    {
                        AddObjectToString(projectIpInfoAttrib, deviceIpInfoAttrib, refreshIpInfoAttrb);
                        // The two dialog calls differ only in their last flag, which is true when
                        // the tool identification contains the tested name.
                        if (!fdtIdentification.AsString().Contains("Unity"))
                        {
                            ((DeviceBrick)deviceBrick).functionManager.DisplayComplexDialogBox(
                                                        "UploadEthernetWarningDialog", projectEthernetInfo, deviceEmbeddedEthernetInfo, true, false);
                        }
                        else
                        {
                            ((DeviceBrick)deviceBrick).functionManager.DisplayComplexDialogBox(
                                                        "UploadEthernetWarningDialog", projectEthernetInfo, deviceEmbeddedEthernetInfo, true, true);
                        }

                        if (configStateParam != null)
                        {
                            configStateParam.ResetToDefaultValue();
                        }
                    }
                }
                else
                {
                    IAttribute projectOptionIpInfoAttrib =
                        systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#ProjectOptionIpInfo");
                    IAttribute deviceOptionIpInfoAttrib =
                        systemDeviceBrick.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceOptionIpInfo");

                    if (projectEthernetInfo != null && !projectEthernetInfo.Equals(deviceOptionEthernetInfo))
                    {
                        AddObjectToString(projectOptionIpInfoAttrib, deviceOptionIpInfoAttrib, refreshIpInfoAttrb);

                        if (!fdtIdentification.AsString().Contains("Unity"))
                        {
                            ((DeviceBrick)deviceBrick).functionManager.DisplayComplexDialogBox(
                                          "UploadEthernetWarningDialog", projectEthernetInfo, deviceOptionEthernetInfo, true, false);
                        }
                        else
                        {
                            ((DeviceBrick)deviceBrick).functionManager.DisplayComplexDialogBox(
                                                       "UploadEthernetWarningDialog", projectEthernetInfo, deviceOptionEthernetInfo, true, true);
                        }

                        if (configStateParam != null)
                        {
                            configStateParam.ResetToDefaultValue();
                        }
                    }
                }
            }

            // Embedded settings are always written, and option settings are added only with a
            // card.
            if (communicationCardExists == false)
            {
                UpdateIpInModel(deviceEmbeddedEthernetInfo);
            }
            else
            {
                UpdateIpInModel(deviceEmbeddedEthernetInfo);
                UpdateIpInModelOption(deviceOptionEthernetInfo);
            }
        }

        /// <summary>
        /// Writes each octet of the device's address, mask and gateway into the RAM parameters IC01
        /// to IC04, IM01 to IM04 and IG01 to IG04. Nothing is written when IM00 is 0.
        /// </summary>
        private void UpdateIpInModel(EthernetInfo ethernetInfo)
        {

            if (deviceParameterModel != null)
            {
                IConfiguration ramConfig = deviceParameterModel.GetConfiguration("RAM");

                IConfiguration configuration = ramConfig;

                if (ramConfig != null)
                {
                    // The value must box a short, because unboxing to short accepts no other type.
                    // A zero value leaves all twelve parameters untouched.
                    if ((short)configuration.GetParameter("IM00").GetAttribute("Value").AsObject() != 0)
                    {
                        // All three strings must be non-null before any is written. Each one that
                        // fails to parse is then skipped on its own.
                        if (ethernetInfo.IPAddess != null && ethernetInfo.SubnetMask != null && ethernetInfo.Gateway != null)
                        {
                            // Get Stored IP Address
                            IPAddress ipAddress;
                            if (IPAddress.TryParse(ethernetInfo.IPAddess, out ipAddress))
                            {
                                byte[] ipAddressBytes = ipAddress.GetAddressBytes();

                                // Collect the addresses GUI
                                IExtendedAttribute ipAddress1 = configuration.GetParameter("IC01").GetAttribute("Value");
                                IExtendedAttribute ipAddress2 = configuration.GetParameter("IC02").GetAttribute("Value");
                                IExtendedAttribute ipAddress3 = configuration.GetParameter("IC03").GetAttribute("Value");
                                IExtendedAttribute ipAddress4 = configuration.GetParameter("IC04").GetAttribute("Value");

                                ipAddress1.ChangeFrom(this, ipAddressBytes[0], true);
                                ipAddress2.ChangeFrom(this, ipAddressBytes[1], true);
                                ipAddress3.ChangeFrom(this, ipAddressBytes[2], true);
                                ipAddress4.ChangeFrom(this, ipAddressBytes[3], true);
                            }

                            // Get Stored IP Mask
                            IPAddress subnetMask;
                            if (IPAddress.TryParse(ethernetInfo.SubnetMask, out subnetMask))
                            {
                                byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

                                // Collect the Mask GUI
                                IExtendedAttribute ipMask1 = configuration.GetParameter("IM01").GetAttribute("Value");
                                IExtendedAttribute ipMask2 = configuration.GetParameter("IM02").GetAttribute("Value");
                                IExtendedAttribute ipMask3 = configuration.GetParameter("IM03").GetAttribute("Value");
                                IExtendedAttribute ipMask4 = configuration.GetParameter("IM04").GetAttribute("Value");

                                ipMask1.ChangeFrom(this, subnetMaskBytes[0], true);
                                ipMask2.ChangeFrom(this, subnetMaskBytes[1], true);
                                ipMask3.ChangeFrom(this, subnetMaskBytes[2], true);
                                ipMask4.ChangeFrom(this, subnetMaskBytes[3], true);

                            }

                            // Get Stored IP Gateway
                            IPAddress gateway;
                            if (IPAddress.TryParse(ethernetInfo.Gateway, out gateway))
                            {
                                byte[] gatewayByte = gateway.GetAddressBytes();

                                // Collect Gateway on GUI
                                IExtendedAttribute ipGw1 = configuration.GetParameter("IG01").GetAttribute("Value");
                                IExtendedAttribute ipGw2 = configuration.GetParameter("IG02").GetAttribute("Value");
                                IExtendedAttribute ipGw3 = configuration.GetParameter("IG03").GetAttribute("Value");
                                IExtendedAttribute ipGw4 = configuration.GetParameter("IG04").GetAttribute("Value");

                                ipGw1.ChangeFrom(this, gatewayByte[0], true);
                                ipGw2.ChangeFrom(this, gatewayByte[1], true);
                                ipGw3.ChangeFrom(this, gatewayByte[2], true);
                                ipGw4.ChangeFrom(this, gatewayByte[3], true);
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// The same as UpdateIpInModel for the option card: IM10 gates the write, and the targets
        /// are IC11 to IC14, IM11 to IM14 and IG11 to IG14.
        /// </summary>
        private void UpdateIpInModelOption(EthernetInfo ethernetInfo)
        {

            if (deviceParameterModel != null)
            {
                IConfiguration ramConfig = deviceParameterModel.GetConfiguration("RAM");

                IConfiguration configuration = ramConfig;

                if (ramConfig != null)
                {
                    if ((short)configuration.GetParameter("IM10").GetAttribute("Value").AsObject() != 0)
                    {
                        if (ethernetInfo.IPAddess != null && ethernetInfo.SubnetMask != null && ethernetInfo.Gateway != null)
                        {
                            // Get Stored IP Address
                            IPAddress ipAddress;
                            if (IPAddress.TryParse(ethernetInfo.IPAddess, out ipAddress))
                            {
                                byte[] ipAddressBytes = ipAddress.GetAddressBytes();

                                // Collect the addresses GUI
                                IExtendedAttribute ipAddress1 = configuration.GetParameter("IC11").GetAttribute("Value");
                                IExtendedAttribute ipAddress2 = configuration.GetParameter("IC12").GetAttribute("Value");
                                IExtendedAttribute ipAddress3 = configuration.GetParameter("IC13").GetAttribute("Value");
                                IExtendedAttribute ipAddress4 = configuration.GetParameter("IC14").GetAttribute("Value");

                                ipAddress1.ChangeFrom(this, ipAddressBytes[0], true);
                                ipAddress2.ChangeFrom(this, ipAddressBytes[1], true);
                                ipAddress3.ChangeFrom(this, ipAddressBytes[2], true);
                                ipAddress4.ChangeFrom(this, ipAddressBytes[3], true);
                            }

                            // Get Stored IP Mask
                            IPAddress subnetMask;
                            if (IPAddress.TryParse(ethernetInfo.SubnetMask, out subnetMask))
                            {
                                byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

                                // Collect the Mask GUI
                                IExtendedAttribute ipMask1 = configuration.GetParameter("IM11").GetAttribute("Value");
                                IExtendedAttribute ipMask2 = configuration.GetParameter("IM12").GetAttribute("Value");
                                IExtendedAttribute ipMask3 = configuration.GetParameter("IM13").GetAttribute("Value");
                                IExtendedAttribute ipMask4 = configuration.GetParameter("IM14").GetAttribute("Value");

                                ipMask1.ChangeFrom(this, subnetMaskBytes[0], true);
                                ipMask2.ChangeFrom(this, subnetMaskBytes[1], true);
                                ipMask3.ChangeFrom(this, subnetMaskBytes[2], true);
                                ipMask4.ChangeFrom(this, subnetMaskBytes[3], true);

                            }

                            // Get Stored IP Gateway
                            IPAddress gateway;
                            if (IPAddress.TryParse(ethernetInfo.Gateway, out gateway))
                            {
                                byte[] gatewayByte = gateway.GetAddressBytes();

                                // Collect Gateway on GUI
                                IExtendedAttribute ipGw1 = configuration.GetParameter("IG11").GetAttribute("Value");
                                IExtendedAttribute ipGw2 = configuration.GetParameter("IG12").GetAttribute("Value");
                                IExtendedAttribute ipGw3 = configuration.GetParameter("IG13").GetAttribute("Value");
                                IExtendedAttribute ipGw4 = configuration.GetParameter("IG14").GetAttribute("Value");

                                ipGw1.ChangeFrom(this, gatewayByte[0], true);
                                ipGw2.ChangeFrom(this, gatewayByte[1], true);
                                ipGw3.ChangeFrom(this, gatewayByte[2], true);
                                ipGw4.ChangeFrom(this, gatewayByte[3], true);
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Stores the project snapshot and the matching device settings as XML text in the two
        /// attributes. The device side uses the option settings with a card and the embedded ones
        /// otherwise. Any serialization or write error is swallowed.
        /// </summary>
        private void AddObjectToString(IAttribute projectIpInfoAttrib, IAttribute deviceIpInfoAttrib, IAttribute refreshIpInfoAttrb)
        {
            try
            {
                if (projectIpInfoAttrib != null && deviceIpInfoAttrib != null && projectEthernetInfo != null)
                {
                    StringBuilder sb = new StringBuilder();
                    using (TextWriter writer = new StringWriter(sb))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(EthernetInfo));
                        serializer.Serialize(writer, projectEthernetInfo);
                    }

                    projectIpInfoAttrib.ChangeFrom(this, sb.ToString(), true);

                    sb = new StringBuilder();
                    using (TextWriter writer = new StringWriter(sb))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(EthernetInfo));
                        serializer.Serialize(writer, communicationCardExists ? deviceOptionEthernetInfo : deviceEmbeddedEthernetInfo);
                    }

                    deviceIpInfoAttrib.ChangeFrom(this, sb.ToString(), true);

                    if (refreshIpInfoAttrb != null)
                    {
                        // The refresh attribute is inverted rather than set, so every call changes
                        // its value.
                        refreshIpInfoAttrb.ChangeFrom(this, !refreshIpInfoAttrb.AsBoolean(), true);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Only with the extended control interface, this downloads the drive's Ethernet
        /// configuration files and asks the model what would change. Without that interface, it
        /// returns true and leaves userCancelled false.
        /// </summary>
        bool ValidateUpload(out bool userCancelled)
        {
            userCancelled = false;
            // Validation of ethernet files and signature files
            if (kernel != null && kernel.IsControlInterfacePlus)
            {
                TypeOfDatasetChange projectTypeOfDatasetChangeForAdvModule = TypeOfDatasetChange.NoChange;
                TypeOfDatasetChange projecttypeOfDatasetChangeForBasicModule = TypeOfDatasetChange.NoChange;
                TypeOfDatasetChange projectTypeOfDatasetChange = TypeOfDatasetChange.NoChange;

                if (communicationCardExists)
                {
                    string efw1 = string.Format(CultureInfo.InvariantCulture, _EFW1AttributePath, DRIVE_NERA);
                    string[] details;
                    // The dPAC file set is chosen only when the EFW1 attribute reads exactly 9. A
                    // missing attribute or any other value selects the ADV file set.
                    if ((systemDeviceBrick.ParametersManager.GetElement(efw1) as IAttribute)?.AsString() == "9")
                    {
                        details = GetAdvEthernetFilesInfoFordPAC();
                    }
                    else
                    {
                        details = GetAdvEthernetFilesInfo();
                    }

                    if (details != null && details.Length >= 3)
                    {
                        string fileName = details[0];
                        string encoderFileName = details[1];

                        // fileName always starts with Proc:/Mod and is never empty, so whether a
                        // download happens depends on the encoder name, which the downgraded
                        // early-firmware cases leave empty.
                        if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(encoderFileName))
                        {
                            byte[] confPackageFileData = UploadConfPackageFile(fileName);

                            if (confPackageFileData != null)
                            {
                                // The downloaded bytes are checked against the model with version
                                // V1 and an empty configuration key. A failed download keeps
                                // NoChange.
                                projectTypeOfDatasetChangeForAdvModule = deviceParameterModel.ValidateFileContent(encoderFileName, "V1", confPackageFileData, string.Empty);
                            }
                        }
                    }
                }

                // The basic board is checked only when the option board result is NoChange or
                // UpdateConfiguration. Any other option result goes to the user on its own.
                if ((projectTypeOfDatasetChangeForAdvModule == TypeOfDatasetChange.NoChange) || (projectTypeOfDatasetChangeForAdvModule == TypeOfDatasetChange.UpdateConfiguration))
                {
                    string[] details = GetEthernetFilesInfo();

                    if (details != null && details.Length >= 3)
                    {
                        string fileName = details[0];
                        string encoderFileName = details[1];

                        if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(encoderFileName))
                        {
                            byte[] confPackageFileData = UploadConfPackageFile(fileName);

                            if (confPackageFileData != null)
                            {
                                projecttypeOfDatasetChangeForBasicModule = deviceParameterModel.ValidateFileContent(encoderFileName, "V1", confPackageFileData, string.Empty);
                            }
                        }
                    }
                }

                // The two results are combined with a bitwise OR before the user is asked.
                // userCancelled and the return value are then always opposite.
                projectTypeOfDatasetChange = projectTypeOfDatasetChangeForAdvModule | projecttypeOfDatasetChangeForBasicModule;
                userCancelled = !ValidateModification(projectTypeOfDatasetChange);
                return !userCancelled;
            }
            return true;
        }

        /// <summary>
        /// NoChange returns true without asking. Any other change returns false unless the
        /// ParametersManagerServices service is registered and replies with a bool, so a missing
        /// service counts as a decline.
        /// </summary>
        bool ValidateModification(TypeOfDatasetChange typeOfDatasetChange)
        {
            // "No change" needs no validation: the upload goes ahead without asking the user.
            bool result = typeOfDatasetChange == TypeOfDatasetChange.NoChange;
            if (typeOfDatasetChange != TypeOfDatasetChange.NoChange)
            {
                const string ParametersManagerServices = "ParametersManagerServices";

                if (kernel.ServicesManager.SynchronousServiceRegistered(ParametersManagerServices))
                {
                    object[] arugments = { PMServicesType.ValidateTypeOfDatasetChange,
                                       typeOfDatasetChange };
                    var ethernetResult = (kernel.ServicesManager.ExecuteInternalService(ParametersManagerServices, arugments));
                    if (ethernetResult != null && ethernetResult.Length != 0 && ethernetResult[0] is bool)
                    {
                        result = (bool)ethernetResult[0];
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Returns three strings: Proc:/Mod with the file path, the encoder name, and Proc:/Mod
        /// with the signature path. ValidateUpload reads only the first two. Without the
        /// EtherNetFileRelatedParameters configuration, the result is Proc:/Mod, an empty string
        /// and Proc:/Mod.
        /// </summary>
        string[] GetEthernetFilesInfo()
        {
            IConfiguration configuration = deviceParameterModel.GetConfiguration("EtherNetFileRelatedParameters");
            string filePath = string.Empty;
            string encoderFile = string.Empty;
            string optionEthernetModuleIdentifier = string.Empty;
            if (configuration != null)
            {
                IParameter encoderFileName = configuration.GetParameter("BASIC_BOARD_EncoderFile_Name");
                if (encoderFileName != null)
                {
                    encoderFile = encoderFileName.GetAttribute("Value").AsString();
                }
                IParameter filePathParameter = configuration.GetParameter("BASIC_BOARD_File_Path");
                if (filePathParameter != null)
                {
                    filePath = filePathParameter.GetAttribute("Value").AsString();
                }
                string fwVersion = string.Empty;
                IAttribute fwVersionAttributes = systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                if (fwVersionAttributes != null)
                {
                    fwVersion = fwVersionAttributes.AsString();
                }

                // With downgraded communication, the firmware version overrides the configured
                // path and encoder. For example, V1.3IEXX gives /Conf/1/BAS/IPCL/Config.eth with
                // EthernetEmbV3, and an unknown or empty version falls through to EthernetEmbV4.
                if (DowngradedCom())
                {
                    if (fwVersion.Equals("V1.1IEXX"))
                    {
                        filePath = "/EthernetEmb.cfg";
                        optionEthernetModuleIdentifier = "/EthernetEmb.sig";
                        encoderFile = "EthernetEmb";
                    }
                    else if (fwVersion.Equals("V1.2IEXX"))
                    {
                        filePath = "/Conf/1/BAS/IPCL/Config.eth";
                        optionEthernetModuleIdentifier = "/Conf/1/BAS/IPCL/Config.sig";
                        encoderFile = "EthernetEmbV2";
                    }
                    else if (fwVersion.Equals("V1.3IEXX") || fwVersion.Equals("V1.4IEXX"))
                    {
                        filePath = "/Conf/1/BAS/IPCL/Config.eth";
                        optionEthernetModuleIdentifier = "/Conf/1/BAS/IPCL/Config.sig";
                        encoderFile = "EthernetEmbV3";
                    }
                    else
                    {
                        filePath = "/Conf/1/BAS/IPCL/Config.eth";
                        optionEthernetModuleIdentifier = "/Conf/1/BAS/IPCL/Config.sig";
                        encoderFile = "EthernetEmbV4";
                    }
                }
                else
                {
                    // Without downgraded communication, the configured path and encoder are kept
                    // and only the signature path is chosen by version.
                    if (fwVersion.Equals("V1.1IEXX"))
                    {
                        optionEthernetModuleIdentifier = "/EthernetEmb.sig";
                    }
                    else
                    {
                        optionEthernetModuleIdentifier = "/Conf/1/BAS/IPCL/Config.sig";
                    }
                }

            }

            string[] data = new string[]
            {
               "Proc:/Mod"+filePath,encoderFile,"Proc:/Mod"+optionEthernetModuleIdentifier
            };
            return data;

        }

        /// <summary>
        /// Same shape as GetEthernetFilesInfo for the option board, read from the ADV_BOARD
        /// parameters.
        /// </summary>
        string[] GetAdvEthernetFilesInfo()
        {
            IConfiguration configuration = deviceParameterModel.GetConfiguration("EtherNetFileRelatedParameters");
            string filePath = string.Empty;
            string encoderFile = string.Empty;
            string optionEthernetModuleIdentifier = string.Empty;
            if (configuration != null)
            {
                IParameter encoderFileName = configuration.GetParameter("ADV_BOARD_EncoderFile_Name");
                if (encoderFileName != null)
                {
                    encoderFile = encoderFileName.GetAttribute("Value").AsString();
                }
                IParameter filePathParameter = configuration.GetParameter("ADV_BOARD_File_Path");
                if (filePathParameter != null)
                {
                    filePath = filePathParameter.GetAttribute("Value").AsString();
                }

                string fwVersion = string.Empty;
                IAttribute fwVersionAttributes = systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                if (fwVersionAttributes != null)
                {
                    fwVersion = fwVersionAttributes.AsString();
                }

                if (DowngradedCom())
                {
                    // With downgraded communication, versions V1.1IEXX to V1.4IEXX get an empty
                    // encoder, so ValidateUpload skips the option board. Other versions use the
                    // ADV IPCL Config.eth path with FileComOption.
                    if (fwVersion.Equals("V1.1IEXX") || fwVersion.Equals("V1.2IEXX") || fwVersion.Equals("V1.3IEXX") || fwVersion.Equals("V1.4IEXX"))
                    {
                        filePath = string.Empty;
                        optionEthernetModuleIdentifier = string.Empty;
                        encoderFile = string.Empty;
                    }
                    else
                    {
                        filePath = "/Conf/A/ADV/IPCL/Config.eth";
                        optionEthernetModuleIdentifier = "/Conf/A/ADV/IPCL/Config.sig";
                        encoderFile = "FileComOption";
                    }
                }
                else
                {
                    optionEthernetModuleIdentifier = "/Conf/A/ADV/IPCL/Config.sig";
                }
            }

            string[] data = new string[]
                {
                   "Proc:/Mod"+filePath,encoderFile,"Proc:/Mod"+optionEthernetModuleIdentifier
                };
            return data;



        }

        /// <summary>
        /// The dPAC variant reads the ADV_BOARD_dPAC_File_Path parameter and uses the UAP0 folder
        /// instead of IPCL.
        /// </summary>
        string[] GetAdvEthernetFilesInfoFordPAC()
        {
            IConfiguration configuration = deviceParameterModel.GetConfiguration("EtherNetFileRelatedParameters");
            string filePath = string.Empty;
            string encoderFile = string.Empty;
            string optionEthernetModuleIdentifier = string.Empty;
            if (configuration != null)
            {
                IParameter encoderFileName = configuration.GetParameter("ADV_BOARD_EncoderFile_Name");
                if (encoderFileName != null)
                {
                    encoderFile = encoderFileName.GetAttribute("Value").AsString();
                }
                IParameter filePathParameter = configuration.GetParameter("ADV_BOARD_dPAC_File_Path");
                if (filePathParameter != null)
                {
                    filePath = filePathParameter.GetAttribute("Value").AsString();
                }
                string fwVersion = string.Empty;
                IAttribute fwVersionAttributes = systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                if (fwVersionAttributes != null)
                {
                    fwVersion = fwVersionAttributes.AsString();
                }

                if (DowngradedCom())
                {
                    // With downgraded communication, every listed version blanks all three values
                    // so the option board is skipped. Any unlisted version uses the UAP0
                    // Config.eth path with FileComOption.
                    if (fwVersion.Equals("V1.1IEXX") || fwVersion.Equals("V1.2IEXX") || fwVersion.Equals("V1.3IEXX") || fwVersion.Equals("V1.4IEXX") ||
                        fwVersion.Equals("V1.5IEXX") || fwVersion.Equals("V1.6IEXX") || fwVersion.Equals("V1.7IEXX") || fwVersion.Equals("V1.8IEXX") ||
                        fwVersion.Equals("V1.9IEXX")|| fwVersion.Equals("V2.1IEXX")|| fwVersion.Equals("V2.1IEXX")||
        fwVersion.Equals("V2.2IEXX")|| fwVersion.Equals("V2.3IEXX")|| fwVersion.Equals("V3.1IEXX")|| fwVersion.Equals("V3.2IEXX")||
        fwVersion.Equals("V3.3IEXX")|| fwVersion.Equals("V3.4IEXX")|| fwVersion.Equals("V3.5IEXX")|| fwVersion.Equals("V3.6IEXX") )
                    {
                        filePath = string.Empty;
                        optionEthernetModuleIdentifier = string.Empty;
                        encoderFile = string.Empty;
                    }
                    else
                    {
                        filePath = "/Conf/A/ADV/UAP0/Config.eth";
                        optionEthernetModuleIdentifier = "/Conf/A/ADV/UAP0/Config.sig";
                        encoderFile = "FileComOption";
                    }
                }
                else
                {
                    optionEthernetModuleIdentifier = "/Conf/A/ADV/UAP0/Config.sig";
                }
            }

            string[] data = new string[]
                {
                   "Proc:/Mod"+filePath,encoderFile,"Proc:/Mod"+optionEthernetModuleIdentifier
                };
            return data;



        }

        /// <summary>
        /// Gets the currently configured option ethernet module identifier.
        /// </summary>
        /// <returns>Identifier for the option ethernet module sig file</returns>
        private string GetOptionEthernetIdentifier()
        {
            // IPCL is the default. It is replaced only when the Nera service exists and its first
            // reply entry is a non-empty string.
            string optionEthernetModuleIdentifier = "IPCL";

            if (deviceBrick.SynchronousServiceExists(NeraEthernetIdentifierService))
            {
                object[] results = deviceBrick.ExecuteSynchronousDeviceService(NeraEthernetIdentifierService);

                if (results != null && results.Length > 0)
                {
                    string value = results[0] as string;

                    if (value != null && !String.IsNullOrEmpty(value))
                    {
                        optionEthernetModuleIdentifier = value;
                    }
                }
            }

            return optionEthernetModuleIdentifier;
        }

    }
}
