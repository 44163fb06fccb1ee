/*
 * Imports a configuration package chosen by the user into the device parameter model, and can also
 * download it to the device. ExecuteFunction drives the steps: unzip the package into
 * dictionaryOfUploadedFilesAndData, decode the Conf.pck entry into dictionaryOfFileNameAndData,
 * compare the compatibility record with the project's own, map each inner path to a model file key
 * and partition, and write it with SetFileContent. In synchronized mode the user may also send the
 * raw package to the device on a worker thread, with protection unlock before the transfer and a
 * relock check after it. BeforeRun turns off parameter consistency and AfterRun turns it back on,
 * so the whole run sits between them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;


namespace ElveVia.ImportExport
{
    /// <summary>
    /// Runs as a function service. The kernel calls BeforeRun, then ExecuteFunction, then AfterRun,
    /// and the private fields carry state from one of these steps to the next.
    /// </summary>
    public class ImportService : FunctionService
    {
        public const string myFunctionModelId = "ImportService";
        public const string serviceId = "ImportService";
        /// <summary>
        /// Attribute on the root device whose string value "YES" switches on synchronized behaviour
        /// in three places: the download prompt, the choice of incompatibility message, and the
        /// relock check after a download.
        /// </summary>
        private const string synchroModeAttrPath =  "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string _DRIVE_SUPR_CMPT_MODE  =  "DRIVE_SUP";
        private const string _DRIVE_LESS_CMPT_MODE  =  "DRIVE_LESS";

        private const string functionManagerBrickPath = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        /// <summary>
        /// Read by DowngradedCom. When this attribute is true, the Ethernet file key is chosen from
        /// the firmware version string instead of the VGP value.
        /// </summary>
        private const string DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        /// <summary>
        /// The VGP value picks the Ethernet file key when communication is not downgraded: "0",
        /// "1", "2"/"3", and any other value map to EthernetEmb, EthernetEmbV2, EthernetEmbV3 and
        /// EthernetEmbV4.
        /// </summary>
        private const string VGPPath ="MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";
        private const string DOWNGRADEDMODEPATH ="MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";
        private const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
      
        private const string NeraEthernetIdentifierService = "NeraEthernetIdentifierService";
        private readonly FunctionsManagerBrick functionManager;
        private readonly DeviceBrick deviceBrick;

        /// <summary>
        /// Raw zip entries keyed by their bare file name, with the folder part removed.
        /// UnZipTheConfPackageFile replaces this dictionary on each call.
        /// </summary>
        private Dictionary<string, byte[]> dictionaryOfUploadedFilesAndData;
        /// <summary>
        /// Decoded import set. It holds every file packed inside Conf.pck, keyed by its inner path
        /// without the leading '/', plus the other zip entries under their own names.
        /// </summary>
        private Dictionary<string, byte[]> dictionaryOfFileNameAndData;
        /// <summary>
        /// Maps a model file key to the version that SetFileContent needs. BeforeRun fills it only
        /// while it is null, so a value loaded once is kept for later runs.
        /// </summary>
        private Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;
        private readonly NeraParametersManager.NeraParametersManagerPort neraParametersManagerPort;
        private IModel deviceParameterModel;
        private List<String> confCommonFiles;
        /// <summary>
        /// Written by the worker thread in ImportToDevice. It is read only after Join, so the read
        /// sees the final value.
        /// </summary>
        private bool downloadStatus;
        /// <summary>
        /// Shared by the worker thread and the status dialog. The worker sets Status on failure and
        /// sets ImportCompleted to true when it finishes.
        /// </summary>
        private BriveDex.ImportExport.ImportStatusData importStatusData;
        private bool relockingOfDeviceRequired;
        /// <summary>
        /// Password returned by the unlock service in BeforeDownload. It is reset to empty at the
        /// start of each download attempt.
        /// </summary>
        private string userPassword;
        /// <summary>
        /// Filled by protectionManager.ReadConfigurationInfo. Only Dlr (download right) and Psst
        /// (protection state) are read from it.
        /// </summary>
        private CommonDtmShared.Protection.ProtectionOptions transferRights;
        private CommonDtmShared.Protection.ProtectionManager protectionManager;
        private CommonDtmShared.DriveFunctionsUtility UtilityClass;
        /// <summary>
        /// Top of the device tree, found by walking ParentDevice from the owner brick. The Ethernet
        /// attributes are read from it.
        /// </summary>
        private IDeviceBrick systemDeviceBrick;


        /// <summary>
        /// Device-related fields are set only when the owner is a DeviceBrick. Otherwise
        /// deviceBrick, systemDeviceBrick, the parameters port and functionManager all stay null,
        /// and the dialog calls that test functionManager are skipped.
        /// </summary>
        public ImportService(IArchitectureElement serviceOwner) : base(myFunctionModelId, serviceId, serviceOwner)
        {
            var ownerBrick = serviceOwner as DeviceBrick;
            if (ownerBrick != null)
            {
                deviceBrick = ownerBrick;
            }

            if (deviceBrick != null)
            {
                systemDeviceBrick = GetRootDevice(deviceBrick);
                neraParametersManagerPort = deviceBrick.ParametersManager as NeraParametersManager.NeraParametersManagerPort;
                // Looks up the function manager brick by its fixed element path. It is used to
                // show the file dialog and all message boxes.
                functionManager = ((ArchitectureElement)deviceBrick).Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(functionManagerBrickPath);
             }
        }

        /// <summary>
        /// Prepares each run. It loads the supported file versions if they are missing, turns off
        /// consistency on the parameters port, and creates fresh protection objects, so
        /// BeforeDownload and AfterDownload always start from a clean ProtectionOptions.
        /// </summary>
        public override bool BeforeRun(params object[] arguments)
        {
            UtilityClass = new CommonDtmShared.DriveFunctionsUtility();
            confCommonFiles = new List<String>();
            confCommonFiles.Add("CfgCommonNotFactVar.cfg");
            confCommonFiles.Add("CfgCommonPrm.cfg");
            confCommonFiles.Add("CfgParametersProtectionVar.cfg");
            confCommonFiles.Add("CfgHmiConfigurationsNameVar.cfg");
            confCommonFiles.Add("CfgBaseNotFactVar.cfg");
            if (neraParametersManagerPort != null && dictionaryOfFileNamesAndTheirVersion == null)
            {
                // The DeviceParameters model is both the source of supported file versions and the
                // target of every SetFileContent call in ExecuteFunction.
                deviceParameterModel = neraParametersManagerPort.GetModel("DeviceParameters");
                if (deviceParameterModel != null)
                {
                    dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                }
            }
            if (neraParametersManagerPort != null)
            {
                if (dictionaryOfFileNamesAndTheirVersion == null)
                {
                    deviceParameterModel = neraParametersManagerPort.GetModel("DeviceParameters");
                    if (deviceParameterModel != null)
                    {
                        dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                    }
                }
                // Consistency stays off until AfterRun calls EnableConsistency, so the bulk file
                // writes in ExecuteFunction happen while it is off.
                neraParametersManagerPort.DisableConsistency();
            }
            protectionManager = new CommonDtmShared.Protection.ProtectionManager(deviceBrick);
            this.transferRights = new CommonDtmShared.Protection.ProtectionOptions();
            return base.BeforeRun(arguments);
        }

        /// <summary>
        /// Returns true on every path, including cancel, incompatibility and an unreadable file.
        /// The outcome is shown to the user only through dialogs. The order is: edit check, file
        /// dialog, modification check, device prompt, unzip, decode, compatibility check, model
        /// writes, then either the download or a success message.
        /// </summary>
        protected override bool ExecuteFunction()
        {
            // In project mode, an edit that is still pending stops the import before any dialog is
            // shown. The user is told to apply or cancel first.
            if (CheckForModfiedData())
            {
                return true;
            }
            FileDialogSettings dialogSettings = new FileDialogSettings("OpenFileDialog", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ElveVia.Properties.Resource.Confpackage_FileName, ElveVia.Properties.Resource.Confpackage_Extension, false);
            object[] results = functionManager?.DisplayFileDialogBox(dialogSettings);
            // A value of 1 in results[0] is taken as confirmation. In that case results[1] holds
            // the dialog settings with the selected path.
            if (results != null && results.Length != 0 && results[0] != null && (int)results[0] == 1)
            {
                // The parameters service can refuse the change. A refusal ends the import before
                // the file is read.
                if (!ValidateModification())
                {
                    return true;
                }
                string fileName = ((FileDialogSettings)results[1]).SelectedFile;
                FileInfo fileInfo = new FileInfo(fileName);
                // The package is a zip archive, but it must exist and carry a .cfg extension,
                // compared without regard to case. An empty file is ignored silently.
                if (fileInfo.Exists && fileInfo.Extension.Equals(".cfg", StringComparison.InvariantCultureIgnoreCase))
                {
                    byte[] fileData = File.ReadAllBytes(fileName);
                    if (fileData.Length != 0)
                    {
                        bool cancelOperation = false;
                        // The prompt comes before unpacking, so a Cancel leaves the model
                        // untouched. Yes makes downloadToDevice true; No imports into the project
                        // only.
                        bool downloadToDevice = CheckAndConfirmToImportToDevice(ref cancelOperation);
                        if (cancelOperation)
                        {
                            return true;
                        }
                        // Unzip must run first, because the decode step reads the dictionary that
                        // unzip fills.
                        UnZipTheConfPackageFile(fileData);
                        DecodeThePckAndCompatibilityFiles();
                        // If the supported-versions dictionary could not be loaded, no model file
                        // is written, but the download or the success message still follows.
                        if (dictionaryOfFileNameAndData != null && dictionaryOfFileNamesAndTheirVersion != null)
                        {
                            if (dictionaryOfFileNameAndData.ContainsKey("PrdConfigPackCompat.cfg"))
                            {
                                var fileDataOfCompity = dictionaryOfFileNameAndData["PrdConfigPackCompat.cfg"];
                                if (fileDataOfCompity != null && fileDataOfCompity.Length != 0)
                                {
                                    // Compares the package's compatibility record with the
                                    // project's own PrdConfigPackCompat content at version V1. A
                                    // mismatch returns before any file is written. If the package
                                    // has no compatibility entry, the check is skipped.
                                    var projectCompatity = deviceParameterModel.GetFileContent("PrdConfigPackCompat", "V1", "");
                                    if (!CheckForCompatibility(fileDataOfCompity, projectCompatity, downloadToDevice))
                                    {
                                        return true;
                                    }
                                }
                            }

                            // Each decoded entry is mapped to a model key and a partition. Entries
                            // that match no rule keep a null key and are skipped.
                            foreach (var uploadedData in dictionaryOfFileNameAndData)
                            {
                                string fileKeyInDeviceParameterModel = null;
                                string partitionName = null;
                                string filePath = uploadedData.Key;

                                if (filePath.Equals("PrdConfigPackCompat.cfg"))
                                {
                                    // The compatibility file is itself written to the model, under
                                    // the same name for both key and partition.
                                    partitionName = fileKeyInDeviceParameterModel = "PrdConfigPackCompat";
                                }
                                else
                                {
                                    // Example: "Custom/Conf1/Motor.cfg" splits into three parts,
                                    // giving partition "Custom/Conf1" and key "Motor". Paths with
                                    // more or fewer parts, or whose second part lacks "Conf", are
                                    // not mapped here.
                                    var filePathArray = filePath.Split('/');
                                    if (filePathArray[0].Equals("Custom") || filePathArray[0].Equals("OEM"))
                                    {
                                        if (filePathArray[1].Contains("Conf") && filePathArray.Length == 3)
                                        {
                                            partitionName = filePathArray[0] + "/" + filePathArray[1];
                                            fileKeyInDeviceParameterModel = filePathArray[2].Split('.')[0];
                                            if(filePathArray[1] == "Conf1" || filePathArray[1] == "Conf2" || filePathArray[1] == "Conf3")
                                            {
                                                // Only Conf1 to Conf3 update a device state
                                                // parameter. The name is built from the folder, so
                                                // Conf2 gives "CusConf2Value".
                                                UtilityClass.UpdateDeviceStateParamOffline(deviceBrick, "Cus" + filePathArray[1] + "Value");
                                            }                                        
                                        }
                                    }
                                    if (filePathArray[0].Equals("Modules"))
                                    {
                                        // Top-level module files map to a key and partition equal
                                        // to their name without the extension, for example
                                        // "Modules/ComOption.cfg" gives "ComOption".
                                        if (filePathArray[1].Equals("EthernetEmb.cfg") || filePathArray[1].Equals("ComOption.cfg"))
                                        {
                                            fileKeyInDeviceParameterModel = partitionName = filePathArray[1].Split('.')[0];
                                        }
                                        else if (filePathArray.Length >3 && filePathArray[3].Equals("BAS") && filePathArray[5].Equals("Config.eth"))
                                        {
                                                fileKeyInDeviceParameterModel = partitionName = "EthernetEmbV2";
                                        }
                                        else if (filePathArray.Length > 3 && filePathArray[3].Equals("ADV") && filePathArray[5].Equals("Config.eth"))
                                        {
                                            // An ADV Ethernet config maps to ComOption only when
                                            // its index-4 folder equals the option identifier
                                            // reported by the device, which defaults to "IPCL".
                                            string opyionEthernetIdentifier = GetOptionEthernetIdentifier();
                                            if (filePathArray[4].Equals(opyionEthernetIdentifier))
                                            {
                                                fileKeyInDeviceParameterModel = partitionName = "ComOption";
                                            }
                                        }
                                    }
                                }
                                // Keys the model does not list as supported are dropped without
                                // any message.
                                if (fileKeyInDeviceParameterModel != null && dictionaryOfFileNamesAndTheirVersion.ContainsKey(fileKeyInDeviceParameterModel))
                                {
                                    // Any key containing "EthernetEmb" is retargeted to the
                                    // variant the connected device uses, whatever variant the
                                    // package carried. If the source attribute is missing, the
                                    // mapped key is kept.
                                    if (fileKeyInDeviceParameterModel.Contains("EthernetEmbV3") || fileKeyInDeviceParameterModel.Contains("EthernetEmbV2") || fileKeyInDeviceParameterModel.Contains("EthernetEmb") || fileKeyInDeviceParameterModel.Contains("EthernetEmbV4"))
                                    {
                                        if (!DowngradedCom())
                                        {
                                            IAttribute vgp = (IAttribute)systemDeviceBrick.ParametersManager.GetAttribute(VGPPath);
                                            if (vgp != null)
                                            {
                                                if (vgp.AsString().Equals("0"))
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmb";
                                                }
                                                else if (vgp.AsString().Equals("1"))
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmbV2";
                                                }
                                                else if(vgp.AsString().Equals("2") || vgp.AsString().Equals("3"))                                                
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmbV3";
                                                }
                                                else
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmbV4";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // In downgraded communication the firmware string
                                            // replaces VGP. "V1.1IEXX" gives EthernetEmb,
                                            // "V1.2IEXX" gives V2, "V1.3IEXX" or "V1.4IEXX" gives
                                            // V3, and anything else gives V4.
                                            IAttribute firmwareVersion = (IAttribute)systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                                            if(firmwareVersion != null)
                                            {
                                                if (firmwareVersion.AsString().Equals("V1.1IEXX"))
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmb";
                                                }
                                                else if (firmwareVersion.AsString().Equals("V1.2IEXX"))
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmbV2";
                                                }
                                                else if (firmwareVersion.AsString().Equals("V1.3IEXX") || firmwareVersion.AsString().Equals("V1.4IEXX"))
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmbV3";
                                                }
                                                else
                                                {
                                                    fileKeyInDeviceParameterModel = "EthernetEmbV4";
                                                }
                                            }
                                        }
                                      
                                    }
                                    // Writes the bytes with the version listed for the final key,
                                    // with the retargeting already applied, and passes the label
                                    // "ImportCFGFile".
                                    deviceParameterModel.SetFileContent(fileKeyInDeviceParameterModel,
                                                                         dictionaryOfFileNamesAndTheirVersion[fileKeyInDeviceParameterModel],
                                                                         uploadedData.Value, partitionName,
                                                                         "ImportCFGFile");
                                }
                            }
                        }

                        if (downloadToDevice)
                        {
                            // The device receives the original zip bytes of the package, not the
                            // decoded entries that were written to the model.
                            DownloaToDevice(fileData);
                        }
                        else
                        {
                            // The UI culture is applied to the resource class before any localized
                            // string is read, so the message follows the current UI language.
                            System.Globalization.CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                            if (cultureInfo != null)
                            {
                                ElveVia.Properties.Resource.Culture = cultureInfo;
                            }
                            MsgConf msgConfi = new MsgConf
                            {
                                defaultResultButton = MsgBt.Ok,
                                buttonsList = MsgStyle.Ok,
                                iconType = MsgIco.Info,
                                title = ElveVia.Properties.Resource.Message_Title_ImportConfiguration
                            };
                            if (functionManager != null)
                            {
                                string msg = ElveVia.Properties.Resource.Message_ImportSuccesful;
                                functionManager.DisplayMessageDialogBox(msgConfi, new List<string>() { msg });
                            }
                        }
                        // Raised once per completed import, after the model writes and after
                        // either the download or the success message.
                        kernel.ServicesManager.NotifyEvent("OnParameterChanged", "<OnParameterChanged/>");
                       
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns "IPCL" unless the device service exists and returns a string as its first
        /// element.
        /// </summary>
        private string GetOptionEthernetIdentifier()
        {
            string returnValue = "IPCL";
            if (deviceBrick.SynchronousServiceExists(NeraEthernetIdentifierService))
            {
                var result = ((IDeviceBrick)deviceBrick).ExecuteSynchronousDeviceService(NeraEthernetIdentifierService);
                if (result != null && result.Length != 0)
                {
                    var ethernetIdentifier = result[0] as string;

                    if (ethernetIdentifier != null && ethernetIdentifier != null)
                    {
                        returnValue = ethernetIdentifier;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Defaults to true when ParametersManagerServices is not registered or does not return a
        /// bool, so only an explicit false blocks the import.
        /// </summary>
        protected bool ValidateModification()
        {
            bool returnValue = true;
            if (kernel.ServicesManager.SynchronousServiceRegistered("ParametersManagerServices"))
            {
                object[] args = new object[] { PMServicesType.TestRefreshInExtradataModels, TypeOfDatasetChange.Modification };
                object[] result = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", args);
                if (result != null && result.Length != 0 && result[0] is bool)
                {
                    returnValue = (bool)result[0];
                }
            }
            return returnValue;
        }

        /// <summary>
        /// False when there is no root device or the attribute is missing, which sends the Ethernet
        /// mapping down the VGP path.
        /// </summary>
        private bool DowngradedCom()
        {
            bool returnValue = false;

            if (systemDeviceBrick != null)
            {
                IAttribute attribute = systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
                if (attribute != null)
                {
                    returnValue = attribute.AsBoolean();
                }
              
            }
            return returnValue;
        }

        /// <summary>
        /// Reads big-endian 16-bit words into an array that always has 23 slots. At most 22 words
        /// are read, an odd last byte is ignored, and slots that are not read stay 0. Example:
        /// bytes 0x01,0x02 are swapped to 0x02,0x01, which BitConverter on a little-endian host
        /// reads as 0x0102 = 258.
        /// </summary>
        private UInt16[] parseCompatData(byte[] compatData)
        {
            UInt16[] parsedCompatData = new UInt16[23];
            byte[] byteArray = new byte[2];

            for (int i = 0; i < compatData.Length / 2; i++)
            {
                if (i == 22) {break;}
                byteArray[0] = compatData[i*2 + 1];
                byteArray[1] = compatData[i*2 + 0];
                parsedCompatData[i] = BitConverter.ToUInt16(byteArray, 0);
            }

            // With exactly 22 words, slots 0 to 21 are filled and slot 22 is set to 0.
            if (compatData.Length / 2 == 22)
            {
                parsedCompatData[22] = 0;
            }

            return parsedCompatData;
        }

        /// <summary>
        /// Strips the header from both records with GetActualData, parses each into 23 words, and
        /// compares only the critical slots. The first slot that differs shows one message and
        /// makes the result false.
        /// </summary>
        private bool CheckForCompatibility(byte[] importedCompatData, byte[] projectCompatData, Boolean downloadtoDrive)
        {
            bool returnValue = false;
            UInt16[] parsedImportedCompatData = parseCompatData(GetActualData(importedCompatData));
            UInt16[] parsedProjectCompatData = parseCompatData(GetActualData(projectCompatData));

            UInt16[] criticalParams = null;
            if(downloadtoDrive)
            {
                // When the imported slot 7 is below 4 and slots 15 and 16 hold 135 and 67, those
                // two slots are left out of the comparison. Example: download with slot 7 = 2
                // checks 11, 12, 17, 18, 14, 22 and 7.
                if (parsedImportedCompatData[7] < 4 && parsedImportedCompatData[15] == 135 && parsedImportedCompatData[16] == 67)
                {
                    criticalParams = new UInt16[7] { 11, 12, 17, 18, 14, 22, 7 };
                }
                else
                {
                    // A download to the device also compares slot 7. A project-only import never
                    // does.
                    criticalParams = new UInt16[9] { 11, 12, 15, 16, 17, 18, 14, 22, 7 };
                }
            }
            else
            {
                if (parsedImportedCompatData[7] < 4 && parsedImportedCompatData[15] == 135 && parsedImportedCompatData[16] == 67)
                {
                    criticalParams = new UInt16[6] { 11, 12, 17, 18, 14, 22 };
                }
                else
                {
                     criticalParams = new UInt16[8] { 11, 12, 15, 16, 17, 18, 14, 22 };
                }
            }

            // Read once before the loop. A "YES" value selects the device-incompatibility text
            // instead of the project one.
            IAttribute synchroModeAttribute = GetRootDevice(deviceBrick).ExtraDataParametersManager.GetElement(synchroModeAttrPath) as IAttribute;

            if (parsedImportedCompatData != null && parsedProjectCompatData != null && parsedImportedCompatData.Length == parsedProjectCompatData.Length)
            {
                returnValue = true;
                for (int i = 0; i < criticalParams.Length; i++)
                {
                    int index = criticalParams[i];
                    if (parsedImportedCompatData[index] != parsedProjectCompatData[index])
                    {
                        returnValue = false;
                        System.Globalization.CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                        if (cultureInfo != null)
                        {
                            ElveVia.Properties.Resource.Culture = cultureInfo;
                        }
                        MsgConf msgConfi = new MsgConf
                        {
                            defaultResultButton = MsgBt.Ok,
                            buttonsList = MsgStyle.Ok,
                            iconType = MsgIco.Info,
                            title = ElveVia.Properties.Resource.Message_Title_ImportConfiguration
                        };
                        if (functionManager != null)
                        {
                            string msg = ElveVia.Properties.Resource.Message_ImportNotCompatibleWithProject;
                            if(synchroModeAttribute != null && synchroModeAttribute.AsString() == "YES")
                                msg = ElveVia.Properties.Resource.Message_ImportNotCompatible;

                            functionManager.DisplayMessageDialogBox(msgConfi, new List<string>() { msg });
                        }
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Runs on the worker thread started by DownloaToDevice. It writes the package to a fixed
        /// device path through the DownloadFile communication service, then publishes the outcome
        /// through downloadStatus and importStatusData.
        /// </summary>
        private void ImportToDevice(object arguments)
        {
            byte[] param = arguments as byte[];
            bool status = true;
            string confPackageFile = "User:/Drive/Conf/ConfPackage.cfg";
            bool fileStatus = false;
            bool serverTimeOut = false;
            string downLoadfailureMessage = null;
            object[] result = null;

            FMP.FileTransfert.FileTransferArgs fileTransferArgs = new FMP.FileTransfert.FileTransferArgs
            {
                FileOpenMode = "w",
                FilePath = confPackageFile,
                OperationAborted = false,
                DataToTransfer = param
            };
            // Skips the transfer when the protocol is already in timeout. That case is reported
            // later as a communication timeout.
            if (deviceBrick != null  &&  !deviceBrick.protocolsManager.IsInTimeout())
            {
                result = deviceBrick.protocolsManager.ExecuteCommunicationService("DownloadFile", new Object[] { fileTransferArgs});
            }
            else
            {
                serverTimeOut = true;
            }
            // The service result is read as a bool in slot 0 and a failure text in slot 1. A null
            // or shorter result leaves fileStatus false, which is treated as failure with a null
            // message.
            if (result != null && result.Length > 1)
            {
               
                Boolean.TryParse(result[0].ToString(), out fileStatus);
                if (!fileStatus)
                {
                    downLoadfailureMessage = result[1] as string;
                }
            }
            // A timeout seen before or after the transfer takes priority over the service's own
            // failure text.
            if (deviceBrick != null && (deviceBrick.protocolsManager.IsInTimeout() | serverTimeOut))
            {
                status = false;
                importStatusData.Status = "Communication time out";
            }
            else if (!fileStatus)
            {
                status = false;
                importStatusData.Status = downLoadfailureMessage;
            }
            downloadStatus = status;
            // Set last, after Status and downloadStatus are written, so the value marks that the
            // worker is done.
            importStatusData.ImportCompleted = true;
        }
        
        /// <summary>
        /// Decides whether the download may go ahead. Dlr 2 refuses with a message. An unprotected
        /// or unlocked drive, or Dlr 3, goes ahead. A locked drive asks the unlock service. Any
        /// other state returns false without a message.
        /// </summary>
        private bool BeforeDownload(object arguments)
        {
            bool checkDeviceLockStatus = false;
            relockingOfDeviceRequired = false;
            userPassword = string.Empty;
            protectionManager.ReadConfigurationInfo(transferRights);
            int downloadRight = transferRights.Dlr;
            CommonDtmShared.Protection.ProtectionOptions.DriveState protectionState = (CommonDtmShared.Protection.ProtectionOptions.DriveState)transferRights.Psst;
            if (downloadRight == 2) 
            {
                System.Globalization.CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                if (cultureInfo != null)
                {
                    ElveVia.Properties.Resource.Culture = cultureInfo;
                }
                MsgConf msgConfi = new MsgConf
                {
                    title = ElveVia.Properties.Resource.PROTECTION,
                    iconType = MsgIco.Info,
                    buttonsList = MsgStyle.Ok,
                };
                List<string> messages = new List<string>() { ElveVia.Properties.Resource.STORE_TO_DEVICE_NOT_ALLOWED };
                deviceBrick.FunctionManager.DisplayMessageDialogBox(msgConfi, messages);
            }
            else if ((protectionState == CommonDtmShared.Protection.ProtectionOptions.DriveState.Unprotected) 
                || (protectionState == CommonDtmShared.Protection.ProtectionOptions.DriveState.unlocked) || (downloadRight == 3))
            {
                checkDeviceLockStatus = true;
            }
            else if (protectionState == CommonDtmShared.Protection.ProtectionOptions.DriveState.Lock)
            {

                object[] result = null;
                // Asks the device for action 2. A result needs at least four elements: slot 2
                // false and slot 0 true means unlocked, with the password in slot 3. Slot 0 false
                // gives a warning. Slot 2 true returns false without a message.
                result = ProtectionUnlock(deviceBrick, 2);
                if (result != null && result.Length > 3 )
                {
                    checkDeviceLockStatus = false;
                    if(!(bool)result[2])
                    {
                        if ((bool)result[0])
                        {
                            userPassword = result[3] as string;
                            checkDeviceLockStatus = true;
                        }
                        else
                        {
                            kernel.ServicesManager.NotifyError(ErrorLevel.Warning, ElveVia.Properties.Resource.ERROR_CANNOT_UNLOCK);
                        }
                    }
                }
            }
            return checkDeviceLockStatus;
        }

        /// <summary>
        /// Only in synchronized mode, it re-reads the protection settings. When Psst equals 2 it
        /// reads the master password from the device and passes it to LockUnlockDrive. It always
        /// returns true.
        /// </summary>
        private bool AfterDownload(object arguments)
        {
            var synchroModeAttr = GetSynchroModeAttr();
            if (synchroModeAttr != null && "YES".Equals(synchroModeAttr.AsString()))
            {
                protectionManager.ReadConfigurationInfo(transferRights);

                if (transferRights.Psst == 2)
                {
                    System.Security.SecureString deviceMasterPassword = protectionManager.ReadPasswordOnline();
                    protectionManager.LockUnlockDrive(deviceMasterPassword);
                }

            }
            return true;
        }

        /// <summary>
        /// Returns null when the device does not offer the ProtectionUnlock service. BeforeDownload
        /// then treats the drive as still locked.
        /// </summary>
        protected object[] ProtectionUnlock(IDeviceBrick device, int currentAction)
        {
            object[] returnValue = null;
            if (device.SynchronousServiceExists("ProtectionUnlock"))
            {
                returnValue = device.ExecuteSynchronousDeviceService("ProtectionUnlock", currentAction);
            }
            return returnValue;
        }

        /// <summary>
        /// Does nothing when the device does not offer the ProtectionRelock service.
        /// </summary>
        protected void ProtectionRelock(IDeviceBrick device, string userPasswords)
        {
            if (device.SynchronousServiceExists("ProtectionRelock"))
            {
                device.ExecuteSynchronousDeviceService("ProtectionRelock", userPasswords);
            }
        }
        
        /// <summary>
        /// Runs the transfer only for byte input that BeforeDownload accepts. The worker thread is
        /// started before the status dialog opens and is joined afterwards. AfterDownload and the
        /// result message are in finally, so they also run if the dialog throws.
        /// </summary>
        private void DownloaToDevice(object arguments)
        {
            if (arguments is byte[] && BeforeDownload(arguments))
            {
                try
                {
                    // Must be created before the thread starts, because the worker writes Status
                    // and ImportCompleted into this object.
                    importStatusData = new BriveDex.ImportExport.ImportStatusData();
                    importStatusData.ImportCompleted = false;
                    Thread threadImportToDevice = new Thread(ImportToDevice);
                    threadImportToDevice.Start(arguments);
                    functionManager?.DisplayComplexDialogBox("ImportStatusDialog", new object[] { "ImportStatusDialog", importStatusData });
                    threadImportToDevice.Join();
                }
                finally
                {

                    AfterDownload(arguments);
                    System.Globalization.CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                    if (cultureInfo != null)
                    {
                        ElveVia.Properties.Resource.Culture = cultureInfo;
                    }
                    MsgConf msgConfi = new MsgConf
                    {
                        defaultResultButton = MsgBt.Ok,
                        buttonsList = MsgStyle.Ok,
                        iconType = MsgIco.Info,
                        title = ElveVia.Properties.Resource.Message_Title_ImportConfiguration
                    };
                    string msg = string.Empty;
                    if (functionManager != null)
                    {
                    if (downloadStatus)
                    {
                        msg = ElveVia.Properties.Resource.Message_ImportSuccesfulToDevice;
                    }
                    else
                    {
                        msg = ElveVia.Properties.Resource.Message_ImportFailedToDevice;
                    }
                    }

                    // Only a successful download shows a message box here. On failure the reason
                    // is left in importStatusData.Status for the status dialog.
                    if (downloadStatus && functionManager != null)
                    {
                        functionManager.DisplayMessageDialogBox(msgConfi,
                                                                new List<string>() { msg });
                    }

                }
            }
        }

        /// <summary>
        /// Asks only in synchronized mode when the function manager exists. Yes returns true;
        /// Cancel sets the ref flag and returns false; No, or any case with no prompt, returns
        /// false with the flag untouched.
        /// </summary>
        private bool CheckAndConfirmToImportToDevice(ref bool CancelTheOperation)
        {
            bool downloadPckToDEvice = false;
            var synchroModeAttr = GetSynchroModeAttr();
            if (synchroModeAttr != null && synchroModeAttr.AsString () == "YES")
            {
                System.Globalization.CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                if (cultureInfo != null)
                {
                    ElveVia.Properties.Resource.Culture = cultureInfo;
                }
                MsgConf msgConfi = new MsgConf
                {
                    defaultResultButton = MsgBt.Yes,
                    buttonsList = MsgStyle.YesNoCancel,
                    iconType = MsgIco.Question,
                    title = ElveVia.Properties.Resource.Message_Title_ImportConfiguration
                };
                if (functionManager != null)
                {
                    var result = functionManager.DisplayMessageDialogBox(msgConfi,
                                                                    new List<string>() { ElveVia.Properties.Resource.Message_ImportToDevice });
                    if (result == MsgBt.Yes)
                    {
                        downloadPckToDEvice = true;
                    }
                    else if (result == MsgBt.Cancel)
                    {
                        CancelTheOperation = true;
                    }
                }
            }

            return downloadPckToDEvice;
        }
        
        /// <summary>
        /// Returns null when there is no owning device brick, which callers treat the same as a
        /// value other than "YES".
        /// </summary>
        private IAttribute GetSynchroModeAttr ()
        {
            if (deviceBrick != null)
            {
                IDeviceBrick systemDeviceBrick = GetRootDevice(deviceBrick);
                if (systemDeviceBrick != null)
                {
                    return systemDeviceBrick.ExtraDataParametersManager.GetElement(synchroModeAttrPath) as IAttribute;
                }
            }
            return null;
        }

        /// <summary>
        /// Drops a 12-byte header length but starts the copy at offset 8. Example: a 60-byte input
        /// gives 48 bytes, taken from offsets 8 to 55. Null or shorter input gives an empty array,
        /// which parses to all-zero words.
        /// </summary>
        private byte[] GetActualData (byte [] fileData)
        {
            byte[] actualData = new byte[0];
            ushort startIndex = 12;
            if (fileData != null && fileData.Length >= startIndex)
            {
                 actualData = new byte[fileData.Length - startIndex];
                Array.Copy(fileData, startIndex - 4, actualData, 0, fileData.Length - startIndex);
            }
            return actualData;
        }

        /// <summary>
        /// Only in project mode. A true IsEditing flag on the root device shows the apply-or-cancel
        /// message and reports modified data, which stops ExecuteFunction.
        /// </summary>
        private bool CheckForModfiedData()
        {
            bool modifiedDataPresent = false;
            if (kernel.DtmMode == DtmMode.Project)
            {
                string checkEditingModificationPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEditing";
                var systemDeviceBrick = GetRootDevice(deviceBrick);
                if (systemDeviceBrick != null)
                {
                    IAttribute attribute = systemDeviceBrick.ExtraDataParametersManager.GetElement(checkEditingModificationPath) as IAttribute;
                    if (attribute != null)
                    {
                        if (attribute.AsBoolean())
                        {
                            modifiedDataPresent = true;
                            System.Globalization.CultureInfo cultureInfo = kernel.ServicesManager.GetUICulture();
                            if (cultureInfo != null)
                            {
                                ElveVia.Properties.Resource.Culture = cultureInfo;
                            }
                            MsgConf msgConfi = new MsgConf
                            {
                                defaultResultButton = MsgBt.Ok,
                                buttonsList = MsgStyle.Ok,
                                iconType = MsgIco.Info,
                                title = ElveVia.Properties.Resource.Message_Title_ImportConfiguration
                            };
                            if (functionManager != null)
                            {
                                functionManager.DisplayMessageDialogBox(msgConfi,
                                                                    new List<string>() { ElveVia.Properties.Resource.Message_ApplyCancelBeforeImport });
                            }

                        }
                    }
                }
            }
            return modifiedDataPresent;
        }
        /// <summary>
        /// Follows ParentDevice until it reaches null or a device that is its own parent. The
        /// argument must not be null.
        /// </summary>
        protected IDeviceBrick GetRootDevice(IDeviceBrick deviceRootBrick)
        {
            IDeviceBrick rootDevice = deviceRootBrick;
            while (rootDevice.ParentDevice != null && rootDevice.ParentDevice != rootDevice)
                rootDevice = rootDevice.ParentDevice;

            return rootDevice;
        }

        /// <summary>
        /// Turns consistency back on whether or not the run was interrupted, pairing with
        /// DisableConsistency in BeforeRun.
        /// </summary>
        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            if(neraParametersManagerPort != null)
            {
                 neraParametersManagerPort.EnableConsistency();
            }
            return base.AfterRun(interupted, arguments);
        }

        /// <summary>
        /// Keys each non-directory entry by the text after its last '/', so "pkg/Conf.pck" becomes
        /// "Conf.pck". On a duplicate name the first entry is kept. A read error ends the scan and
        /// keeps the entries already read.
        /// </summary>
        private void UnZipTheConfPackageFile(byte[] confPackageFileData)
        {
            using (var zipFile = new Ionic.Zip.ZipInputStream(new MemoryStream(confPackageFileData)))
            {
                dictionaryOfUploadedFilesAndData = new Dictionary<string, byte[]>();

                Ionic.Zip.ZipEntry entry;
                while ((entry = zipFile.GetNextEntry()) != null)
                {
                    if (!entry.IsDirectory && entry.FileName != null)
                    {
                        var separatorIndex = entry.FileName.LastIndexOf("/", StringComparison.Ordinal);
                        var fileName = entry.FileName;
                        if (separatorIndex != -1)
                        {
                            separatorIndex = separatorIndex + 1;
                            fileName = entry.FileName.Substring(separatorIndex, entry.FileName.Length - separatorIndex);
                        }
                        try
                        {
                            if (!dictionaryOfUploadedFilesAndData.ContainsKey(fileName))
                            {
                                using (var entryData = new MemoryStream())
                                {
                                    // The zip input stream is positioned at the current entry, so
                                    // CopyTo copies only that entry's data.
                                    zipFile.CopyTo(entryData);
                                    dictionaryOfUploadedFilesAndData.Add(fileName, entryData.ToArray());
                                }
                            }
                        }
                        catch (Exception)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the archive produced exactly three distinct names. Otherwise the result
        /// is empty and nothing reaches the model. Conf.pck is expanded into its inner files, and
        /// the other entries are copied under their own names.
        /// </summary>
        private void DecodeThePckAndCompatibilityFiles()
        {
            dictionaryOfFileNameAndData = new Dictionary<string, byte[]>();
            if (dictionaryOfUploadedFilesAndData != null && dictionaryOfUploadedFilesAndData.Count == 3)
            {
                foreach (var fileNameAndData in dictionaryOfUploadedFilesAndData)
                {
                    if (fileNameAndData.Key.Equals("Conf.pck"))
                    {
                        var confPackData = fileNameAndData.Value;
                        int index = 0;
                        // Each record is a one-byte name length, an ASCII name, a four-byte
                        // big-endian data length, then the data. Example: 06 "/x.cfg" 00 00 00 03
                        // followed by three data bytes adds "x.cfg" with 3 bytes and moves index
                        // forward by 1 + 6 + 4 + 3 = 14.
                        while (index < confPackData.Length)
                        {
                            //Get the file name
                            var length = confPackData[index];
                            index = index + 1;
                            // A truncated record stops the parsing. Records decoded before it are
                            // kept.
                            if (length > confPackData.Length - index)
                            {
                                break;
                            }
                            var fileName = new byte[length];
                            Array.Copy(confPackData, index, fileName, 0, fileName.Length);
                            var fileNameString = Encoding.ASCII.GetString(fileName);
                            index = index + length;

                            //Get the file data length
                            var nextFileNameLengthByte = new byte[4];
                            if (confPackData.Length - index < nextFileNameLengthByte.Length)
                            {
                                break;
                            }
                            Array.Copy(confPackData, index, nextFileNameLengthByte, 0, nextFileNameLengthByte.Length);
                            // The length is stored big-endian. Reversing the bytes lets
                            // BitConverter on a little-endian host read it correctly.
                            Array.Reverse(nextFileNameLengthByte);
                            var nextFileNameLengthInt = BitConverter.ToUInt32(nextFileNameLengthByte, 0);
                            index = index + nextFileNameLengthByte.Length;
                            if (nextFileNameLengthInt > (uint)(confPackData.Length - index))
                            {
                                break;
                            }

                            //Get the file data
                            var fileData = new byte[nextFileNameLengthInt];
                            Array.Copy(confPackData, index, fileData, 0, fileData.Length);
                           
                            index = index + fileData.Length;

                            // Trailing NUL padding and leading slashes are removed, so the keys
                            // match the path rules in ExecuteFunction, such as
                            // "Custom/Conf1/Motor.cfg".
                            fileNameString = fileNameString.Trim('\0');
                            fileNameString = fileNameString.TrimStart('/');
                            if (!dictionaryOfFileNameAndData.ContainsKey(fileNameString))
                            {
                                dictionaryOfFileNameAndData.Add(fileNameString, fileData);
                            }
                        }
                        
                    }
                    else if (!dictionaryOfFileNameAndData.ContainsKey(fileNameAndData.Key))
                    {
                        dictionaryOfFileNameAndData.Add(fileNameAndData.Key, fileNameAndData.Value);
                    }
                }
            }
        }
    }
}
