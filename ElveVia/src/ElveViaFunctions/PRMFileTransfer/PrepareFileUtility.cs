/*
 * Builds a configuration package for download to the device: it gathers configuration file
 * contents from the device parameter model, gives each one a target path inside the package, and
 * compresses the result with an external minizip.exe. PrepareFileContent is the entry point. It
 * reads the option card type, the factory-settings mode and the custom-configuration state into
 * fields, then calls EncodeTheDataToDownload to fill _dictionaryOfFileNameAndData, which maps each
 * package path to its bytes. PrePareConfPackageFile then serializes that dictionary into a
 * length-prefixed Conf.pck in a fresh temp folder, writes three root files beside it, and zips
 * them into ConfPackage.cfg, whose bytes are returned. The steps share mutable instance fields, so
 * they must run in that order.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using CommonDtmShared.Common;
using CommonDtmShared.FactorySettings.FactorySettingsOptions;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Model;
using System.Diagnostics;
using System.Windows.Forms;
using NeraChecksumManager;
using DllCheckSumManager;
using System.Text;
using ParametersManager.Architecture;
using NeraFunctionsUiMessages = ElveVia.Properties.Resource;
using ArchitectureLayer.Architecture;
using System.Linq;
using ParametersManager.Valorizations.Attributes;
using ElveVia.Properties;
using CommonDtmFunctions;
using Resources=ElveVia.Properties.Resource;

namespace ElveViaFunctions.PRMFileTransfer
{
    public class PrepareFileUtility
    {
        /// <summary>
        /// Set from the card type string in PrepareFileContent: "PNT" sets the first flag and
        /// "PNT2" the second. Both are cleared at the start of each call, so a card seen in an
        /// earlier call does not carry over. They decide which Profinet security policy entry is
        /// packaged.
        /// </summary>
        bool _profinetCardExists = false;
        bool _profinetV2CardExists = false;
        /// <summary>
        /// Read offline from device state on each call. Each true flag adds a /Custom/ConfN/ copy
        /// of the configuration-dependent files and its Consistent.log marker.
        /// </summary>
        bool _isCustomConf1Exists = false;
        bool _isCustomConf2Exists = false;
        bool _isCustomConf3Exists = false;
        /// <summary>
        /// True only when the factory-settings mode is Oem. It adds the /OEM/ tree and selects the
        /// OEM content for /Common/CfgBaseNotFactVar.cfg.
        /// </summary>
        bool _isOemMode = false;
        FactorySettingsMode _mode;
        /// <summary>
        /// Maps a package path to file bytes. It is created on the first encode and cleared on
        /// later ones, so it holds only the latest call's entries. Paths also decide uniqueness:
        /// the first file mapped to a path is kept and later ones are skipped.
        /// </summary>
        Dictionary<string, byte[]> _dictionaryOfFileNameAndData;

        /// <summary>
        /// Maps supported file keys (without the .cfg extension) to their versions, and both are
        /// passed back to GetFileContent. It stays null unless the constructor finds the
        /// DeviceParameters model, and while it is null nothing is encoded.
        /// </summary>
        private Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;
        IModel deviceParameterModel;
        /// <summary>
        /// Matched against a key with ".cfg" appended. Common files go under /Custom/ConfCmn/, and
        /// also under /OEM/ConfCmn/ in OEM mode. Option board package files are never copied into a
        /// per-configuration folder.
        /// </summary>
        List<string> confCommonFiles;
        List<string> confOptionBoardPackageFiles;

        /// <summary>
        /// The downgrade paths are read through the root device's extra-data manager, and the VGP
        /// and firmware paths through its main parameters manager.
        /// </summary>
        const string DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        const string VGPPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";
        const string DOWNGRADEDMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";
        
        /// <summary>
        /// Values DowngradedMode can return. When downgraded communication is on, they choose the
        /// Ethernet file key and path; any other value leaves the name and key unchanged.
        /// </summary>
        const string _DRIVE_SUPR_CMPT_MODE = "DRIVE_SUP";
        const string _DRIVE_LESS_CMPT_MODE = "DRIVE_LESS";

        /// <summary>
        /// The root device found from the brick passed in. Firmware version, VGP, downgrade and CAL
        /// attributes are read from it rather than from the brick itself.
        /// </summary>
        private readonly IDeviceBrick systemDeviceBrick;
        DeviceBrick dtmDeviceBrick;

        const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
        const string PresetGroupName = "PresetParameterGroup";
        const string ConfPresetIni = "ConfPreset.ini";
        /// <summary>
        /// Threshold for the RAM VGP value. Below 20, the Profinet option policy goes under
        /// /Security/C/PNT/IOC/; at 20 or above, it goes under /Security/A/PNT/IOC/.
        /// </summary>
        const int ProfinetSecuritySupportFirmwareValue = 20;
        public PrepareFileUtility(DeviceBrick deviceBrick)
        {
            // With a null brick, or a parameters manager that is not a ParametersManagerPort, the
            // model and the version dictionary stay null. The two file-name lists below are set in
            // every case.
            if (deviceBrick != null)
            {
                dtmDeviceBrick = deviceBrick;

                systemDeviceBrick = CommonExtensions.GetRootDevice(dtmDeviceBrick);
                ParametersManagerPort parameterManagerPort = deviceBrick.ParametersManager as ParametersManagerPort;
                if (parameterManagerPort != null)
                {
                    if (dictionaryOfFileNamesAndTheirVersion == null)
                    {
                        deviceParameterModel = parameterManagerPort.GetModel("DeviceParameters");
                        if (deviceParameterModel != null)
                        {
                            // These key/version pairs drive every file loop in this class.
                            dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                        }
                    }
                }

            }
           confCommonFiles =  new List<string>() { "CfgCommonNotFactVar.cfg", "CfgCommonPrm.cfg", "CfgParametersProtectionVar.cfg", "CfgHmiConfigurationsNameVar.cfg", "CfgBaseNotFactVar.cfg" };
            confOptionBoardPackageFiles = new List<string>() { "PrdConfigPackCompat.cfg", "ComOption.cfg", "EthernetEmbV2.cfg", "EthernetEmb.cfg", "EthernetEmbV3.cfg", "EthernetEmbV4.cfg","SecurityPolicyFileEncoder.cfg","SecurityPolicyFileEncoderAdvEthOption.cfg", "PresetDataFileEncoder.cfg", "SecurityPolicyFileEncoderProfinetOption.cfg", "SecurityPolicyFileEncoderForProfinetV2.cfg"};

        }

        
       
        
              /// <summary>
        /// Prepare the File to be downloaded
        /// </summary>
        /// <param name="ethernetCommunicationCardExists"></param>
        /// <returns></returns>
        public byte[] PrepareFileContent(bool ethernetCommunicationCardExists,bool dPACModuleExist)

        {
            // Resets every per-call field, fills the dictionary, then packs it. The result is the
            // ConfPackage.cfg bytes, or null when packaging does not complete.
            _profinetCardExists = false;
            _profinetV2CardExists = false;
            // The RAM configuration's O1CT parameter gives the option card type, and each ?. step
            // yields null when a level is missing. "ADV" forces the Ethernet flag on even when the
            // caller passed false. Any other value, or none, leaves the caller's Ethernet flag and
            // the cleared Profinet flags as they are.
            IExtendedAttribute cardType = deviceParameterModel.GetConfiguration("RAM")?.GetParameter("O1CT")?.GetAttribute("Value");
            if (cardType != null)
            {
                if (cardType.AsString() == "ADV")
                {
                    ethernetCommunicationCardExists = true;
                }
                else if (cardType.AsString() == "PNT")
                {
                    _profinetCardExists = true;
                }
                else if (cardType.AsString() == "PNT2")
                {
                    _profinetV2CardExists = true;
                }
            }
            CommonDtmShared.DriveFunctionsUtility utility = new CommonDtmShared.DriveFunctionsUtility();
            // The mode and the three custom-configuration flags must be set before encoding,
            // because EncodeTheDataToDownload reads them from the fields.
            _mode = utility.GetFactorySettingsModeFromCgty(dtmDeviceBrick);
            _isCustomConf1Exists = utility.ReadDeviceStateParamOffline(dtmDeviceBrick, "CusConf1Value");
            _isCustomConf2Exists = utility.ReadDeviceStateParamOffline(dtmDeviceBrick, "CusConf2Value");
            _isCustomConf3Exists = utility.ReadDeviceStateParamOffline(dtmDeviceBrick, "CusConf3Value");
            _isOemMode = false;
            if (_mode == FactorySettingsMode.Oem)
            {
                _isOemMode = true;
            }
            // Encoding must come first: PrePareConfPackageFile only serializes what is already in
            // the dictionary.
            EncodeTheDataToDownload(utility, ethernetCommunicationCardExists, dPACModuleExist);
            return PrePareConfPackageFile();
        }

        
       
       
        /// <summary>
        /// Encode the data to be downloaded into Conf Package
        /// </summary>
        /// <param name="utility"></param>
        private void EncodeTheDataToDownload(CommonDtmShared.DriveFunctionsUtility utility,bool ethernetCommunicationCardExists, bool dPACModuleExist) 
        {
            // Walks the version dictionary once, turns each key into a package path, and skips
            // files the current card, firmware and downgrade state exclude. It then adds
            // per-configuration copies, Consistent.log markers, the common base file and the
            // manifest. confCrc supplies the second byte of every Consistent.log entry.
            Byte confCrc = 0x0F;
            if (_dictionaryOfFileNameAndData == null)
            {
                _dictionaryOfFileNameAndData = new Dictionary<string, byte[]>();
            }
            else 
            {
                _dictionaryOfFileNameAndData.Clear();
            }
            int partialFlag = 1; //define the partial flag condition
            if (_isCustomConf1Exists)
            {
                partialFlag++;
            }
            if (_isCustomConf2Exists)
            {
                partialFlag++;
            }
            if (_isCustomConf3Exists)
            {
                partialFlag++;
            }
            if (_isOemMode)
            {
                partialFlag++;
            }
            // With no version dictionary, nothing is added at all: no files, no markers and no
            // manifest.
            if (dictionaryOfFileNamesAndTheirVersion != null)
            {
                string driveVersion = "";
                // The firmware version string, left empty when the attribute is missing. It feeds
                // IsEthernetCardSupported, which gates the ComOption signature, and the exact
                // version comparisons in the DRIVE_LESS case.
                IAttribute fimwareVersion = systemDeviceBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
                if (fimwareVersion != null)
                {
                    driveVersion = fimwareVersion.AsString();
                }
                bool isEthCardSupported = ZenvaRio.Utils.IsEthernetCardSupported(driveVersion);
                foreach (KeyValuePair<string, string> keyValuePair in dictionaryOfFileNamesAndTheirVersion)
                {
                    // By default the package name is the key plus ".cfg", and content is fetched
                    // with the same key and version. The branches below only rewrite the name,
                    // except the downgraded Ethernet cases, which also change the key.
                    string fileName = keyValuePair.Key + ".cfg";
                    string fileVersion = keyValuePair.Value;
                    string fileKey = keyValuePair.Key;
                    // PresetDataFileEncoder is packaged as ConfPreset.ini under its bare name
                    // instead of as a .cfg file.
                    if (keyValuePair.Key.Equals("PresetDataFileEncoder"))
                    {
                        fileName = ConfPresetIni;
                        fileVersion = keyValuePair.Value;
                        fileKey = keyValuePair.Key;
                    }
  
                    if (confCommonFiles.Contains(fileName))
                    {
                        fileName = @"/Custom/ConfCmn/" + fileName;

                    }
                    else if (fileName.Equals("EthernetEmb.cfg") || fileName.Equals("EthernetEmbV2.cfg") || fileName.Equals("EthernetEmbV3.cfg") || fileName.Equals("EthernetEmbV4.cfg"))
                    {
                       // All four Ethernet variants start from the same path returned by
                       // GetFilePathForEthernet, so only one of them can be stored. The checks
                       // below decide which key reaches the dictionary.
                       string configPath = utility.GetFilePathForEthernet(dtmDeviceBrick ,"BASIC_BOARD_File_Path");
                       fileName = "/Modules"  + configPath;
                       if (!DowngradedCom())
                       {
                           // VGP keeps exactly one variant: "0" keeps EthernetEmb, "1" keeps V2,
                           // "2" or "3" keeps V3, and any other value keeps V4. For example, with
                           // VGP "2" only EthernetEmbV3 goes on. If the attribute is missing,
                           // nothing is skipped and whichever variant comes first claims the
                           // shared path.
                           IAttribute VGP = systemDeviceBrick.ParametersManager.GetAttribute(VGPPath);
                           if (VGP != null)
                           {
                               if (VGP.AsString().Equals("0"))
                               {
                                   if (fileKey.Equals("EthernetEmbV2") || fileKey.Equals("EthernetEmbV3") || fileKey.Equals("EthernetEmbV4"))
                                   {
                                       continue;
                                   }
                               }
                               else if (VGP.AsString().Equals("1"))
                               {
                                   if (fileKey.Equals("EthernetEmb") || fileKey.Equals("EthernetEmbV3") || fileKey.Equals("EthernetEmbV4"))
                                   {
                                       continue;
                                   }
                               }
                               else if (VGP.AsString().Equals("2") || VGP.AsString().Equals("3"))
                               {
                                   if (fileKey.Equals("EthernetEmb") || fileKey.Equals("EthernetEmbV2") || fileKey.Equals("EthernetEmbV4"))
                                   {
                                       continue;
                                   }
                               }
                               else
                               {
                                   if (fileKey.Equals("EthernetEmb") || fileKey.Equals("EthernetEmbV2") || fileKey.Equals("EthernetEmbV3"))
                                   {
                                       continue;
                                   }
                               }
                           }
                       }
                       else
                       {
                           // Downgraded mode rewrites both the path and the key, so the first
                           // Ethernet entry reached fetches the chosen variant and the others find
                           // the path already taken. An empty or unknown mode falls to default and
                           // keeps the path from GetFilePathForEthernet and the entry's own key.
                           switch(DowngradedMode())
                           {
                               case _DRIVE_LESS_CMPT_MODE:
                                // Only "V1.1IEXX" gets the flat /Modules/EthernetEmb.cfg path.
                                // "V1.2IEXX" maps to key V2, "V1.3IEXX" or "V1.4IEXX" to V3, and
                                // any other version, including an empty one, to V4, all at
                                // Config.eth. For example, "V1.3IEXX" yields EthernetEmbV3 at
                                // /Modules/Conf/1/BAS/IPCL/Config.eth.
                                if(driveVersion.Equals("V1.1IEXX"))
                                {
                                    configPath = "/EthernetEmb.cfg";
                                    fileName = "/Modules" + configPath;
                                    fileKey = "EthernetEmb";
                                }
                                else if (driveVersion.Equals("V1.2IEXX"))//This check is for to suppport the downgrade from V1.2IEXX>V1.1IEXX>V1.0IEXX(b)
                                {
                                    configPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                    fileName = "/Modules" + configPath;
                                    fileKey = "EthernetEmbV2";
                                }
                                else if (driveVersion.Equals("V1.3IEXX") || driveVersion.Equals("V1.4IEXX"))//This check is for to suppport the downgrade from V1.3IEXX>V1.2IEXX>V1.1IEXX>V1.0IEXX(b)
                                {
                                    configPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                    fileName = "/Modules" + configPath;
                                    fileKey = "EthernetEmbV3";
                                }
                                else
                                {
                                    configPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                    fileName = "/Modules" + configPath;
                                    fileKey = "EthernetEmbV4";
                                }
                                break;

                               // DRIVE_SUP always uses the V2 key, whatever the firmware version.
                               case _DRIVE_SUPR_CMPT_MODE:                        
                                   configPath = @"/Conf/1/BAS/IPCL/Config.eth";
                                   fileName = "/Modules" + configPath;
                                   fileKey = "EthernetEmbV2";
                                break;
                            default:
                                    break;
                           }
                       }
                    }
                    else if (fileName.Equals("ComOption.cfg"))
                    {
                        // Without an Ethernet option card, ComOption is left out completely,
                        // signature included.
                        if (fileName.Equals("ComOption.cfg") && (!ethernetCommunicationCardExists))
                        {
                            continue;
                        }

                        string configPath = string.Empty;
                        // The dPAC flag selects the UAP0 folder, otherwise IPCL. The same choice
                        // is repeated for the option security policy and the ComOption signature,
                        // so these paths stay in the same folder.
                        if (dPACModuleExist)
                        {
                            configPath = @"/Conf/A/ADV/UAP0/Config.eth";
                        }
                        else
                        {
                            configPath = @"/Conf/A/ADV/IPCL/Config.eth";
                        }
                        fileName = "/Modules" + configPath;
                    }
                    else if (fileName.Equals("SecurityPolicyFileEncoder.cfg"))
                    {
                        fileName = @"/Security/1/BAS/IPCL/securityPolicy.cfg";
                    }
                    else if (fileName.Equals("SecurityPolicyFileEncoderAdvEthOption.cfg"))
                    {
                        // Needs both an Ethernet option card and CAL support as reported by
                        // IsOptionModuleSupportsCAL.
                        if (!(ethernetCommunicationCardExists) || !(IsOptionModuleSupportsCAL()))
                            continue;
                        else if (dPACModuleExist)
                        {
                            fileName = @"/Security/A/ADV/UAP0/securityPolicy.cfg";
                        }
                        else
                        {
                            fileName = @"/Security/A/ADV/IPCL/securityPolicy.cfg";
                        }

                    }
                    else if (fileName.Equals("SecurityPolicyFileEncoderProfinetOption.cfg"))
                    {
                       // Only for a first-generation Profinet card with CAL support; a PNT2 card
                       // is handled by the ProfinetV2 branch instead.
                       if (!(_profinetCardExists) || !(IsOptionModuleSupportsCAL()) || (_profinetV2CardExists))
                            continue;
                        else if (deviceParameterModel != null)
                        {
                            // For example, a RAM VGP value of 19 selects the C path and 20 or more
                            // selects the A path. If the model or the value is null, the bare .cfg
                            // name is kept with no folder prefix.
                            object valueObj = ((IAttribute)deviceParameterModel.GetConfiguration("RAM").GetParameter("VGP").GetAttribute("Value")).AsObject();
                            if (valueObj != null)
                            {
                                int value = Convert.ToInt32(valueObj);
                                if (value < ProfinetSecuritySupportFirmwareValue)
                                    fileName = @"/Security/C/PNT/IOC/securityPolicy.cfg";
                                else
                                    fileName = @"/Security/A/PNT/IOC/securityPolicy.cfg";
                            }

                        }
                    }
                    else if (fileName.Equals("SecurityPolicyFileEncoderForProfinetV2.cfg"))
                    {
                          // A PNT2 card with CAL support always uses the A path, with no firmware
                          // threshold.
                          if (!(_profinetV2CardExists) || !(IsOptionModuleSupportsCAL()))
                            continue;
                        fileName = @"/Security/A/PNT/IOC/securityPolicy.cfg";
                    }
                    else if (!(fileName.Equals("PrdConfigPackCompat.cfg")) && !(fileName.Equals(ConfPresetIni)))
                    {
                        // PrdConfigPackCompat.cfg and ConfPreset.ini keep bare names because
                        // PrePareConfPackageFile looks them up by exactly those names to write
                        // them as loose files for the zip.
                        fileName = @"/Custom/Conf0/" + fileName;
                    }

                    // Entries whose path is already taken are skipped before their content is
                    // fetched. Content is requested with an empty third argument, unlike the
                    // per-configuration copies, which pass their target path. A null result adds
                    // nothing.
                    if (!_dictionaryOfFileNameAndData.ContainsKey(fileName))
                    {
                        byte[] fileData = deviceParameterModel?.GetFileContent(fileKey, fileVersion, "");
                        if (fileData != null)
                        {
                            _dictionaryOfFileNameAndData.Add(fileName, fileData);


                            // For the V2 to V4 Ethernet files, a Config.sig entry holding the
                            // 16-byte MD5 of the stored content is placed next to Config.eth. The
                            // indexer overwrites instead of throwing. Plain EthernetEmb gets no
                            // signature.
                            if (fileKey.Equals("EthernetEmbV2") || fileKey.Equals("EthernetEmbV3")|| fileKey.Equals("EthernetEmbV4"))
                            {
                                _dictionaryOfFileNameAndData[@"/Modules/Conf/1/BAS/IPCL/Config.sig"] = MD5.Create().ComputeHash(fileData);
                            }
                            // ComOption is signed only when IsEthernetCardSupported accepts the
                            // firmware version. The signature goes into the same UAP0 or IPCL
                            // folder chosen for its Config.eth.
                            if (fileKey.Equals("ComOption") && isEthCardSupported)
                            {
                                if(dPACModuleExist)
                                {
                                    _dictionaryOfFileNameAndData[@"/Modules/Conf/A/ADV/UAP0/Config.sig"] = MD5.Create().ComputeHash(fileData);
                                }
                                else
                                {
                                    _dictionaryOfFileNameAndData[@"/Modules/Conf/A/ADV/IPCL/Config.sig"] = MD5.Create().ComputeHash(fileData);
                                }
                            }

                        }
                    }
                }

                // The same two-byte array instance is stored for every Consistent.log entry.
                byte[] customConfCommon = new byte[] { 0x00, confCrc };
                _dictionaryOfFileNameAndData.Add(@"/Custom/Conf0/Consistent.log", customConfCommon);
                // Each extra configuration adds its files first and its marker second. The markers
                // use Add, which throws ArgumentException if a path is already present.
                if (_isCustomConf1Exists)
                {
                    BuildConfigDependantFiles(@"/Custom/Conf1/");
                    _dictionaryOfFileNameAndData.Add(@"/Custom/Conf1/Consistent.log", customConfCommon);
                }
                if (_isCustomConf2Exists)
                {
                    BuildConfigDependantFiles(@"/Custom/Conf2/");
                    _dictionaryOfFileNameAndData.Add(@"/Custom/Conf2/Consistent.log", customConfCommon);
                }
                if (_isCustomConf3Exists)
                {
                    BuildConfigDependantFiles(@"/Custom/Conf3/");
                    _dictionaryOfFileNameAndData.Add(@"/Custom/Conf3/Consistent.log", customConfCommon);
                }
                // OEM mode adds the /OEM/Conf0/ copy, its OEM common files and marker, and one
                // fixed CfgBaseNotFactVar.cfg content. The else branch stores the other fixed
                // content at the same path.
                if (_isOemMode)
                {
                    BuildConfigDependantFiles(@"/OEM/Conf0/");
                    _dictionaryOfFileNameAndData.Add(@"/OEM/Conf0/Consistent.log", customConfCommon);
                    _dictionaryOfFileNameAndData.Add(@"/Common/CfgBaseNotFactVar.cfg", new byte[] { 0x00, 0x01, 0x07, 0x10, 0x00, 0x03, 0x00, 0x01, 0x0A, 0x12, 0xB6, 0xD9, 0xC1 });
                }
                else
                {
                    _dictionaryOfFileNameAndData.Add(@"/Common/CfgBaseNotFactVar.cfg", new byte[] { 0x00, 0x01, 0x07, 0x10, 0x00, 0x03, 0x00, 0x01, 0x00, 0x3D, 0x3C, 0x0F, 0x17 });
                }
                //Ethernet Manifest file data and custom 0 manifest
                byte[] manifestFile = ElveVia.Properties.Resource.MANIFEST;
                // Stored under a bare name so that packaging also writes it as a loose file for
                // the zip.
                _dictionaryOfFileNameAndData.Add("MANIFEST.MF", manifestFile);
            }

        }

        /// <summary>
        /// Returns false when the root device, its extra-data manager or the attribute is missing,
        /// and otherwise the attribute's boolean value. It gates all three option security policy
        /// files.
        /// </summary>
        private bool IsOptionModuleSupportsCAL()
        {
            bool isOptionModuleSupportsCAL = false;
            IAttribute param = systemDeviceBrick?.ExtraDataParametersManager?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#CalAttributes|ATB#IsCalOptionCardSupportsCal");
            if (param != null)
                isOptionModuleSupportsCAL = param.AsBoolean();
            return isOptionModuleSupportsCAL;
        }

        /// <summary>
        /// Build config dependant files
        /// </summary>
        /// <param name="confName"></param>
        private void BuildConfigDependantFiles(string confName)
        {
            // Copies configuration-specific files under confName. Keys in neither list get the
            // confName prefix, and option board files are always skipped. Common files other than
            // CfgBaseNotFactVar are copied only on an OEM pass, and then to /OEM/ConfCmn/. For
            // example, CfgCommonPrm becomes /OEM/ConfCmn/CfgCommonPrm.cfg for "/OEM/Conf0/", but
            // is skipped for "/Custom/Conf1/".
            foreach (KeyValuePair<string, string> keyValuePair in dictionaryOfFileNamesAndTheirVersion)
            {
                string UIfileName = keyValuePair.Key + ".cfg";
                string UIfileVersion = keyValuePair.Value;

                if (!confOptionBoardPackageFiles.Contains(UIfileName) && !confCommonFiles.Contains(UIfileName))
                {
                    UIfileName = confName + UIfileName;
                }
                else 
                {
                    if (confCommonFiles.Contains(UIfileName) && !UIfileName.Equals("CfgBaseNotFactVar.cfg") && confName.Contains("OEM"))
                    {
                        UIfileName = @"/OEM/ConfCmn/" + UIfileName;
                    }
                    else
                    { 
                        continue;
                    }
                }

                if (!_dictionaryOfFileNameAndData.ContainsKey(UIfileName))
                {
                    // Unlike the Conf0 pass, the target path is passed as the third argument.
                    // Paths already present are left as they are, and null content adds nothing.
                    byte[] fileData = deviceParameterModel?.GetFileContent(keyValuePair.Key, UIfileVersion, UIfileName);
                    if (fileData != null)
                    {
                        _dictionaryOfFileNameAndData.Add(UIfileName, fileData);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the crc of the given files
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected virtual byte[] BuildConfigDependantFiles(string fileName, string confName)
        {
            // Returns the last four bytes of the content for the key equal to fileName, fetched
            // with the "SignatureCalculationUC" option. The content comes from Conf0 when confName
            // is empty, and otherwise from confName + key + ".cfg". The loop stops at the first
            // match, and null content returns four zero bytes. The content must be at least four
            // bytes long.
            byte[] crc = null;

            foreach (KeyValuePair<string, string> keyValuePair in dictionaryOfFileNamesAndTheirVersion)
            {
                if (keyValuePair.Key.Equals(fileName) && !keyValuePair.Key.Equals("EthernetEmbV2"))
                {
                    crc = new byte[4];
                    fileName = keyValuePair.Key + ".cfg";
                    string UIfileVersion = keyValuePair.Value;
                    fileName = confName + fileName;
                    byte[] data;
                    if (string.IsNullOrEmpty(confName))
                    {
                        data = deviceParameterModel.GetFileContent(keyValuePair.Key, UIfileVersion, "", new object[] { "SignatureCalculationUC" });
                    }
                    else
                    {
                        data = deviceParameterModel.GetFileContent(keyValuePair.Key, UIfileVersion, fileName, new object[] { "SignatureCalculationUC" });
                    }
                    if (data == null)
                    {
                        break;
                    }
                    Array.Copy(data, data.Length - 4, crc, 0, 4);
                    break;
                }
                else if (keyValuePair.Key.Equals("EthernetEmbV2"))
                {
                    byte[] data = deviceParameterModel.GetFileContent(keyValuePair.Key, keyValuePair.Value, "", new object[] { "SignatureCalculationUC" });
                    if (data != null)
                    {
                        using (MD5 md = MD5.Create())
                        {
                            crc = new byte[16];
                            byte[] hash = md.ComputeHash(data);
                            // MD5 yields exactly 16 bytes, so this copies the whole hash.
                            Array.Copy(hash, hash.Length - 16, crc, 0, 16);
                        }
                    }
                }
            }
            
            return crc;
        }
        /// <summary>
        /// Prepares the config package file.
        /// </summary>
        /// <returns></returns>
        private byte[] PrePareConfPackageFile()
        {
            // Returns null when temp folder setup throws, when the minizip.exe checksum check
            // fails, or when minizip does not exit with code 0.
            byte[] fileData = null;
            bool returnvalue = false;
            string minizipExePath = null;
            bool CreatedConfFile = false;
            string pathName = null;
            if (dtmDeviceBrick.Kernel != null)
            {
                string fullyQualifiedBinPath = dtmDeviceBrick.Kernel.GetFullAbsoluteBinPath("");
                try
                {
                    // A GUID-named folder under the temp path separates each run, and any existing
                    // folder with that name is removed first. An exception here sets returnvalue,
                    // which skips packaging.
                    string destinationPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

                    if (Directory.Exists(destinationPath))
                    {
                        Directory.Delete(destinationPath, true);
                    }

                    Directory.CreateDirectory(destinationPath);
                    pathName = destinationPath;
                    minizipExePath = Path.Combine(fullyQualifiedBinPath, "minizip.exe");
                }
                catch (Exception)
                {
                    returnvalue = true;
                }
            }

            if (!returnvalue)
            {
                // Arguments are -1 -9 -j followed by quoted paths. minizip treats the first path,
                // ConfPackage.cfg, as the archive to create and the rest as files to add. -j
                // stores the files without their folder names.
                string confPkPath = Path.Combine(pathName, "ConfPackage.cfg");
                StringBuilder minizipArguments = new StringBuilder();
                minizipArguments.AppendFormat("-1 ", "");
                minizipArguments.AppendFormat("-9 ", "");
                minizipArguments.AppendFormat("-j ", "");
                minizipArguments.AppendFormat("\"", "");
                minizipArguments.AppendFormat(confPkPath, "");
                minizipArguments.AppendFormat("\" ", "");
                string prdConfigPackCompatPath = Path.Combine(pathName, "PrdConfigPackCompat.cfg");
                minizipArguments.AppendFormat("\"", "");
                minizipArguments.AppendFormat(prdConfigPackCompatPath, "");
                minizipArguments.AppendFormat("\" ", "");
                // ConfPreset.ini is named only when the model has the PresetParameterGroup group
                // and the encoder produced that entry.
                if (deviceParameterModel != null && deviceParameterModel.GetGroup(PresetGroupName) != null)
                {
                    if (_dictionaryOfFileNameAndData.ContainsKey(ConfPresetIni))
                    {
                        string ConfpresetIni = Path.Combine(pathName, ConfPresetIni);
                        minizipArguments.AppendFormat("\"", "");
                        minizipArguments.AppendFormat(ConfpresetIni, "");
                        minizipArguments.AppendFormat("\" ", "");
                    }
                }
                string manifestMF = Path.Combine(pathName, "MANIFEST.MF");
                minizipArguments.AppendFormat("\"", "");
                minizipArguments.AppendFormat(manifestMF, "");
                minizipArguments.AppendFormat("\" ", "");

                string archiveFile = Path.Combine(pathName, "Conf.pck");
                minizipArguments.AppendFormat("\"", "");
                minizipArguments.AppendFormat(archiveFile, "");
                minizipArguments.AppendFormat("\" ", "");

                List<byte> dataToBeWritten = new List<byte>();

                foreach (KeyValuePair<string, byte[]> file in _dictionaryOfFileNameAndData)
                {
                    string key = file.Key;
                    // The three root entries are written as loose files for the zip. Inside
                    // Conf.pck they also get a leading "/", so every record name starts with a
                    // slash.
                    if (file.Key == "PrdConfigPackCompat.cfg")
                    {
                        using (FileStream fileStream = System.IO.File.Create(Path.Combine(pathName, (file.Key)), (file.Value.Length)))
                        {
                            // Add some information to the file.
                            fileStream.Write(file.Value, 0, file.Value.Length);
                        }
                        key = "/" + key;
                    }
                    if (file.Key == ConfPresetIni)
                    {
                        using (FileStream fileStream = System.IO.File.Create(Path.Combine(pathName, (file.Key)), (file.Value.Length)))
                        {
                            // Add some information to the file.
                            fileStream.Write(file.Value, 0, file.Value.Length);
                        }
                        key = "/" + key;
                    }
                    if (file.Key == "MANIFEST.MF")
                    {
                        using (FileStream fileStream = System.IO.File.Create(Path.Combine(pathName, (file.Key)), (file.Value.Length)))
                        {
                            // Add some information to the file.
                            fileStream.Write(file.Value, 0, file.Value.Length);
                        }
                        key = "/" + key;
                    }

                    // Each record is: one length byte, the ASCII name with a trailing NUL, a
                    // 4-byte length, then the data. For example, "/Custom/Conf0/Consistent.log"
                    // has 28 characters, so the record is 0x1D, the 29 name bytes, 00 00 00 02 and
                    // the two data bytes.
                    key = key + "\0";

                    Byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key);
                    // BitConverter follows host byte order, so reversing the bytes gives
                    // big-endian on a little-endian host; 13 bytes of data become 00 00 00 0D.
                    Byte[] lengthValue = BitConverter.GetBytes(file.Value.Length);
                    Array.Reverse(lengthValue);

                    // The count includes the NUL terminator and must fit in one byte, so a name
                    // plus its terminator can be at most 255 bytes.
                    dataToBeWritten.Add((byte)keyBytes.Length);
                    dataToBeWritten.AddRange(keyBytes);
                    dataToBeWritten.AddRange(lengthValue);
                    dataToBeWritten.AddRange(file.Value);

                }

                // Conf.pck is written only after every record is collected, before minizip reads
                // it.
                using (FileStream fileStream = System.IO.File.Create(Path.Combine(pathName, "Conf.pck"), (dataToBeWritten.Count)))
                {
                    // Add some information to the file.
                    fileStream.Write(dataToBeWritten.ToArray(), 0, dataToBeWritten.Count);
                }
                string arguments = minizipArguments.ToString().Trim();
                if (!string.IsNullOrEmpty(minizipExePath))
                {
                    DllCheckSumManager.ValidateDllCheckSum validateDllCheckSum = new DllCheckSumManager.ValidateDllCheckSum();
                    // minizip.exe runs only if its checksum matches one of PossibleExeHashKeys.
                    // Otherwise a warning box is shown and null is returned.
                    bool cheksumValidation = validateDllCheckSum.ValidateChecksum(minizipExePath, NeraChecksumManager.NeraChecksumManager.PossibleExeHashKeys);
                    if (cheksumValidation)
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo(minizipExePath, arguments);
                        startInfo.CreateNoWindow = true;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = true;
                        startInfo.RedirectStandardInput = true;
                        // Redirecting the standard streams requires UseShellExecute to be false.
                        startInfo.UseShellExecute = false;
                        startInfo.WorkingDirectory = pathName;
                        Process process = new Process { StartInfo = startInfo };
                        // Both output streams are read asynchronously into empty handlers, which
                        // drains them so the child cannot stall on a full pipe.
                        process.ErrorDataReceived += new DataReceivedEventHandler(process_ErrorDataReceived);
                        process.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                        // Deleting the previous archive first ensures that the bytes read
                        // afterwards were produced by this run.
                        if (File.Exists(confPkPath))
                        {
                            System.IO.File.Delete(confPkPath);
                        }
                        try
                        {
                            process.Start();
                            process.BeginErrorReadLine();
                            process.BeginOutputReadLine();
                        }
                        catch (Exception)
                        {
                            CreatedConfFile = false;
                        }

                        // Waits in 5 ms slices until the process ends.
                        while (!process.HasExited)
                        {
                            process.WaitForExit(5);
                        }

                        if (process.HasExited)
                        {
                            // Only exit code 0 counts as success. Any other code leaves
                            // CreatedConfFile false, so null is returned.
                            if (process.ExitCode == 0)
                            {
                                CreatedConfFile = true;
                            }
                            else 
                            {
                                if (process.ExitCode == -1)
                                {
                                    CreatedConfFile = false;
                                }
                            }
                        }
                        if (CreatedConfFile)
                        {
                            fileData = File.ReadAllBytes(confPkPath);
                        }
                    }
                    else 
                    {
                        MessageBox.Show(CommonDtmShared.Common.Utilities.Checksum_Validation_Warning_Message, CommonDtmShared.Common.Utilities.Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return fileData;
        }

        /// <summary>
        /// Downgraded Com.
        /// </summary>
        /// <returns></returns>
        private bool DowngradedCom()
        {
            // Returns false when the root device or the attribute is missing. A true value sends
            // the Ethernet branch into the DowngradedMode switch instead of the VGP checks.
            bool downgradeFlag = false;

            if (systemDeviceBrick != null)
            {

                IAttribute param = (systemDeviceBrick?.ExtraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute);
                if (param != null)
                {

                    downgradeFlag = param.AsBoolean();
                }

            }

            return downgradeFlag;
        }

        /// <summary>
        /// Downgraded Mode.
        /// </summary>
        /// <returns></returns>
        private string DowngradedMode()
        {
            // Returns an empty string when the attribute is missing, which makes the Ethernet
            // switch take its default case.
            string downgradeMode = string.Empty;
            IAttribute param = (systemDeviceBrick?.ExtraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute);
            if (param != null)
            {
                downgradeMode = param.AsString();
            }
            return downgradeMode;
        }

        /// <summary>
        /// Process_OutputDatas the received.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Diagnostics.DataReceivedEventArgs"/> instance containing the event data.</param>
        private void process_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Process_s the error data received.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Diagnostics.DataReceivedEventArgs"/> instance containing the event data.</param>
        private void process_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        }
    }
}
