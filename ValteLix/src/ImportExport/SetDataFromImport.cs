/*
 * Imports a zipped configuration package into the device model. DoExecute unzips the archive into
 * a map keyed by bare entry name. It expands the Conf.pck entry into its inner files, then
 * rebuilds the topology from PrdConfigPackCompat.cfg and picks a device reference, asking the user
 * when several match or an option card must be chosen. After the topology is applied, each package
 * path is mapped to a file and group name of the first sub-device's DeviceParameters model and
 * written there, with consistency disabled between BeforeModuleLoad and AfterModuleLoad. The
 * device name and the check-compat state flags are updated last. State passes between steps
 * through instance fields, so the steps must run in the order DoExecute calls them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using CommonParametersManager;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Attributes;
using System.Linq;
using CommonDtmServices;
using GUILibraryInterfaces;
using GUILibraryInterfaces.DialogBox;
using CommonDtmShared;
using Ionic.Zip;
using ValteLix.Properties;
using ElviLia.TopologyPanel;
using System.IO;
using ValteLix.src.ImportExport;
using ValteLix.Identification;

namespace ValteLix.ImportExport
{
    /// <summary>
    /// This class implements the Services to when a group of Cfg or Prm files are imported from other device as the .pck package:
    /// 1. Topology is set in order to write the appropriate source and values into target at no error
    /// 2. Setting IO profile source and values locally are needed to write to target at welcome state
    ///  </summary>
    internal class SetDataFromImport : SynchronousService
    {
        /// <summary>
        /// Null when the owner is not a SystemDeviceBrick; helperTool is then never created, and
        /// the compatibility lookups in DoExecute need it.
        /// </summary>
        readonly SystemDeviceBrick _systemDevice;

        /// <summary>
        /// Filled by UnZipTheConfPackageFile: zip entries keyed by the file name without its folder
        /// path, first entry of each name kept.
        /// </summary>
        Dictionary<string, byte[]> dictionaryOfUploadedFilesAndData;

        /// <summary>
        /// Filled by DecodeThePckAndCompatibilityFiles. It holds the files unpacked from Conf.pck,
        /// keyed by inner path with leading slash and NUL padding removed, plus every other zip
        /// entry unchanged.
        /// </summary>
        Dictionary<string, byte[]> dictionaryOfFileNameAndData;

        /// <summary>
        /// File names supported by the DeviceParameters model, mapped to the version passed to
        /// SetFileContent. It is only loaded while null, so a list loaded once is reused by later
        /// executions.
        /// </summary>
        Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;

        /// <summary>
        /// Read from the system device's ParametersManager to choose which EthernetEmb variant an
        /// embedded Ethernet file is written as.
        /// </summary>
        private const string VGPPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";
        /// <summary>
        /// Both downgraded paths are read from ExtraDataParametersManager, not from the main
        /// ParametersManager.
        /// </summary>
        private const string DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        private const string DOWNGRADEDMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";

        public SetDataFromImport(IServiceOwner serviceOwner)
            : base("SetDataFromImport", serviceOwner)
        {
            _systemDevice = serviceOwner as SystemDeviceBrick;
            if (_systemDevice != null)
            {
                // helperTool reads and writes the compatibility and reference attributes used
                // throughout DoExecute.
                helperTool = new HelperTool(_systemDevice);
            }
        }
        HelperTool helperTool;
        /// <summary>
        /// The first entry of the system device's SubDevices, set in DoExecute. Every file write,
        /// the PAN parameters and the state flags target it.
        /// </summary>
        IDeviceBrick _deviceBrick;
        DriveFunctionsUtility UtilityClass = null;
        List<string> confCommonFiles;
        private IDtmParametersManagerPort _neraParametersManagerPort = null;
        private IModel deviceParameterModel;

        /// <summary>
        /// Prepares the batch write. It creates the utility used for the state flags, loads the
        /// supported file list when it is not yet known, and turns consistency off. It needs
        /// _neraParametersManagerPort to be set first; with a null port, only the utility and the
        /// list of common files are created.
        /// </summary>
        private void BeforeModuleLoad()
        {
            UtilityClass = new DriveFunctionsUtility();
            confCommonFiles = new List<string>();
            confCommonFiles.Add("CfgCommonNotFactVar.cfg");
            confCommonFiles.Add("CfgCommonPrm.cfg");
            confCommonFiles.Add("CfgParametersProtectionVar.cfg");
            confCommonFiles.Add("CfgHmiConfigurationsNameVar.cfg");
            confCommonFiles.Add("CfgBaseNotFactVar.cfg");



            if (_neraParametersManagerPort != null && dictionaryOfFileNamesAndTheirVersion == null)
            {
                deviceParameterModel = _neraParametersManagerPort.GetModel("DeviceParameters");
                if (deviceParameterModel != null)
                    dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
            }
            if (_neraParametersManagerPort != null)
            {
                if (dictionaryOfFileNamesAndTheirVersion == null)
                {
                    deviceParameterModel = _neraParametersManagerPort.GetModel("DeviceParameters");
                    if (deviceParameterModel != null)
                        dictionaryOfFileNamesAndTheirVersion = deviceParameterModel.GetSupportedFileDetails();
                }
                // Consistency stays off until AfterModuleLoad, so all SetFileContent calls of the
                // import happen as one batch.
                _neraParametersManagerPort.DisableConsistency();
            }

        }

        /// <summary>
        /// Called once at the end of DoExecute on every path, so consistency is turned back on even
        /// when nothing was imported. It does nothing while the port is still null.
        /// </summary>
        private void AfterModuleLoad()
        {
            if (_neraParametersManagerPort != null)
            {
                _neraParametersManagerPort.EnableConsistency();
            }

        }

        /// <summary>
        /// Firmware versions for which an O1CT value of "135" skips the card selection dialog and
        /// sets EFW1 to 1 and MLFA1 to 0 directly.
        /// </summary>
        List<string> firmwareList = new List<string> { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX", "V1.5IEXX"};

        /// <summary>
        /// arguments[0] must be the zipped package as a byte array. It returns a one-element array
        /// holding success, which becomes true only when the compat file was non-empty, the
        /// supported file list was available and the write loop ran.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {

            var success = false;
            // Consulted only for Security files in a PNT or PNT2 folder, to choose between the
            // Profinet V2 and Profinet option encoders.
            var profinetCompatiblityHandler = new ProfinetCompatiblityHandler(_systemDevice);
            if (arguments != null && arguments.Length > 0)
            {
                var confPackageFileData = arguments[0] as byte[];
                if (confPackageFileData != null && confPackageFileData.Length > 0)
                {
                    // Opens topology editing; ApplyTopology(true) further down closes it after the
                    // references have been set.
                    if (_systemDevice != null)
                        _systemDevice.PrepareForEditTopology(true);
                    //Partition the .pck file data into package of files
                    UnZipTheConfPackageFile(confPackageFileData);
                    //Decode all the files inside package into dictionary of filename and its data
                    DecodeThePckAndCompatibilityFiles();

                    // Decode always assigns a new dictionary, which is empty when the zip held
                    // fewer than three entries, so the later branches then find no keys.
                    if (dictionaryOfFileNameAndData != null)
                    {
                        //Set Topology logic
                        if (dictionaryOfFileNameAndData.ContainsKey("PrdConfigPackCompat.cfg"))
                        {
                            byte[] importedCompatData = dictionaryOfFileNameAndData["PrdConfigPackCompat.cfg"];

                            if (importedCompatData != null && importedCompatData.Length > 0)
                            {
                                //with the imported compat data write the topology
                                SetTopologyPM(importedCompatData);
                                // These values are read back from the topology that SetTopologyPM
                                // has just written, so it must run first.
                                var ncvData = GetNecessaryCompatibilityDataComponents("NCV");
                                var vcalData = GetNecessaryCompatibilityDataComponents("VCAL");
                                var prodCodeToCheck = GetNecessaryCompatibilityDataComponents("Family");
                                Dictionary<string, ReferenceInfo> referenceDictionary = new Dictionary<string, ReferenceInfo>();
                                ReferenceInfoCollectionSearch referenceInfoCollection = new ReferenceInfoCollectionSearch();
                                // A lookup failure is swallowed and leaves the dictionary empty,
                                // so neither reference branch below runs, but the topology is
                                // still applied and the files are still written.
                                try
                                {
                                    referenceDictionary = referenceInfoCollection.PopulateReferences(_systemDevice.Kernel, ncvData, prodCodeToCheck, vcalData);
                                }
                                catch (Exception) { }
                                // With exactly one match, the reference is stored without a
                                // dialog. The exception is O1CT "135" on firmware not in
                                // firmwareList, where the user picks the option card.
                                if (referenceDictionary.Count == 1)
                                {

                                    string o1CTValue = GetNecessaryCompatibilityDataComponents("O1CT");
                                    if ("135".Equals(o1CTValue))
                                    {
                                        if (!firmwareList.Contains(helperTool.GetAttributeValue("Firmware Version")))
                                        {
                                            SetEthernetOptionCardBasedTopology(referenceDictionary);
                                        }
                                        else
                                        {
                                            helperTool.SetAttributeValue("EFW1", 1);
                                            helperTool.SetAttributeValue("MLFA1", 0);
                                            helperTool.SetAttributeValue(referenceDictionary);
                                        }
                                       
                                    }
                                    else
                                    {
                                        helperTool.SetAttributeValue(referenceDictionary);
                                    }
                                }
                                else
                                {
                                    // With several matches, the user chooses a reference in a
                                    // dialog. The card-selection variant is used when O1CT is
                                    // "135" and the firmware is not listed.
                                    if (referenceDictionary.Count > 0)
                                    {
                                        if (_systemDevice != null)
                                        {
                                            string o1CTValue = GetNecessaryCompatibilityDataComponents("O1CT");
                                            if (referenceDictionary.Count > 1 && "135".Equals(o1CTValue))
                                            {
                                                if (!firmwareList.Contains(helperTool.GetAttributeValue("Firmware Version")))
                                                {
                                                    SetEthernetOptionCardBasedTopology(referenceDictionary);
                                                }
                                                else
                                                {
                                                    helperTool.SetAttributeValue("EFW1", 1);
                                                    helperTool.SetAttributeValue("MLFA1", 0);
                                                    SetEthernetOptionWithMulitipleChoiceOfReference(referenceDictionary);
                                                }
                                                
                                            }
                                            else
                                            {
                                                SetEthernetOptionWithMulitipleChoiceOfReference(referenceDictionary);
                                            }
                                        }
                                    }
                                }

                                if (_systemDevice != null)
                                    _systemDevice.ApplyTopology(true);

                                // The loop stops after the first value, so only that sub-device,
                                // in the dictionary's enumeration order, receives the imported
                                // files.
                                foreach (IDeviceBrick child in _systemDevice.SubDevices.Values)
                                {
                                    _deviceBrick = child;
                                    break;
                                }

                                // A manager that does not implement IDtmParametersManagerPort
                                // leaves the port null. BeforeModuleLoad then loads no file list,
                                // and the write loop is skipped unless a list was loaded earlier.
                                _neraParametersManagerPort = _deviceBrick.ParametersManager as IDtmParametersManagerPort;

                                BeforeModuleLoad();

                                if (dictionaryOfFileNamesAndTheirVersion != null && dictionaryOfFileNameAndData != null)
                                {
                                    // Maps each package path to a model file and group name. Any
                                    // path left with a null file name is not written.
                                    foreach (KeyValuePair<string, byte[]> kvOfFileNameAndData in dictionaryOfFileNameAndData)
                                    {
                                        string fileNameInPrm = null;
                                        string groupNameInPrm = null;
                                        string key = kvOfFileNameAndData.Key;
                                        if (key.Equals("PrdConfigPackCompat.cfg"))
                                        {
                                            groupNameInPrm = "PrdConfigPackCompat";
                                            fileNameInPrm = "PrdConfigPackCompat";
                                        }
                                        else
                                            if (key.Equals("ConfPreset.ini"))
                                        {
                                            groupNameInPrm = "PresetDataFileEncoder";
                                            fileNameInPrm = "PresetDataFileEncoder";
                                        }
                                        else
                                        {
                                            // The path is split on '/'. For example,
                                            // "Custom/Conf1/CfgX.cfg" gives group "Custom/Conf1"
                                            // and file "CfgX". Custom or OEM paths are accepted
                                            // only with exactly three segments and a second
                                            // segment containing "Conf".
                                            string[] keys = key.Split(new char[] { '/' });
                                            if (keys[0].Equals("Custom") || keys[0].Equals("OEM"))
                                            {
                                                if (keys[1].Contains("Conf") && keys.Length == 3)
                                                {
                                                    groupNameInPrm = keys[0] + "/" + keys[1];
                                                    fileNameInPrm = keys[2].Split(new char[] { '.' })[0];
                                                }
                                            }
                                            else if (keys[0].Equals("Modules"))
                                            {
                                                // Top-level module files keep their base name as
                                                // both file and group, for example
                                                // "Modules/ComOption.cfg" becomes "ComOption".
                                                if (keys[1].Equals("EthernetEmb.cfg") || keys[1].Equals("ComOption.cfg"))
                                                {
                                                    fileNameInPrm = groupNameInPrm = keys[1].Split(new char[] { '.' })[0];
                                                }
                                                else if ((keys.Length > 5) && (keys[3].Equals("BAS")) && (keys[5].Equals("Config.eth")))
                                                {
                                                    fileNameInPrm = groupNameInPrm = "EthernetEmbV2";
                                                }
                                                else if (keys.Length >= 6 && "1".Equals(keys[2]) && "BAS".Equals(keys[3]) && "Config.sig".Equals(keys[5]))
                                                {
                                                    ethernetSignature = BitConverter.ToString(kvOfFileNameAndData.Value);
                                                }
                                                else if (keys.Length > 5 && (keys[3].Equals("ADV")) && (keys[5].Equals("Config.eth")))
                                                {
                                                    // An ADV Config.eth is written as ComOption only
                                                    // when its fifth segment matches the option
                                                    // identifier reported by the device, "IPCL" by
                                                    // default.
                                                    string IECode = GetOptionEthernetIdentifier();

                                                    if (keys[4].Equals(IECode))
                                                    {
                                                        fileNameInPrm = groupNameInPrm = "ComOption";
                                                    }
                                                }
                                                else if (keys.Length >= 6 && "A".Equals(keys[2]) && "ADV".Equals(keys[3]) && "Config.sig".Equals(keys[5]))
                                                {
                                                    optEthernetSignature = BitConverter.ToString(kvOfFileNameAndData.Value);
                                                }
                                            }
                                            else if (keys.Length >= 5 && (keys[0].Equals("Security")) && (keys[1].Equals("1")) && (keys[2].Equals("BAS")))
                                            {
                                                fileNameInPrm = groupNameInPrm = "SecurityPolicyFileEncoder";
                                            }
                                            else if (keys.Length >= 5 && (keys[0].Equals("Security")) && (keys[1].Equals("A")) && (keys[2].Equals("ADV")))
                                            {
                                                if (keys[3].Equals("IPCL"))
                                                {
                                                    fileNameInPrm = groupNameInPrm = "SecurityPolicyFileEncoderAdvEthOption";
                                                }
                                                else if (keys[3].Equals("UAP0"))
                                                {
                                                    fileNameInPrm = groupNameInPrm = "SecurityPolicyFileEncoderForDpac";
                                                }
                                            }
                                            else if (keys.Length >= 5 && (keys[0].Equals("Security")))
                                            {
                                                if (O1CTValueforProfinetV1.Equals(keys[2]) || O1CTValueforProfinetV2.Equals(keys[2]))
                                                {
                                                    if ("C".Equals(keys[1]) || "A".Equals(keys[1]))
                                                    {
                                                        if (profinetCompatiblityHandler?.IsProfinetV2BoardUsed() == true)
                                                        {
                                                            fileNameInPrm = groupNameInPrm = "SecurityPolicyFileEncoderForProfinetV2";
                                                        }
                                                        else
                                                        {
                                                            fileNameInPrm = groupNameInPrm = "SecurityPolicyFileEncoderProfinetOption";
                                                        }
                                                    }
                                                }
                                                    
                                            }
                                        }
                                        // Only names the model reports as supported are written,
                                        // so package files without a matching entry are skipped
                                        // silently.
                                        if (fileNameInPrm != null && dictionaryOfFileNamesAndTheirVersion.ContainsKey(fileNameInPrm))
                                        {

                                            // Any EthernetEmb name is replaced according to the
                                            // VGP attribute: "0" gives EthernetEmb, "1" V2, "2" or
                                            // "3" V3, and anything else V4. The group name keeps
                                            // the value taken from the path, so
                                            // "Modules/EthernetEmb.cfg" with VGP "2" is written as
                                            // file EthernetEmbV3 in group EthernetEmb. A null
                                            // attribute leaves the name unchanged.
                                            if (fileNameInPrm.Contains("EthernetEmbV4") || fileNameInPrm.Contains("EthernetEmbV3") || fileNameInPrm.Contains("EthernetEmbV2") || fileNameInPrm.Contains("EthernetEmb"))
                                            {
                                                var vgpAttribute = _systemDevice.ParametersManager.GetAttribute(VGPPath);
                                                if (!DowngradedCom())
                                                {
                                                    if (vgpAttribute != null)
                                                    {
                                                        if (vgpAttribute.AsString().Equals("0"))
                                                        {
                                                            fileNameInPrm = "EthernetEmb";
                                                        }
                                                        else if (vgpAttribute.AsString().Equals("1"))
                                                        {
                                                            fileNameInPrm = "EthernetEmbV2";
                                                        }
                                                        else if (vgpAttribute.AsString().Equals("2") || vgpAttribute.AsString().Equals("3"))
                                                        {
                                                            fileNameInPrm = "EthernetEmbV3";
                                                        }
                                                        else
                                                        {
                                                            fileNameInPrm = "EthernetEmbV4";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (vgpAttribute != null)
                                                    {
                                                        if (vgpAttribute.AsString().Equals("0"))
                                                        {
                                                            fileNameInPrm = "EthernetEmb";
                                                        }
                                                        else if (vgpAttribute.AsString().Equals("1"))
                                                        {
                                                            fileNameInPrm = "EthernetEmbV2";
                                                        }
                                                        else if (vgpAttribute.AsString().Equals("2") || vgpAttribute.AsString().Equals("3"))
                                                        {
                                                            fileNameInPrm = "EthernetEmbV3";
                                                        }
                                                        else
                                                        {
                                                            fileNameInPrm = "EthernetEmbV4";
                                                        }
                                                    }
                                                }
                                            }
                                            // The version passed is looked up under the final file
                                            // name, after any VGP substitution.
                                            deviceParameterModel.SetFileContent(fileNameInPrm, dictionaryOfFileNamesAndTheirVersion[fileNameInPrm], kvOfFileNameAndData.Value, groupNameInPrm, "ImportCFGFile");
                                        }
                                    }
                                    success = true;
                                }
                            }
                        }
                        //Plant Name logic
                        if (dictionaryOfFileNameAndData != null &&
                            dictionaryOfFileNameAndData.ContainsKey("Custom/Conf0/CfgHmiParamUserMenuCustomVar.cfg"))
                        {
                            byte[] importedDeviceNameData = dictionaryOfFileNameAndData["Custom/Conf0/CfgHmiParamUserMenuCustomVar.cfg"];
                           
                            UpdateDeviceNameParameters(importedDeviceNameData);
                        }

                        //Prm check compat Values
                        if (dictionaryOfFileNameAndData != null && UtilityClass != null && _deviceBrick != null &&
                            (dictionaryOfFileNameAndData.ContainsKey("Custom/Conf1/CfgCheckCompatNotFactVar.cfg") ||
                            dictionaryOfFileNameAndData.ContainsKey("Custom/Conf2/CfgCheckCompatNotFactVar.cfg") ||
                     dictionaryOfFileNameAndData.ContainsKey("Custom/Conf3/CfgCheckCompatNotFactVar.cfg")))
                        {
                            if (dictionaryOfFileNameAndData.ContainsKey("Custom/Conf1/CfgCheckCompatNotFactVar.cfg"))
                                UtilityClass.UpdateDeviceStateParamOffline(_deviceBrick, "CusConf1Value");
                            if (dictionaryOfFileNameAndData.ContainsKey("Custom/Conf2/CfgCheckCompatNotFactVar.cfg"))
                                UtilityClass.UpdateDeviceStateParamOffline(_deviceBrick, "CusConf2Value");
                            if (dictionaryOfFileNameAndData.ContainsKey("Custom/Conf3/CfgCheckCompatNotFactVar.cfg"))
                                UtilityClass.UpdateDeviceStateParamOffline(_deviceBrick, "CusConf3Value");
                        }
                    }
                }
            }
            // Reached on every path, including empty arguments or package data.
            AfterModuleLoad();
            return new object[] { success };
        }

        /// <summary>
        /// The device name is read from this byte offset of the HMI user menu file as eight
        /// two-byte parts, at most 16 characters.
        /// </summary>
        private const int PANIndex = 112;
        private const int PANCounter = 8;
        /// <summary>
        /// Compared with the third segment of Security paths.
        /// </summary>
        private const string O1CTValueforProfinetV1 = "PNT";
        private const string O1CTValueforProfinetV2 = "PNT2";
        private const string NeraEthernetIdentifierService = "NeraEthernetIdentifierService";
        /// <summary>
        /// RAM configuration of the sub-device, set by UpdateDeviceNameParameters and used by
        /// UpdatePANIdToModel.
        /// </summary>
        private IConfiguration ramConfiguration;
        private string ethernetSignature;
        private string optEthernetSignature;
        private const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";

        /// <summary>
        /// Each two-byte part becomes a PAN parameter value and two name characters. The first byte
        /// of the pair is the high byte, so "AB" gives 0x4142. At the first zero byte, index skips
        /// the rest of that pair, and every later part stays zero. For example, bytes A B C 0 give
        /// PAN0 0x4142 and PAN1 0x4300, and PAN2 to PAN7 become 0. The name is built as "ABC"
        /// followed by NUL characters up to 16. Data too short throws; that is caught, leaving the
        /// name unchanged but keeping PAN values already written.
        /// </summary>
        private void UpdateDeviceNameParameters(byte[] deviceNameData)
        {
            int index = PANIndex;
            bool isNameDividedInDifferentBytes = false;
            StringBuilder deviceNameSuffix = new StringBuilder();
            ramConfiguration = _deviceBrick != null ? _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM") : null;
            try
            {
                IAttribute deviceNameAttribute = _systemDevice.ExtraDataParametersManager.GetElement("MDL#Environment|CFG#ProjectInformation|ATB#DeviceName") as IAttribute;
                for (int i = 0; i < PANCounter; i++)
                {
                    byte[] deviceNamePart = new byte[2];
                    if (isNameDividedInDifferentBytes)
                    {
                        index = index + 2;
                    }
                    else
                    {
                        // j runs from 1 down to 0, so the first byte lands in deviceNamePart[1],
                        // the high byte for little-endian BitConverter.
                        for (int j = 1; j >= 0; j--)
                        {
                            if (deviceNameData[index] == 0)
                            {
                                index = index + j + 1;
                                isNameDividedInDifferentBytes = true;
                                break;
                            }
                            deviceNamePart[j] = deviceNameData[index];
                            index++;
                        }
                    }                    
                    ushort deviceNameId = BitConverter.ToUInt16(deviceNamePart, 0);
                    if (ramConfiguration != null)
                    {
                        // "PAN" + +i yields PAN0 to PAN7.
                        UpdatePANIdToModel("PAN" + +i, deviceNameId);
                    }
                    
                    string deviceNameHexValue = Encoding.ASCII.GetString(deviceNamePart);
                    // The part array holds the pair in reverse, so reading it backwards appends
                    // the characters in file order.
                    for (int j = deviceNameHexValue.Length - 1; j > -1; j--)
                    {
                        deviceNameSuffix.Append(deviceNameHexValue[j]);
                    }                    
                }
                if (deviceNameAttribute != null)
                {
                    deviceNameAttribute.ChangeFromString(this, deviceNameSuffix.ToString(), true);
                }
            }
            catch (Exception)
            {
                //Invalid Device Name
            }
        }
        /// <summary>
        /// The value is written only when the parameter has both a Value and an editing attribute.
        /// It returns ChangeFrom's result, or false when nothing was written.
        /// </summary>
        private bool UpdatePANIdToModel(string paramId, ushort paramValue)
        {
            bool result = false;
            if (ramConfiguration != null)
            {
                IParameter paramPAN = ramConfiguration.GetParameter(paramId);
                if (paramPAN != null && paramPAN.GetAttribute("Value") != null && paramPAN.GetAttribute("editing") != null)
                {
                    result = paramPAN.GetAttribute("Value").ChangeFrom(this, paramValue, true);
                }
            }
            return result;
        }

        /// <summary>
        /// The dialog's first element is an object[] whose second slot holds the chosen references.
        /// A null or empty reply, or a missing dictionary, leaves the stored references unchanged.
        /// </summary>
        private void SetEthernetOptionWithMulitipleChoiceOfReference(Dictionary<string, ReferenceInfo> matchingReferences)
        {
            object[] dialogData = _systemDevice.functionManager.DisplayComplexDialogBoxNoBorder("SelectReferenceForImportDialog", matchingReferences, helperTool.GetAttributeValue("Firmware Version"));
            if (dialogData != null && dialogData.Length > 0)
            {
                matchingReferences = ((object[])dialogData[0])[1] as Dictionary<string, ReferenceInfo>;
                //if user defined ethernet embedded reference is available, store the information
                if (matchingReferences != null)
                    helperTool.SetAttributeValue(matchingReferences);
            }
        }

        /// <summary>
        /// This is the same dialog in card-selection mode; the third slot of its reply is the
        /// chosen card label. The two recognised labels set EFW1 to 1 with MLFA1 0 and 1
        /// respectively. Any other non-empty label sets EFW1 to 9 and MLFA1 to 0, and an empty
        /// label changes neither.
        /// </summary>
        private void SetEthernetOptionCardBasedTopology(Dictionary<string, ReferenceInfo> matchingReferences)
        {
            object[] dialogData = _systemDevice.functionManager.DisplayComplexDialogBoxNoBorder("SelectReferenceForImportDialog", matchingReferences, helperTool.GetAttributeValue("Firmware Version"),true);
            if (dialogData != null && dialogData.Length > 0)
            {
                matchingReferences = ((object[])dialogData[0])[1] as Dictionary<string, ReferenceInfo>;
                //if user defined ethernet embedded reference is available, store the information
                if (matchingReferences != null)
                    helperTool.SetAttributeValue(matchingReferences);
                string pcardData = ((object[])dialogData[0])[2] as string;
                if(!String.IsNullOrEmpty(pcardData))
                {
                    if (pcardData.Equals("EtherNet/IP - ModbusTCP (VW3A3720)"))
                    {
                        helperTool.SetAttributeValue("EFW1", 1);
                        helperTool.SetAttributeValue("MLFA1", 0);
                    }
                    else if (pcardData.Equals("EtherNet/IP - ModbusTCP+MDLink (VW3A3721)"))
                    {
                        helperTool.SetAttributeValue("EFW1", 1);
                        helperTool.SetAttributeValue("MLFA1", 1);
                    }
                    else
                    {
                        helperTool.SetAttributeValue("EFW1", 9);
                        helperTool.SetAttributeValue("MLFA1", 0);
                    }                    
                }
            }
        }

        /// <summary>
        /// Retrieves value of necessary compat inforamtion parameter
        /// </summary>
        /// <param name="sourceValue">attribute address</param>
        /// <returns>attribute value</returns>
        private string GetNecessaryCompatibilityDataComponents(string sourceValue)
        {
            // The value is read through helperTool, so this needs a SystemDeviceBrick owner.
            return helperTool.GetAttributeValue(sourceValue);
        }

        /// <summary>
        /// This is false when there is no system device or the attribute is missing.
        /// </summary>
        private bool DowngradedCom()
        {
            bool result = false;
            if (_systemDevice != null)
            {
                IAttribute downgradedComAttributevalue = _systemDevice.ExtraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
                if (downgradedComAttributevalue != null)
                    result = downgradedComAttributevalue.AsBoolean();
            }
            return result;
        }

        /// <summary>
        /// This returns an empty string when there is no system device or the attribute is missing.
        /// </summary>
        private string DowngradedMode()
        {
            string result = string.Empty;
            if (_systemDevice != null)
            {
                IAttribute downgradedModeAttributevalue = _systemDevice.ExtraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute;
                if (downgradedModeAttributevalue != null)
                    result = downgradedModeAttributevalue.AsString();
            }
            return result;
        }

        /// <summary>
        /// set PM topology with imported PrdConfigPack.cfg data information
        /// </summary>
        /// <param name="importedCompatData">imported PrdConfigPack.cfg data</param>
        private void SetTopologyPM(byte[] importedCompatData)
        {
            // The values written here are what the NCV, VCAL, Family and O1CT lookups in DoExecute
            // read back.
            ushort[] parseData = helperTool.ParseCompatData(importedCompatData);
            helperTool.UpdateToplogyData(parseData);
        }

        /// <summary>
        /// Conf.pck holds back-to-back records: a one-byte name length, the ASCII name, a four-byte
        /// big-endian data length, then the data. For example, 03 'a' 'b' 'c' 00 00 00 02 X Y gives
        /// file "abc" with data XY. A truncated record ends parsing, and for duplicate names the
        /// first is kept. Other zip entries are copied as they are.
        /// </summary>
        private void DecodeThePckAndCompatibilityFiles()
        {
            dictionaryOfFileNameAndData = new Dictionary<string, byte[]>();
            // With fewer than three zip entries, nothing is decoded and the dictionary stays
            // empty.
            if (dictionaryOfUploadedFilesAndData != null && dictionaryOfUploadedFilesAndData.Count >= 3)
            {
                foreach (KeyValuePair<string, byte[]> kvOfFilenameAndData in dictionaryOfUploadedFilesAndData)
                {
                    if (kvOfFilenameAndData.Key.Equals("Conf.pck"))
                    {
                        byte[] pckData = kvOfFilenameAndData.Value;
                        int startPosition = 0;
                        while (startPosition < pckData.Length)
                        {
                            byte fileNameLength = pckData[startPosition];
                            byte[] fileNameData = new byte[fileNameLength];
                            startPosition += 1; //1 byte which represents the length of the name is taken. Increment to the starting of the filename part
                            // This stops when the name and the four length bytes would run past
                            // the buffer.
                            if (pckData.Length - startPosition < fileNameLength + 4)
                            {
                                break;
                            }
                            Array.Copy(pckData, startPosition, fileNameData, 0, fileNameData.Length);
                            string fileName = Encoding.ASCII.GetString(fileNameData).ToString();
                            startPosition += fileNameLength; //fileNameLength bytes for file name part
                            byte[] fileLengthData = new byte[4];
                            Array.Copy(pckData, startPosition, fileLengthData, 0, fileLengthData.Length);
                            // Reversing the bytes turns the big-endian length into the byte order
                            // BitConverter expects on a little-endian host.
                            Array.Reverse(fileLengthData);
                            uint fileLength = BitConverter.ToUInt32(fileLengthData, 0);
                            startPosition += fileLengthData.Length; //4 bytes which gives the size of the file data is taken. Increment to the starting of the file data
                            // A declared length larger than the bytes left ends parsing without
                            // adding this record.
                            if (fileLength > (uint)(pckData.Length - startPosition))
                            {
                                break;
                            }

                            byte[] fileData = new byte[fileLength];
                            Array.Copy(pckData, startPosition, fileData, 0, fileData.Length);
                            startPosition += fileData.Length; //fileLength is the length size of the file data.Data is taken. Increment to the starting of the next datasize
                            // Trimming turns "/Custom/Conf1/X.cfg" padded with NULs into
                            // "Custom/Conf1/X.cfg", the form DoExecute's path matching expects.
                            fileName = fileName.Trim('\0');
                            fileName = fileName.TrimStart('/');
                            if (!dictionaryOfFileNameAndData.ContainsKey(fileName))
                            {
                                dictionaryOfFileNameAndData.Add(fileName, fileData);
                            }
                        }
                    }
                    else
                    {
                        if (!dictionaryOfFileNameAndData.ContainsKey(kvOfFilenameAndData.Key))
                            dictionaryOfFileNameAndData.Add(kvOfFilenameAndData.Key, kvOfFilenameAndData.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Entries are keyed by the last path segment, so "pkg/Conf.pck" becomes "Conf.pck", and of
        /// two entries with the same name, only the first is kept. An exception while reading ends
        /// the whole unzip, keeping the entries already read.
        /// </summary>
        private void UnZipTheConfPackageFile(byte[] confPackageFileData)
        {
            using (ZipInputStream s = new ZipInputStream(new MemoryStream(confPackageFileData)))
            {
                dictionaryOfUploadedFilesAndData = new Dictionary<string, byte[]>();
                ZipEntry entry;
                while ((entry = s.GetNextEntry()) != null)
                {
                    if (entry.IsDirectory == false && entry.FileName != null)
                    {
                        int indexLast = entry.FileName.LastIndexOf("/", StringComparison.Ordinal);
                        string entryName = entry.FileName;
                        if (indexLast != -1)
                        {
                            indexLast = indexLast + 1;
                            entryName = entry.FileName.Substring(indexLast, (entry.FileName.Length - indexLast));
                        }
                        try
                        {
                            if (!dictionaryOfUploadedFilesAndData.ContainsKey(entryName))
                            {
                                byte[] fileData = new byte[entry.UncompressedSize];
                                s.Read(fileData, 0, (int)entry.UncompressedSize);
                                dictionaryOfUploadedFilesAndData.Add(entryName, fileData);
                            }
                        }
                        catch (Exception)
                        { return; }
                    }
                }
            }
        }

        /// <summary>
        /// The service's string result is used when the sub-device offers the service. Otherwise,
        /// or when the result is null or not a string, it returns "IPCL".
        /// </summary>
        private string GetOptionEthernetIdentifier()
        {
            string ieCode = "IPCL";
            if( _deviceBrick != null && _deviceBrick.SynchronousServiceExists(NeraEthernetIdentifierService))
            {
                object[] result = _deviceBrick.ExecuteSynchronousDeviceService(NeraEthernetIdentifierService);
                if(result!=null && result.Length > 0 && result[0] != null)
                {
                    var identifier = result[0] as string;
                    if (identifier != null && identifier != null)
                    {
                        ieCode = identifier;
                    }
                }
            }
            return ieCode;
        }
    }
}
