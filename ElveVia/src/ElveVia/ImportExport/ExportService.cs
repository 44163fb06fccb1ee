/*
 * Exports the device's configuration as one package file that the user picks in a save dialog.
 * BeforeRun loads the map of supported configuration modules to versions from the
 * "DeviceParameters" model, only on the first run, and reads whether a communication card is
 * present. ExecuteFunction then asks for a target path and calls EncodeTheDataToDownload, which
 * gathers each module's contents under an archive path. It next calls PrePareConfPackageFile,
 * which packs that content into Conf.pck in a temporary folder and zips it with two loose files
 * through an external minizip.exe. The resulting bytes are written to the chosen file, and
 * AfterRun deletes the temporary folder, so these steps share field state and must run in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using CommonDtmShared.Common;
using CommonDtmShared.FactorySettings.FactorySettingsOptions;
using CommonParametersManager;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
using DllCheckSumManager;
using GUILibraryInterfaces.DialogBox;
using NeraChecksumManager;
using ElveVia.Properties;
using NeraParametersManager;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using CommonDtmShared;

namespace ElveVia.ImportExport
{
    /// <summary>
    /// Function service bound to a device brick; every dialog it shows goes through the functions
    /// manager brick, and it does nothing visible when that brick cannot be found.
    /// </summary>
    public class ExportService : FunctionService
    {
        public const string myFunctionModelId = "ExportService";
        public const string serviceId = "ExportService";

        /// <summary>
        /// Element path used to look up the FunctionsManagerBrick that displays the file and
        /// message dialogs.
        /// </summary>
        private const string functionManagerBrickPath = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// The two values compared against the downgraded-mode attribute; any other value leaves
        /// the Ethernet and communication-option file paths as the utility returned them.
        /// </summary>
        private const string _DRIVE_SUPR_CMPT_MODE = "DRIVE_SUP";

        private const string _DRIVE_LESS_CMPT_MODE = "DRIVE_LESS";

        /// <summary>
        /// EFW1 value that selects the dPAC variant of the communication-option file path.
        /// </summary>
        private const String EFW1_VALUE_OF_DEPAC = "9";

        /// <summary>
        /// Boolean attribute on the root device telling whether communication runs in downgraded
        /// mode; read by DowngradedCom.
        /// </summary>
        private const String DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";

        /// <summary>
        /// Attribute whose string value ("0", "1", "2", "3" or other) decides which single Ethernet
        /// module variant is exported when not in downgraded mode.
        /// </summary>
        private const String VGPPath = @"MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";

        private const String DOWNGRADEDMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";

        private const String FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";

        /// <summary>
        /// Stays null when the owner is not a DeviceBrick or the element is not found;
        /// ExecuteFunction and SetMessage then skip every dialog.
        /// </summary>
        private readonly FunctionsManagerBrick functionManager;

        private readonly DeviceBrick deviceBrick;

        /// <summary>
        /// Archive path to file contents, cleared and rebuilt by each EncodeTheDataToDownload call
        /// and read by PrePareConfPackageFile.
        /// </summary>
        private Dictionary<string, byte[]> dictionaryOfFileNameAndData;

        /// <summary>
        /// Module name without the ".cfg" extension mapped to its version; loaded once in BeforeRun
        /// and reused on later runs.
        /// </summary>
        private Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;

        /// <summary>
        /// Names of the shared configuration files that go under "/Custom/ConfCmn/" (and
        /// "/OEM/ConfCmn/" in OEM mode) instead of a numbered configuration folder.
        /// </summary>
        private List<string> confCommonFiles;

        /// <summary>
        /// Set in BeforeRun only when the attribute can be read; it keeps its previous value (false
        /// at first) otherwise, and gates whether ComOption entries are exported.
        /// </summary>
        private bool communicationCardExists;

        private IModel deviceParameterModel;

        private readonly IDtmParametersManagerPort neraParametersManagerPort;

        private IDeviceBrick systemDeviceBrick;

        /// <summary>
        /// Temporary folder created by PrePareConfPackageFile; AfterRun deletes it, and it stays
        /// null if the folder was never created.
        /// </summary>
        private string confPackageParentPath;

        /// <summary>
        /// Factory settings mode and custom-configuration flags, refreshed at the start of every
        /// EncodeTheDataToDownload call; they decide which extra configuration folders are written.
        /// </summary>
        private FactorySettingsMode mode;

        private bool IsCustomConf1Exists;

        private bool IsCustomConf2Exists;

        private bool IsCustomConf3Exists;

        private bool IsOemMode;

        private const string EFW1AttributePath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_EFW1";

        /// <summary>
        /// Binds the service to its owner; when the owner is not a DeviceBrick, the device, root
        /// device, parameters port and functions manager all stay null.
        /// </summary>
        public ExportService(IArchitectureElement serviceOwner)
            : base(myFunctionModelId, serviceId, serviceOwner)
        {
            DeviceBrick device = serviceOwner as DeviceBrick;
            if (device != null)
            {
                deviceBrick = device;
            }

            if (deviceBrick != null)
            {
                systemDeviceBrick = GetRootDevice(deviceBrick);
                // The "as" cast yields null when the brick's parameters manager is a different
                // type, which later makes BeforeRun skip loading the module list.
                neraParametersManagerPort = deviceBrick.ParametersManager as NeraParametersManagerPort;
                functionManager = ((ArchitectureLayer.Architecture.ArchitectureElement)deviceBrick).Kernel.
                                  ElementsProvider.GetElement<FunctionsManagerBrick>(functionManagerBrickPath);

            }
        }

        /// <summary>
        /// Climbs ParentDevice links until a device has no parent or is its own parent, and returns
        /// that top device; a device with no parent is returned as is.
        /// </summary>
        private IDeviceBrick GetRootDevice(IDeviceBrick deviceRootBrick)
        {
            IDeviceBrick deviceBrick = deviceRootBrick;
            while (deviceBrick.ParentDevice != null && deviceBrick.ParentDevice != deviceBrick)
            {
                deviceBrick = deviceBrick.ParentDevice;
            }

            return deviceBrick;
        }

        /// <summary>
        /// Prepares state before ExecuteFunction: loads the module/version map if not yet loaded,
        /// refreshes the communication-card flag, and rebuilds the list of common file names.
        /// </summary>
        public override bool BeforeRun(params object[] arguments)
        {
            // The module list is loaded only while it is still null, so later runs reuse the first
            // result even if the device model changes.
            if (neraParametersManagerPort != null && dictionaryOfFileNamesAndTheirVersion == null)
            {
                deviceParameterModel = ((IParametersManagerPort)neraParametersManagerPort).GetModel("DeviceParameters") as IModel;
                if (deviceParameterModel != null)
                {
                    dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                }
            }

            // Reads the "O1CT" parameter of the "RAM" configuration; only the exact string "ADV"
            // counts as a card being present, and a missing configuration, parameter or attribute
            // leaves the flag unchanged.
            IConfiguration deviceConfiguration = deviceParameterModel?.GetConfiguration("RAM") as IConfiguration;
            if (deviceConfiguration != null)
            {
                IParameter commCardExist = deviceConfiguration.GetParameter("O1CT") as IParameter;
                if (commCardExist != null)
                {
                    IExtendedAttribute attribute = commCardExist.GetAttribute("Value") as IExtendedAttribute;
                    if (attribute != null)
                    {
                        if (((IAttribute)attribute).AsString() == "ADV")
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

            // Rebuilt on every run so the list never accumulates duplicates across runs.
            confCommonFiles = new List<string>();
            confCommonFiles.Add("CfgCommonNotFactVar.cfg");
            confCommonFiles.Add("CfgCommonPrm.cfg");
            confCommonFiles.Add("CfgParametersProtectionVar.cfg");
            confCommonFiles.Add("CfgHmiConfigurationsNameVar.cfg");
            confCommonFiles.Add("CfgBaseNotFactVar.cfg");

            return base.BeforeRun(arguments);
        }

        /// <summary>
        /// Runs the export: save dialog, optional overwrite confirmation, data gathering, packaging
        /// and file write. It returns true in every path, including cancel and failure, so failures
        /// are only reported through message boxes.
        /// </summary>
        protected override bool ExecuteFunction()
        {
            // Dialog starts on the desktop with the resource-provided default file name and
            // extension.
            FileDialogSettings fileDialogSettings = new FileDialogSettings(
                 "SaveFileDialog",
                 Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                 Resource.Confpackage_FileName,
                 Resource.Confpackage_Extension,
                 false);

            if (functionManager != null)
            {
                // The returned array holds the dialog result as an int at index 0 and the updated
                // FileDialogSettings at index 1.
                object[] parameterList = functionManager.DisplayFileDialogBox(fileDialogSettings);
                if (parameterList != null)
                {
                    if ((int)parameterList[0] == (int)DialogResult.OK)
                    {
                        fileDialogSettings = parameterList[1] as FileDialogSettings;
                        if (fileDialogSettings != null)
                        {
                            string fileExtention = System.IO.Path.GetExtension(fileDialogSettings.SelectedFile);
                            // ".cfg" is appended only when the chosen name has a different,
                            // non-empty extension; for example "Backup.zip" becomes
                            // "Backup.zip.cfg", while "Backup" and "Backup.CFG" are kept
                            // unchanged.
                            if (!string.IsNullOrEmpty(fileExtention) && !fileExtention.Equals(".cfg", StringComparison.CurrentCultureIgnoreCase))
                            {
                                fileDialogSettings.SelectedFile = fileDialogSettings.SelectedFile + ".cfg";
                                // The overwrite prompt is shown only for the renamed path; any
                                // answer other than OK ends the run without exporting.
                                if (File.Exists(fileDialogSettings.SelectedFile))
                                {
                                    string message = string.Format(Resource.FileReplaceWarning, fileDialogSettings.SelectedFile, Environment.NewLine);
                                    var messageBt = SetMessage(message, MsgStyle.BT_OKCANCEL_ESCAPE, MsgIco.Warning);
                                    if (!MsgBt.OK.Equals(messageBt))
                                    {
                                        return true;
                                    }
                                }
                            }

                            string filePath = fileDialogSettings.SelectedFile;
                            // Must run before packaging because PrePareConfPackageFile reads the
                            // dictionary this call fills.
                            EncodeTheDataToDownload();
                            var confData = PrePareConfPackageFile();
                            // A null or empty result means packaging failed or was refused;
                            // nothing is written, and the only message is any one already shown
                            // inside PrePareConfPackageFile.
                            if (confData != null && confData.Length > 0)
                            {
                                try
                                {
                                    File.WriteAllBytes(filePath, confData);
                                    SetMessage(Resource.CONFIG_EXPORT_SUCCESSFULLY, MsgStyle.BT_OK, MsgIco.Info);
                                }
                                catch (Exception)
                                {
                                    // Any exception from the write, such as a denied path or a
                                    // locked file, is turned into an "unable to export" message
                                    // instead of propagating.
                                    SetMessage(Resource.UNABLE_TO_EXPORT, MsgStyle.BT_OK, MsgIco.Info);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Shows a message box titled with the export title and returns the button pressed; it
        /// returns BT_None when no functions manager is available.
        /// </summary>
        private MsgBt SetMessage(string message, MsgStyle msgStyle, MsgIco msgIco)
        {
            MsgBt messageBt = MsgBt.BT_None;

            // Resource.Culture is switched to the UI culture first so the title string is read in
            // the user's language.
            var cultureInfo = kernel.ServicesManager.GetUICulture();
            if (cultureInfo != null)
            {
                Resource.Culture = cultureInfo;
            }

            MsgConf msgConfigration = new MsgConf()
            {
                defaultResultButton = MsgBt.BT_None,
                buttonsList = msgStyle,
                iconType = msgIco,
                title = Resource.TITLE_EXPORT_CONFIGURATION
            };
            if (functionManager != null)
            {
                messageBt = functionManager.DisplayMessageDialogBox(
                    msgConfigration,
                    new List<string>() { message });
            }

            return messageBt;
        }

        /// <summary>
        /// Deletes the temporary packaging folder after every run, whether or not it was
        /// interrupted.
        /// </summary>
        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            RemoveConfPackageFolder(confPackageParentPath);
            return base.AfterRun(interupted, arguments);
        }

        /// <summary>
        /// True only when the root device exists and its downgraded-communication attribute is
        /// present and true.
        /// </summary>
        private bool DowngradedCom()
        {
            if (systemDeviceBrick != null)
            {
                IAttribute systemDowngradedCompType = systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
                return systemDowngradedCompType != null && systemDowngradedCompType.AsBoolean();
            }

            return false;
        }

        /// <summary>
        /// Returns the downgraded-mode string, or an empty string when the attribute is missing.
        /// </summary>
        private string DowngradedMode()
        {
            string downgradedMode = string.Empty;
            // Dereferences systemDeviceBrick without a check; both callers invoke it only after
            // DowngradedCom returned true, which requires a non-null root device.
            IAttribute systemDowngradedModeType = systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute;

            if (systemDowngradedModeType != null)
            {
                downgradedMode = systemDowngradedModeType.AsString();
            }

            return downgradedMode;
        }

        /// <summary>
        /// Fills dictionaryOfFileNameAndData with archive path to contents for every supported
        /// module, plus Consistent.log markers, the common base file and the manifest. If the
        /// module list is null, the dictionary is only cleared and stays empty.
        /// </summary>
        private void EncodeTheDataToDownload()
        {
            // Second byte of the two-byte Consistent.log content written for each configuration
            // folder.
            byte halfByteValue = (byte)0x0f;
            if (dictionaryOfFileNameAndData == null)
            {
                dictionaryOfFileNameAndData = new Dictionary<string, byte[]>();
            }
            else
            {
                dictionaryOfFileNameAndData.Clear();
            }
            DriveFunctionsUtility driveFunctionsUtility = new DriveFunctionsUtility();
            // Mode and custom-configuration flags are read offline from the device on each call,
            // so changes between runs are picked up.
            mode = driveFunctionsUtility.GetFactorySettingsModeFromCgty(deviceBrick);
            IsCustomConf1Exists = driveFunctionsUtility.ReadDeviceStateParamOffline(deviceBrick, "CusConf1Value");
            IsCustomConf2Exists = driveFunctionsUtility.ReadDeviceStateParamOffline(deviceBrick, "CusConf2Value");
            IsCustomConf3Exists = driveFunctionsUtility.ReadDeviceStateParamOffline(deviceBrick, "CusConf3Value");
            // The OEM flag is refreshed here on every run.
            IsOemMode = mode == FactorySettingsMode.OEM;

            // Each module goes to one of four routes: common files, the Ethernet variants,
            // ComOption, and all the others under "/Custom/Conf0/"; PrdConfigPackCompat.cfg keeps
            // its bare name at the archive root.
            if (dictionaryOfFileNamesAndTheirVersion != null)
            {
                foreach (KeyValuePair<string, string> fileNameVersion in dictionaryOfFileNamesAndTheirVersion)
                {
                    string fileName = fileNameVersion.Key + ".cfg";
                    string version = fileNameVersion.Value;
                    string module = fileNameVersion.Key;
                    // Example: key "CfgCommonPrm" becomes "CfgCommonPrm.cfg", which is in the
                    // common list, so its archive path is "/Custom/ConfCmn/CfgCommonPrm.cfg".
                    if (confCommonFiles.Contains(fileName))
                    {
                        fileName = "/Custom/ConfCmn/" + fileName;
                    }
                    else if (fileName.Equals("EthernetEmb.cfg") || fileName.Equals("EthernetEmbV2.cfg") || fileName.Equals("EthernetEmbV3.cfg") || fileName.Equals("EthernetEmbV4.cfg"))
                    {
                        // All four Ethernet variants map to the same "/Modules" path, and the
                        // first one added wins at the ContainsKey check below, so the VGP
                        // filtering picks which variant supplies the content.
                        string filePath = driveFunctionsUtility.GetFilePathForEthernet(deviceBrick, "BASIC_BOARD_File_Path");

                        fileName = "/Modules" + filePath;
                        // Outside downgraded mode, VGP "0" keeps only EthernetEmb, "1" only
                        // EthernetEmbV2, "2" or "3" only EthernetEmbV3, and any other value only
                        // EthernetEmbV4; if the VGP attribute is missing, no variant is skipped
                        // and the first one enumerated wins.
                        if (!DowngradedCom())
                        {
                            var attributeVersionVGP1 = systemDeviceBrick.ParametersManager.GetAttribute(VGPPath);
                            if (attributeVersionVGP1 != null)
                            {
                                if (attributeVersionVGP1.AsString().Equals("0"))
                                {
                                    if (module.Equals("EthernetEmbV2") || module.Equals("EthernetEmbV3"))
                                    {
                                        continue;
                                    }
                                    else if (module.Equals("EthernetEmbV4"))
                                    {
                                        continue;
                                    }
                                }
                                else if (attributeVersionVGP1.AsString().Equals("1"))
                                {
                                    if (module.Equals("EthernetEmb") || module.Equals("EthernetEmbV3"))
                                    {
                                        continue;
                                    }
                                    else if (module.Equals("EthernetEmbV4"))
                                    {
                                        continue;
                                    }
                                }
                                else if (attributeVersionVGP1.AsString().Equals("2") || attributeVersionVGP1.AsString().Equals("3"))
                                {
                                    if (module.Equals("EthernetEmb") || module.Equals("EthernetEmbV2"))
                                    {
                                        continue;
                                    }
                                    else if (module.Equals("EthernetEmbV4"))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (module.Equals("EthernetEmb") || module.Equals("EthernetEmbV2"))
                                    {
                                        continue;
                                    }
                                    else if (module.Equals("EthernetEmbV3"))
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In downgraded mode the firmware version and mode override both the
                            // path and the module whose content is fetched, while the version
                            // still comes from the entry being enumerated.
                            string firmwareVersion = string.Empty;
                            var assetFirmwareVersion = systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                            if (assetFirmwareVersion != null)
                            {
                                firmwareVersion = assetFirmwareVersion.AsString();
                            }

                            switch (DowngradedMode())
                            {
                                // Example: in DRIVE_LESS mode, firmware "V1.2IEXX" gives
                                // "/Modules/Conf/1/BAS/IPCL/Config.eth" with module EthernetEmbV2;
                                // an unrecognised firmware falls to EthernetEmbV4 at the same
                                // path.
                                case _DRIVE_LESS_CMPT_MODE:
                                    if (firmwareVersion.Equals("V1.1IEXX"))
                                    {
                                        filePath = "/EthernetEmb.cfg";

                                        fileName = "/Modules" + filePath;
                                        module = "EthernetEmb";
                                    }
                                    else if (firmwareVersion.Equals("V1.2IEXX"))
                                    {
                                        filePath = "/Conf/1/BAS/IPCL/Config.eth";

                                        fileName = "/Modules" + filePath;
                                        module = "EthernetEmbV2";
                                    }
                                    else if (firmwareVersion.Equals("V1.3IEXX") || firmwareVersion.Equals("V1.4IEXX"))
                                    {
                                        filePath = "/Conf/1/BAS/IPCL/Config.eth";

                                        fileName = "/Modules" + filePath;
                                        module = "EthernetEmbV3";
                                    }
                                    else
                                    {
                                        filePath = "/Conf/1/BAS/IPCL/Config.eth";

                                        fileName = "/Modules" + filePath;
                                        module = "EthernetEmbV4";
                                    }

                                    break;
                                // DRIVE_SUP ignores the firmware version and always uses
                                // EthernetEmbV2 at the IPCL path.
                                case _DRIVE_SUPR_CMPT_MODE:
                                    filePath = "/Conf/1/BAS/IPCL/Config.eth";

                                    fileName = "/Modules" + filePath;
                                    module = "EthernetEmbV2";

                                    break;
                            }
                        }
                    }
                    else if (fileName.Equals("ComOption.cfg"))
                    {

                        // ComOption is dropped when no communication card was detected in
                        // BeforeRun; PrePareConfPackageFile repeats the same filter.
                        if (fileName.Equals("ComOption.cfg") && !communicationCardExists)
                        {
                            continue;
                        }

                        // The null-conditional gives a null EFW1 value when the attribute is
                        // missing, which then selects the non-dPAC path.
                        String efw1Value = (systemDeviceBrick.ParametersManager.GetElement(EFW1AttributePath) as IAttribute)?.AsString();
                        string filePath;
                        if (efw1Value == EFW1_VALUE_OF_DEPAC)
                        {
                            filePath = driveFunctionsUtility.GetFilePathForEthernet(deviceBrick, "ADV_BOARD_dPAC_File_Path");
                        }
                        else
                        {
                            filePath = driveFunctionsUtility.GetFilePathForEthernet(deviceBrick, "ADV_BOARD_File_Path");
                        }

                        fileName = "/Modules" + filePath;

                        // Downgraded mode replaces the utility path: DRIVE_LESS uses
                        // "/ComOption.cfg", while DRIVE_SUP uses the UAP0 or IPCL path depending
                        // on the EFW1 value.
                        if (DowngradedCom())
                        {
                            switch (DowngradedMode())
                            {
                                case _DRIVE_LESS_CMPT_MODE:
                                    filePath = "/ComOption.cfg";

                                    fileName = "/Modules" + filePath;
                                    break;
                                case _DRIVE_SUPR_CMPT_MODE:
                                    if (efw1Value == EFW1_VALUE_OF_DEPAC)
                                    {
                                        filePath = "/Conf/A/ADV/UAP0/Config.eth";
                                    }
                                    else
                                    {
                                        filePath = "/Conf/A/ADV/IPCL/Config.eth";
                                    }

                                    fileName = "/Modules" + filePath;
                                    break;
                            }
                        }
                    }
                    else if (!fileName.Equals("PrdConfigPackCompat.cfg"))
                    {
                        // Every module not handled above, except the compatibility file, is placed
                        // in the base configuration folder Conf0.
                        fileName = "/Custom/Conf0/" + fileName;
                    }

                    // The first entry for an archive path wins; later duplicates are skipped, and
                    // modules with null content are left out entirely.
                    if (!dictionaryOfFileNameAndData.ContainsKey(fileName))
                    {
                        var data = deviceParameterModel.GetFileContent(module, version, string.Empty);
                        if (data != null)
                        {
                            dictionaryOfFileNameAndData.Add(fileName, data);
                        }
                    }
                }

                // The same two-byte array instance is shared by every Consistent.log entry.
                byte[] leastConsistentContent = new byte[] { 0x00, halfByteValue };
                // Dictionary.Add throws on a duplicate key; these fixed paths cannot collide with
                // module entries because those all end in ".cfg".
                dictionaryOfFileNameAndData.Add("/Custom/Conf0/Consistent.log", leastConsistentContent);

                // Each custom configuration present on the device gets a copy of the
                // per-configuration files under its own folder, plus its own Consistent.log.
                if (IsCustomConf1Exists)
                {
                    BuildConfigDependantFiles("/Custom/Conf1/");
                    dictionaryOfFileNameAndData.Add("/Custom/Conf1/Consistent.log", leastConsistentContent);
                }

                if (IsCustomConf2Exists)
                {
                    BuildConfigDependantFiles("/Custom/Conf2/");
                    dictionaryOfFileNameAndData.Add("/Custom/Conf2/Consistent.log", leastConsistentContent);
                }

                if (IsCustomConf3Exists)
                {
                    BuildConfigDependantFiles("/Custom/Conf3/");
                    dictionaryOfFileNameAndData.Add("/Custom/Conf3/Consistent.log", leastConsistentContent);
                }

                // OEM mode adds an "/OEM/Conf0/" copy and "/OEM/ConfCmn/" common files; exactly
                // one of the two fixed CfgBaseNotFactVar contents is stored at "/Common/",
                // depending on the mode.
                if (IsOemMode)
                {
                    BuildConfigDependantFiles("/OEM/Conf0/");
                    dictionaryOfFileNameAndData.Add("/OEM/Conf0/Consistent.log", leastConsistentContent);
                    dictionaryOfFileNameAndData.Add("/Common/CfgBaseNotFactVar.cfg", new byte[] { 0x00, 0x01, 0x07, 0x10, 0x00, 0x03, 0x00, 0x01, 0x0a, 0x12, 0xb6, 0xd9, 0xc1 });
                }
                else
                {
                    dictionaryOfFileNameAndData.Add("/Common/CfgBaseNotFactVar.cfg", new byte[] { 0x00, 0x01, 0x07, 0x10, 0x00, 0x03, 0x00, 0x01, 0x00, 0x3d, 0x3c, 0x0f, 0x17 });
                }

                // The manifest is stored under its bare name; PrePareConfPackageFile writes it to
                // disk as a separate file and prefixes it with "/" inside Conf.pck.
                byte[] manifestData = Resource.MANIFEST;
                dictionaryOfFileNameAndData.Add("MANIFEST.MF", manifestData);
            }
        }

        /// <summary>
        /// Copies the module set into the folder named by confName, skipping the compatibility
        /// file, ComOption and all Ethernet variants. Requires the module list to be non-null,
        /// which EncodeTheDataToDownload ensures before calling it.
        /// </summary>
        private void BuildConfigDependantFiles(string confName)
        {
            foreach (KeyValuePair<string, string> fileNameVersion in dictionaryOfFileNamesAndTheirVersion)
            {
                string fileName = fileNameVersion.Key + ".cfg";
                string version = fileNameVersion.Value;
                // Example: confName "/Custom/Conf2/" and key "Abc" give "/Custom/Conf2/Abc.cfg".
                if (!fileName.Equals("PrdConfigPackCompat.cfg") && !fileName.Equals("ComOption.cfg") && !fileName.Equals("EthernetEmbV2.cfg") && !fileName.Equals("EthernetEmb.cfg") && !fileName.Equals("EthernetEmbV3.cfg") && !fileName.Equals("EthernetEmbV4.cfg") && !confCommonFiles.Contains(fileName))
                {
                    fileName = confName + fileName;
                }
                else
                {
                    // Common files are copied only for OEM folders, into "/OEM/ConfCmn/";
                    // CfgBaseNotFactVar.cfg is excluded because its "/Common/" entry is written
                    // separately. Common files for the custom folders are skipped.
                    if (confCommonFiles.Contains(fileName) && !fileName.Equals("CfgBaseNotFactVar.cfg") && confName.Contains("OEM"))
                    {
                        fileName = "/OEM/ConfCmn/" + fileName;
                    }
                    else
                    {
                        continue;
                    }
                }

                if (!dictionaryOfFileNameAndData.ContainsKey(fileName))
                {
                    // Unlike the Conf0 pass, the archive path is passed as the third argument when
                    // reading content.
                    var data = deviceParameterModel.GetFileContent(fileNameVersion.Key, version, fileName);
                    if (data != null)
                    {
                        dictionaryOfFileNameAndData.Add(fileName, data);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the gathered entries into Conf.pck in a fresh temporary folder, runs minizip.exe
        /// there to zip it with the compatibility file and the manifest into ConfPackage.cfg, and
        /// returns that file's bytes. It returns null on setup failure, a checksum mismatch, a
        /// start failure or a non-zero exit code.
        /// </summary>
        private byte[] PrePareConfPackageFile()
        {
            byte[] confPackageFile = null;
            bool setupFailed = false;
            string minizipExePath = null;
            bool isExportEnabled = false;

            // Without a kernel no folder or executable path is set up; the code below then runs
            // with a null folder path.
            if (kernel != null)
            {
                string binDir = kernel.GetFullAbsoluteBinPath(string.Empty);

                try
                {
                    // Create the directory on runtime.
                    var parentTempFolderPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                    // The folder name is a new GUID, so this deletion runs only if such a folder
                    // already exists.
                    if (Directory.Exists(parentTempFolderPath))
                    {
                        Directory.Delete(parentTempFolderPath, true);
                    }

                    Directory.CreateDirectory(parentTempFolderPath);
                    // Stored in a field so AfterRun can delete the folder after the run.
                    confPackageParentPath = parentTempFolderPath;

                    // minizip.exe is expected in the application's bin directory.
                    minizipExePath = Path.Combine(binDir, "minizip.exe");
                }
                catch (Exception)
                {
                    setupFailed = true;
                }
            }

            if (!setupFailed)
            {
                // Archive output path; the arguments become -1 -9 -j followed by the quoted output
                // path and then the three quoted input files.
                var confPackageFilePath = Path.Combine(confPackageParentPath, "ConfPackage.cfg");

                StringBuilder processArgumentBuilder = new StringBuilder();

                processArgumentBuilder.AppendFormat("-1 ");
                processArgumentBuilder.AppendFormat("-9 ");
                processArgumentBuilder.AppendFormat("-j ");
                processArgumentBuilder.AppendFormat("\"");
                processArgumentBuilder.AppendFormat(confPackageFilePath);
                processArgumentBuilder.AppendFormat("\" ");

                var prdConfigPackCompatfilePath = Path.Combine(confPackageParentPath, "PrdConfigPackCompat.cfg");
                processArgumentBuilder.AppendFormat("\"");
                processArgumentBuilder.AppendFormat(prdConfigPackCompatfilePath);
                processArgumentBuilder.AppendFormat("\" ");

                var manifestFilePath = Path.Combine(confPackageParentPath, "MANIFEST.MF");
                processArgumentBuilder.AppendFormat("\"");
                processArgumentBuilder.AppendFormat(manifestFilePath);
                processArgumentBuilder.AppendFormat("\" ");

                var confPackFilePath = Path.Combine(confPackageParentPath, "Conf.pck");
                processArgumentBuilder.AppendFormat("\"");
                processArgumentBuilder.AppendFormat(confPackFilePath);
                processArgumentBuilder.AppendFormat("\" ");

                // Conf.pck holds one record per entry: a one-byte name length, the ASCII name
                // ending in NUL, a four-byte content length, then the content bytes.
                List<byte> allFilesContent = new List<byte>();
                foreach (KeyValuePair<string, byte[]> fileNameData in dictionaryOfFileNameAndData)
                {
                    // Filters ComOption by substring, so it matches any archive path containing
                    // that name.
                    if (fileNameData.Key.Contains("ComOption.cfg") && !communicationCardExists)
                    {
                        continue;
                    }

                    var fileName = fileNameData.Key;
                    // The compatibility file and the manifest are also written as loose files so
                    // minizip can add them next to Conf.pck.
                    if (fileNameData.Key == "PrdConfigPackCompat.cfg")
                    {
                        using (FileStream fs = File.Create(Path.Combine(confPackageParentPath, fileNameData.Key), fileNameData.Value.Length))
                        {
                            fs.Write(fileNameData.Value, 0, fileNameData.Value.Length);
                        }

                        fileName = "/" + fileName;
                    }

                    if (fileNameData.Key == "MANIFEST.MF")
                    {
                        using (FileStream fs = File.Create(Path.Combine(confPackageParentPath, fileNameData.Key), fileNameData.Value.Length))
                        {
                            fs.Write(fileNameData.Value, 0, fileNameData.Value.Length);
                        }

                        fileName = "/" + fileName;
                    }

                    // The NUL terminator counts in the length byte; example: "/MANIFEST.MF" plus
                    // NUL is 13 bytes, so the record starts with 0x0D.
                    fileName += "\0";
                    var fileNameBytes = System.Text.Encoding.ASCII.GetBytes(fileName);
                    var fileLength = BitConverter.GetBytes(fileNameData.Value.Length);
                    // BitConverter uses the machine's byte order; reversing makes it big-endian on
                    // a little-endian host, so a length of 300 is written as 00 00 01 2C.
                    Array.Reverse(fileLength);

                    // The cast keeps only the low eight bits, so a name is counted correctly only
                    // while it is under 256 bytes with its terminator.
                    allFilesContent.Add((byte)fileNameBytes.Length);
                    allFilesContent.AddRange(fileNameBytes);
                    allFilesContent.AddRange(fileLength);
                    allFilesContent.AddRange(fileNameData.Value);
                }

                // Create and write conf package file.
                using (FileStream fs = File.Create(Path.Combine(confPackageParentPath, "Conf.pck"), allFilesContent.Count))
                {
                    // Conf.pck must be complete on disk before minizip starts, since it is one of
                    // the inputs.
                    fs.Write(allFilesContent.ToArray(), 0, allFilesContent.Count);
                }

                // Trim drops the trailing space left after the last quoted argument.
                string arg = processArgumentBuilder.ToString().Trim();
                ProcessStartInfo startInfo = null;

                if (!string.IsNullOrEmpty(minizipExePath))
                {
                    // The executable is started only if its checksum matches one of the accepted
                    // hash keys; otherwise a warning box is shown and null is returned.
                    bool isChecksumValid = new ValidateDllCheckSum().ValidateChecksum(minizipExePath, NeraChecksumManager.NeraChecksumManager.PossibleExeHashKeys);
                    if (isChecksumValid)
                    {
                        startInfo = new ProcessStartInfo(minizipExePath, arg);

                        // Indicate that the external process is not to be run in a new window.
                        startInfo.CreateNoWindow = true;

                        // Indicate  that the application writes to the StandardOutput stream.
                        startInfo.RedirectStandardOutput = true;

                        // Indicate  that the application writes to the StandardError stream.
                        startInfo.RedirectStandardError = true;

                        // Indicate  that the application reads from the StandardInput stream. 
                        startInfo.RedirectStandardInput = true;

                        // Do not use the operating system shell when starting the external program.
                        startInfo.UseShellExecute = false;
                        // The working directory is the temporary folder, which holds all the input
                        // files.
                        startInfo.WorkingDirectory = confPackageParentPath;

                        Process process = new Process();
                        process.StartInfo = startInfo;
                        using (Process process1 = process)
                        {
                            // Provide the handlers for asynchronous reading of StandardOutput and StandardError streams of the process
                            process1.ErrorDataReceived += new DataReceivedEventHandler(process_ErrorDataReceived);
                            process1.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);

                            // Removes any existing archive so a leftover file is not read as this
                            // run's output.
                            if (File.Exists(confPackageFilePath))
                            {
                                File.Delete(confPackageFilePath);
                            }

                            try
                            {
                                // start process
                                process1.Start();

                                // start asynchronous reading of the StandardError
                                process1.BeginErrorReadLine();

                                // start asynchronous reading of the StandardOutput
                                process1.BeginOutputReadLine();
                            }

                            catch (Exception)
                            {
                                // A start failure shows the export error and returns null at once,
                                // without waiting.
                                isExportEnabled = false;
                                SetMessage(Resource.UNABLE_TO_EXPORT, MsgStyle.BT_OK, MsgIco.Info);
                                return confPackageFile;
                            }

                            // Polls in 5 ms steps until the process exits; there is no timeout.
                            while (!process1.HasExited)
                            {
                                process1.WaitForExit(5);
                            }

                            // process the results after process is exited
                            if (process1.HasExited)
                            {
                                // Only exit code 0 enables reading the archive; -1 and every other
                                // code leave isExportEnabled false, so null is returned.
                                if (process1.ExitCode == 0)
                                {
                                    isExportEnabled = true;
                                }
                                else if (process1.ExitCode == -1)
                                {
                                    isExportEnabled = false;
                                }
                            }

                            // Reading the  created confpackage file.
                            if (isExportEnabled)
                            {
                                // Reads the whole zipped package into memory for ExecuteFunction
                                // to write to the user's chosen path.
                                confPackageFile = File.ReadAllBytes(confPackageFilePath);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Utilities.Checksum_Validation_Warning_Message, Utilities.Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return confPackageFile;
        }

        /// <summary>
        /// Recursively deletes the temporary folder; a null path is ignored, and any deletion error
        /// is swallowed, so cleanup never fails the run.
        /// </summary>
        private void RemoveConfPackageFolder(string confsPackageParentPath)
        {
            if (confsPackageParentPath != null)
            {
                try
                {
                    if (Directory.Exists(confsPackageParentPath))
                    {
                        Directory.Delete(confsPackageParentPath, true);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #region event handles
        /// <summary>
        /// Attached to the redirected output streams and read asynchronously; the handlers discard
        /// each line, and reading keeps the streams drained while the process runs.
        /// </summary>
        private void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Error lines from minizip are discarded the same way; the outcome is judged only by the
        /// exit code.
        /// </summary>
        private void process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
        }
        #endregion //end event handles
    }
}
