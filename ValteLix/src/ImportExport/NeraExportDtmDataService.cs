/*
 * Builds the set of files for an exported drive configuration package, keyed by their path inside
 * the package. DoExecute first checks the checksum of minizip.exe. It then runs BeforeExecute,
 * EncodeTheDataToDownload, PrePareConfPackageFile and EndExecute in that order and returns the
 * package bytes as its single result. BeforeExecute resolves the first sub-device and its
 * parameter model, loads the supported file names with their versions and decides whether a
 * communication card is fitted. EncodeTheDataToDownload maps each supported file to a package
 * path, choosing Ethernet and security policy variants from identification attributes, and
 * BuildConfigDependantFiles copies files into each custom or OEM configuration folder. The steps
 * share state through inherited fields such as dictionaryOfFileNameAndData.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using CommonDtmServices.ImportExport;
using DllCheckSumManager;
using DD.SysDev.Architecture;
using NeraChecksumManager;
using ParametersManager.Valorizations.Attributes;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CommonDtmComponent;
using CommonDtmShared;
using CommonDtmShared.Common;
using FactorySettingsOptions = CommonDtmShared.FactorySettings.FactorySettingsOptions;
using ValteLix.Identification;
using CommonParametersManager;

namespace ValteLix.ImportExport
{
    /// <summary>
    /// @req {1145471} Importación y exportación de datos
    /// Clase para exportar archivo de paquete de configuración
    /// </summary>
    public class NeraExportDtmDataService : ExportDtmDataService
    {
        /// <summary>
        /// Filled by GetRootDevice with the first sub-device of _systemDevice. The file contents
        /// and device-state reads of the export come from this device.
        /// </summary>
        IDeviceBrick deviceBrick;

        /// <summary>
        /// Service Identifier
        /// </summary>
        new public const string serviceId = "NeraExportDtmDataService";
        /// <summary>
        /// Cached after the first lookup in BeforeExecute, so the root device is resolved only
        /// while this is still null.
        /// </summary>
        private IDtmParametersManagerPort _parametersManagerPort;

        /// <summary>
        /// Compared to the EFW1 attribute value, ignoring case, to choose between the ADV and UAP0
        /// option security policy files.
        /// </summary>
        private const string EFW1_VALUE_OF_DEPAC = "9";
        private IAttribute efw1Attr;

        /// <summary>
        /// Attribute path for EFW1
        /// </summary>
        private const string _EFW1AttributePath =
            "MDL#Topology|CFG#System_Current|CFG#{0}_Current|PRM#{0}_Identification|ATB#{0}_EFW1";

        /// <summary>
        /// Drive info
        /// </summary>
        private const string DRIVE_NERA = "Drive";

        /// <summary>
        ///  To manage security compatibility for different versions of Themis
        /// </summary>
        private const int ProfinetSecuritySupportFirmwareValue = 20;

        /// <summary>
        /// Option service
        /// </summary>
        private const string NeraEthernetIdentifierService = "NeraEthernetIdentifierService";

        /// <summary>
        /// Device brick
        /// </summary>
        private readonly SystemDeviceBrick _systemDevice;

        /// <summary>
        /// Profinet compatibility handler which handles profinetv1 and profinetV2
        /// </summary>
        private ProfinetCompatiblityHandler _profinetCompatiblityHandler;

        /// <summary>
        /// Se actualiza la cadena con los datos del producto
        /// </summary>
        /// <param name="serviceOwner">Argumento</param>
        public NeraExportDtmDataService(IArchitectureElement serviceOwner)
            : base(serviceOwner)
        {
            // The cast yields null when the owner is not a SystemDeviceBrick; GetRootDevice needs
            // it to be non-null.
            _systemDevice = serviceOwner as SystemDeviceBrick;
            // The handler receives the same system device and is created once per service
            // instance.
            _profinetCompatiblityHandler = new ProfinetCompatiblityHandler(_systemDevice);
        }

        /// <summary>
        /// Performes the activities to be performed before start to execute the service
        /// </summary>
        /// <returns>Returns if Sucess or Faliure</returns>
        public override bool BeforeExecute()
        {
            // The parameters manager port is looked up only once; later calls reuse it.
            if (_parametersManagerPort == null)
            {
                GetRootDevice();
                _parametersManagerPort = deviceBrick.ParametersManager as IDtmParametersManagerPort;
            }

            if (_parametersManagerPort != null)
            {
                // This method loads the file list and sets deviceParameterModel only while the
                // list is still null, so later calls keep what the first call found.
                if (dictionaryOfFileNamesAndTheirVersion == null)
                {
                    deviceParameterModel = _parametersManagerPort.GetModel(@"DeviceParameters");
                    if (deviceParameterModel != null)
                    {
                        dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                    }
                }
            }

            // Reset on every call, then set only when the O1CT value in the RAM configuration
            // reads "ADV"; a missing link anywhere in that chain leaves it false. The flag gates
            // the ComOption and option security policy files during encoding.
            communicationCardExists = false;
            if (deviceParameterModel?.GetConfiguration("RAM")?.GetParameter("O1CT")?.GetAttribute("Value") is IExtendedAttribute attbO1CT
                && attbO1CT.AsString() == "ADV")
            {
                communicationCardExists = true;
            }

            _profinetCompatiblityHandler.UpdateProfinetV2Module();

            // Rebuilt on every call. EncodeTheDataToDownload places these files under
            // /Custom/ConfCmn/, and BuildConfigDependantFiles keeps them out of configuration
            // folders, sending all but CfgBaseNotFactVar.cfg to /OEM/ConfCmn/ for the OEM folder.
            confCommonFiles = new List<string>();
            confCommonFiles.Add(@"CfgCommonNotFactVar.cfg");
            confCommonFiles.Add(@"CfgCommonPrm.cfg");
            confCommonFiles.Add(@"CfgParametersProtectionVar.cfg");
            confCommonFiles.Add(@"CfgHmiConfigurationsNameVar.cfg");
            confCommonFiles.Add(@"CfgBaseNotFactVar.cfg");

            return base.BeforeExecute();
        }

        /// <summary>
        /// Root device brick
        /// </summary>
        private void GetRootDevice()
        {
            // Takes the first sub-device the dictionary enumerates and stops; with no sub-devices,
            // deviceBrick keeps its previous value.
            foreach (IDeviceBrick brick in _systemDevice.SubDevices.Values)
            {
                deviceBrick = brick;
                break;
            }
        }

        /// <summary>
        /// Does the download functionality for NERA
        /// </summary>
        /// <param name="arguments">Arguments</param>
        /// <returns>Result of Execution-Success or Failure</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            try
            {
                const string exeToValidate = @"minizip.exe";
                // The packaging tool next to the binaries must match one of the known hashes
                // before anything is built.
                string exeDllPath = Path.Combine(kernel.GetFullAbsoluteBinPath(string.Empty), exeToValidate);
                if (!string.IsNullOrEmpty(exeDllPath))
                {
                    if (new ValidateDllCheckSum().ValidateChecksum(exeDllPath,
                            NeraChecksumManager.NeraChecksumManager.PossibleExeHashKeys))
                    {
                        // Order matters: BeforeExecute sets the common file list, parameter model
                        // and card flag that encoding reads, and encoding fills the file
                        // dictionary the package is built from.
                        BeforeExecute();
                        EncodeTheDataToDownload();
                        byte[] item1 = PrePareConfPackageFile();
                        EndExecute();
                        return new object[] { item1 };
                    }
                    
                    // On a checksum mismatch the user sees a warning and the method returns an
                    // empty array.
                    MessageBox.Show(Utilities.Checksum_Validation_Warning_Message,
                        Utilities.Warning_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }

            }
            catch (Exception)
            {
                // Any exception during validation or packaging is caught and reported only as an
                // empty result.
                return new object[]{};
            }

            return new object[0];
        }

        /// <summary>
        /// Builds the config dependat file depending on the cutsom config enabled or not
        /// </summary>
        /// <param name="confName">Conf file Path</param>
        protected override void BuildConfigDependantFiles(string confName)
        {
            // Runs after EncodeTheDataToDownload has filled dictionaryOfFileNameAndData, and adds
            // to it.
            foreach (var pair in dictionaryOfFileNamesAndTheirVersion)
            {
                string fileName = pair.Key + ".cfg";
                string fileVersion = pair.Value;

                // Files outside this exclusion list are copied under the given folder: with
                // confName "/Custom/Conf1/", model "X" becomes "/Custom/Conf1/X.cfg". Ethernet,
                // ComOption, security policy, preset and compatibility files are never copied.
                if (!fileName.Equals(@"PrdConfigPackCompat.cfg")
                    && !fileName.Equals(@"ComOption.cfg")
                    && !fileName.Equals(@"EthernetEmbV2.cfg")
                    && !fileName.Equals(@"EthernetEmb.cfg")
                    && !fileName.Equals(@"EthernetEmbV3.cfg")
                    && !fileName.Equals(@"EthernetEmbV4.cfg")
                    && !confCommonFiles.Contains(fileName)
                    && !fileName.Equals(@"SecurityPolicyFileEncoder.cfg")
                    && !fileName.Equals(@"SecurityPolicyFileEncoderAdvEthOption.cfg")
                    && !fileName.Equals(@"PresetDataFileEncoder.cfg")
                    && !fileName.Equals(@"SecurityPolicyFileEncoderProfinetOption.cfg")
                    && !fileName.Equals(@"PresetDataFileEncoder.cfg")
                    && !fileName.Equals(@"SecurityPolicyFileEncoderForProfinetV2.cfg")
                    && !fileName.Equals(@"SecurityPolicyFileEncoderForDpac.cfg"))
                {

                    fileName = confName + fileName;
                }
                else if (confCommonFiles.Contains(fileName) && !fileName.Equals(@"CfgBaseNotFactVar.cfg") && confName.Contains(@"OEM"))
                {
                    fileName = @"/OEM/ConfCmn/" + fileName;
                }
                else
                {
                    continue;
                }

                // An existing path keeps its first content, so a repeated call for the same folder
                // adds nothing.
                if (dictionaryOfFileNameAndData.ContainsKey(fileName))
                {
                    continue;
                }


                // Unlike the encoding pass, the target path is passed as the third argument. Null
                // content leaves the file out.
                byte[] fileData = deviceParameterModel?.GetFileContent(pair.Key, fileVersion, fileName);

                if (fileData != null)
                {
                    dictionaryOfFileNameAndData.Add(fileName, fileData);
                }
            }
        }

        /// <summary>
        /// pre-process the downloaded data
        /// </summary>
        protected override void EncodeTheDataToDownload()
        {
            // Written as the second byte of every Consistent.log marker, after a leading 0x00.
            byte fileNamesMatchingMode = 15;

            // The dictionary is emptied first, so each export starts without files from a previous
            // run.
            if (dictionaryOfFileNameAndData == null)
            {
                dictionaryOfFileNameAndData = new Dictionary<string, byte[]>();
            }
            else
            {
                dictionaryOfFileNameAndData.Clear();
            }

            DriveFunctionsUtility driveFunctionsUtility = new DriveFunctionsUtility();
            // The mode and the three custom configuration flags are read from the device's offline
            // state and decide which extra folders are built later.
            mode = driveFunctionsUtility.GetFactorySettingsModeFromCgty(deviceBrick as DeviceBrick);
            IsCustomConf1Exists = driveFunctionsUtility.ReadDeviceStateParamOffline(deviceBrick, "CusConf1Value");
            IsCustomConf2Exists = driveFunctionsUtility.ReadDeviceStateParamOffline(deviceBrick, "CusConf2Value");
            IsCustomConf3Exists = driveFunctionsUtility.ReadDeviceStateParamOffline(deviceBrick, "CusConf3Value");
            // The OEM flag is refreshed here on every run.
            IsOemMode = mode.Equals(FactorySettingsOptions.FactorySettingsMode.OEM);

            if (dictionaryOfFileNamesAndTheirVersion != null)
            {
                // Fills both placeholders with "Drive", giving
                // ...CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_EFW1. The value is null
                // when the attribute is absent.
                string efw1Path = string.Format(CultureInfo.InvariantCulture, _EFW1AttributePath, DRIVE_NERA);
                efw1Attr = systemDeviceBrick.ParametersManager.GetElement(
                    efw1Path) as IAttribute;
                string efw1Value = efw1Attr?.AsString();
                foreach (var pair in dictionaryOfFileNamesAndTheirVersion)
                {
                    string fileName = pair.Key + ".cfg";
                    string fileVersion = pair.Value;
                    string modelName = pair.Key;
                    // Common files go to /Custom/ConfCmn/ and keep their own model name for the
                    // content lookup.
                    if (confCommonFiles.Contains(fileName))
                    {
                        fileName = "/Custom/ConfCmn/" + fileName;
                    }
                    else if (fileName.Equals(@"EthernetEmb.cfg") || fileName.Equals(@"EthernetEmbV2.cfg") || fileName.Equals(@"EthernetEmbV3.cfg") || fileName.Equals(@"EthernetEmbV4.cfg"))
                    {
                        string fileBasicBoardPath = driveFunctionsUtility.GetFilePathForEthernet(deviceBrick, "BASIC_BOARD_File_Path");
                        IAttribute vgpAttribute = systemDeviceBrick.ParametersManager.GetAttribute(
                        "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP");
                        // All four EthernetEmb models map to the same package path, so only one
                        // may supply it; the VGP checks below skip the others.
                        fileName = @"/Modules" + fileBasicBoardPath;
                        // Without a downgrade, VGP "0" keeps EthernetEmb, "1" keeps EthernetEmbV2,
                        // "2" or "3" keeps EthernetEmbV3, and any other value keeps EthernetEmbV4.
                        // If VGP is missing, nothing is skipped and the first model enumerated
                        // takes the path.
                        if (!DowngradedCom())
                        {
                            if (vgpAttribute != null)
                            {
                                if (vgpAttribute.AsString().Equals("0"))
                                {
                                    if (modelName.Equals("EthernetEmbV2") || modelName.Equals("EthernetEmbV3"))
                                        continue;
                                    if (modelName.Equals("EthernetEmbV4"))
                                        continue;
                                }
                                else if (vgpAttribute.AsString().Equals("1"))
                                {
                                    if (modelName.Equals("EthernetEmb") || modelName.Equals("EthernetEmbV3"))
                                        continue;
                                    if (modelName.Equals("EthernetEmbV4"))
                                        continue;
                                }
                                else if ((vgpAttribute.AsString().Equals("2")) || (vgpAttribute.AsString().Equals("3")))
                                {
                                    if (modelName.Equals("EthernetEmb") || modelName.Equals("EthernetEmbV2"))
                                        continue;
                                    if (modelName.Equals("EthernetEmbV4"))
                                        continue;
                                }
                                else
                                {
                                    if (modelName.Equals("EthernetEmb") || modelName.Equals("EthernetEmbV2"))
                                        continue;
                                    if (modelName.Equals("EthernetEmbV3"))
                                        continue;
                                }
                            }
                        }
                        else
                        {
                            IAttribute fwversionAttribute = systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version");
                            if (fwversionAttribute != null)
                            {
                                string fwversion = fwversionAttribute.AsString();
                            }

                            // In downgraded mode the path and model come from VGP alone, whichever
                            // Ethernet model is current. "0" gives /Modules/EthernetEmb.cfg with
                            // EthernetEmb content; other values give
                            // /Modules/Conf/1/BAS/IPCL/Config.eth with V2, V3 or V4 content. Every
                            // Ethernet model then yields the same path and model, so the first one
                            // stored stands.
                            if (vgpAttribute != null)
                            {
                                if (vgpAttribute.AsString().Equals("0"))
                                {
                                    fileBasicBoardPath = @"/EthernetEmb.cfg";
                                    fileName = @"/Modules" + fileBasicBoardPath;
                                    modelName = "EthernetEmb";
                                }
                                else if (vgpAttribute.AsString().Equals("1"))
                                {
                                    fileBasicBoardPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                    fileName = @"/Modules" + fileBasicBoardPath;
                                    modelName = "EthernetEmbV2";
                                }
                                else if ((vgpAttribute.AsString().Equals("2")) || (vgpAttribute.AsString().Equals("3")))
                                {
                                    fileBasicBoardPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                    fileName = @"/Modules" + fileBasicBoardPath;
                                    modelName = "EthernetEmbV3";
                                }
                                else
                                {
                                    fileBasicBoardPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                    fileName = @"/Modules" + fileBasicBoardPath;
                                    modelName = "EthernetEmbV4";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a communication card, ComOption.cfg fails this test and falls
                        // through to the last branch, landing under /Custom/Conf0/.
                        if (fileName.Equals("ComOption.cfg") && communicationCardExists)
                        {
                            string optionEthernetIdentifier = GetOptionEthernetIdentifier();
                            // With identifier "IPCL" the path becomes
                            // /Modules/Conf/A/ADV/IPCL/Config.eth.
                            string optionFileBasicBoardPath = string.Format("/Conf/A/ADV/{0}/Config.eth", optionEthernetIdentifier);
                            fileName = @"/Modules" + optionFileBasicBoardPath;
                            if (string.Equals(optionEthernetIdentifier, "IPCL") && DowngradedCom())
                            {
                                // "DRIVE_LESS" moves the file to /Modules/ComOption.cfg,
                                // "DRIVE_SUP" keeps the IPCL path, and any other mode leaves the
                                // path built above.
                                switch (DowngradedMode())
                                {
                                    case "DRIVE_LESS":
                                        optionFileBasicBoardPath = "/ComOption.cfg";
                                        fileName = @"/Modules" + optionFileBasicBoardPath;
                                        break;

                                    case "DRIVE_SUP":
                                        optionFileBasicBoardPath = "/Conf/A/ADV/IPCL/Config.eth";
                                        fileName = @"/Modules" + optionFileBasicBoardPath;
                                        break;
                                }
                            }
                        }
                        else if (fileName.Equals("SecurityPolicyFileEncoder.cfg"))
                        {
                            fileName = @"/Security/1/BAS/IPCL/securityPolicy.cfg";
                        }
                        else if (fileName.Equals("SecurityPolicyFileEncoderAdvEthOption.cfg")
                                && communicationCardExists
                                && IsOptionModuleSupportsCAL()
                                && !string.Equals(efw1Value, EFW1_VALUE_OF_DEPAC, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Used when a card is fitted, the option supports CAL and EFW1 differs
                            // from EFW1_VALUE_OF_DEPAC. If any condition fails, the file falls
                            // through to /Custom/Conf0/.
                            fileName = @"/Security/A/ADV/IPCL/securityPolicy.cfg";
                        }
                        else if (fileName.Equals("SecurityPolicyFileEncoderForDpac.cfg")
                                  && communicationCardExists
                                  && IsOptionModuleSupportsCAL()
                                  && string.Equals(efw1Value, EFW1_VALUE_OF_DEPAC, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Chosen under the same card and CAL conditions when EFW1 equals
                            // EFW1_VALUE_OF_DEPAC, so at most one of the two option policies is
                            // placed.
                            fileName = @"/Security/A/ADV/UAP0/securityPolicy.cfg";
                        }
                        else if (fileName.Equals("SecurityPolicyFileEncoderProfinetOption.cfg"))
                        {
                            // Skipped when no Profinet module exists or CAL is unsupported.
                            if (_profinetCompatiblityHandler?.ProfinetModuleExist() == false || !IsOptionModuleSupportsCAL())
                            {
                                continue;
                            }

                            // Also skipped when a Profinet V2 board is used;
                            // SecurityPolicyFileEncoderForProfinetV2.cfg is mapped to
                            // /Security/A/PNT/IOC/securityPolicy.cfg unconditionally.
                            if (_profinetCompatiblityHandler?.IsProfinetV2BoardUsed() ?? false)
                            {
                                continue;
                            }

                            if (deviceParameterModel != null)
                            {
                                // VGP is read from the RAM configuration: a value of 18 gives the
                                // C policy path, while 20 or more gives the A path. If the model
                                // or the value is null, the bare file name stays as the key.
                                object vgpAttribute = (deviceParameterModel.GetConfiguration("RAM")
                                    .GetParameter("VGP")
                                    .GetAttribute("Value") as IAttribute)
                                    .AsObject();
                                if (vgpAttribute != null)
                                {
                                    if (Convert.ToInt32(vgpAttribute) < ProfinetSecuritySupportFirmwareValue)
                                    {
                                        fileName = @"/Security/C/PNT/IOC/securityPolicy.cfg";
                                    }
                                    else
                                    {
                                        fileName = @"/Security/A/PNT/IOC/securityPolicy.cfg";
                                    }
                                }
                            }
                        }
                        else if (fileName.Equals("SecurityPolicyFileEncoderForProfinetV2.cfg"))
                        {
                            // This is the same path as the Profinet option file when VGP is 20 or
                            // more; whichever is stored first keeps it.
                            fileName = @"/Security/A/PNT/IOC/securityPolicy.cfg";
                        }
                        else if (!fileName.Equals("PrdConfigPackCompat.cfg"))
                        {
                            // Every other file except PrdConfigPackCompat.cfg goes under
                            // /Custom/Conf0/; PrdConfigPackCompat.cfg stays at the package root.
                            fileName = @"/Custom/Conf0/" + fileName;
                        }
                    }

                    // The first model to claim a path wins. Content is fetched by the possibly
                    // replaced model name, and null content leaves the path out.
                    if (!dictionaryOfFileNameAndData.ContainsKey(fileName))
                    {
                        byte[] fileData = deviceParameterModel?.GetFileContent(modelName, fileVersion, @"");

                        if (fileData != null)
                        {
                            dictionaryOfFileNameAndData.Add(fileName, fileData);
                        }
                    }
                }

                // All Consistent.log markers share this two-byte array.
                byte[] configConFileInitialData = { 0x00, fileNamesMatchingMode };

                // Conf0 always gets a marker here, while each custom folder gets its copies and
                // marker only when its flag is set.
                dictionaryOfFileNameAndData.Add(@"/Custom/Conf0/Consistent.log", configConFileInitialData);

                if (IsCustomConf1Exists)
                {
                    BuildConfigDependantFiles(@"/Custom/Conf1/");
                    dictionaryOfFileNameAndData.Add(@"/Custom/Conf1/Consistent.log", configConFileInitialData);
                }

                if (IsCustomConf2Exists)
                {
                    BuildConfigDependantFiles(@"/Custom/Conf2/");
                    dictionaryOfFileNameAndData.Add(@"/Custom/Conf2/Consistent.log", configConFileInitialData);
                }

                if (IsCustomConf3Exists)
                {
                    BuildConfigDependantFiles(@"/Custom/Conf3/");
                    dictionaryOfFileNameAndData.Add(@"/Custom/Conf3/Consistent.log", configConFileInitialData);
                }

                // OEM mode adds the /OEM/Conf0/ copies, the /OEM/ConfCmn/ common files and their
                // marker. Each mode writes its own fixed CfgBaseNotFactVar.cfg content under
                // /Common/, apart from the /Custom/ConfCmn/ copy.
                if (IsOemMode)
                {
                    BuildConfigDependantFiles(@"/OEM/Conf0/");
                    dictionaryOfFileNameAndData.Add(@"/OEM/Conf0/Consistent.log", configConFileInitialData);
                    dictionaryOfFileNameAndData.Add(@"/Common/CfgBaseNotFactVar.cfg", new byte[] { 0x00, 0x01, 0x07, 0x10, 0x00, 0x03, 0x00, 0x01, 0x0A, 0x12, 0xB6, 0xD9, 0xC1 });
                }
                else
                {
                    dictionaryOfFileNameAndData.Add(@"/Common/CfgBaseNotFactVar.cfg", new byte[] { 0x00, 0x01, 0x07, 0x10, 0x00, 0x03, 0x00, 0x01, 0x00, 0x3D, 0x3C, 0x0F, 0x17 });
                }

                // The manifest comes from the embedded resources and is added last. None of these
                // entries are added when no file list was loaded, which leaves the dictionary
                // empty.
                byte[] manifest = CommonDtmServices.Properties.Resources.MANIFEST;
                dictionaryOfFileNameAndData.Add("MANIFEST.MF", manifest);
            }
        }

        #region Handling Option
        private string GetOptionEthernetIdentifier()
        {           
            // This default stays when the identifier service is absent, returns nothing, or
            // returns a first item that is not a string.
            string optionIdentifier = @"IPCL"; //default ethernet option module
            if (deviceBrick != null && deviceBrick.SynchronousServiceExists(NeraEthernetIdentifierService))
            {
                object[] returnArr = deviceBrick.ExecuteSynchronousDeviceService(NeraEthernetIdentifierService);
                if (returnArr != null && returnArr.Length > 0)
                {
                    if (returnArr[0] is string optionEthernetIdentifierName)
                    {
                        if (optionEthernetIdentifierName != null)
                            optionIdentifier = optionEthernetIdentifierName;
                    }
                }
            }

            return optionIdentifier;
        }
        
        /// <summary>
        /// Checks if the option card is supporting CAL
        /// </summary>
        /// <returns>True, if option card supports CAL</returns>
        private bool IsOptionModuleSupportsCAL()
        {
            // Read from the extra data parameters manager; a missing manager or attribute counts
            // as no CAL support.
            const string isOptionCardSupportsCALPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#CalAttributes|ATB#IsCalOptionCardSupportsCal";

            IAttribute attribute = systemDeviceBrick?.ExtraDataParametersManager?.GetAttribute(isOptionCardSupportsCALPath);

            return attribute != null && attribute.AsBoolean();
        }

        #endregion Handling Option

    }
}
