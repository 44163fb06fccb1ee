/*
 * Reads identification data from a connected drive, reads it back from the DTM parameter model,
 * and writes it into that model. Drive reads go through _deviceBrick.ProtocolsManager with the
 * "ReadObjects" or "ReadParamsNonCons" service; each reply is checked for a bool flag followed by
 * a typed result array before it is used. Model reads and writes go through
 * _deviceBrick.ParametersManager using attribute paths made of MDL#, CFG#, PRM# and ATB# segments
 * joined by '|'. GetDriveTopologyInfo and GetProjectTopologyInfo each fill a TopologyInfo, which
 * UpdateDTMTopology and UpdateDtmInternalTopology write into the model. The second update also
 * looks the drive reference up in a binary-serialized catalogue, which GetSupportedFirmwareList
 * reads as well. Firmware strings use the "V<x>.<y>IEXX" form throughout, so drive values,
 * catalogue entries and the fixed version lists are compared as plain strings.
 */
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using ElviLia.TopologyPanel;
using ValteLix.Properties;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace ValteLix.Identification
{
    public partial class IdentificationTools
    {
        /// <summary>
        /// Name of the communication service used for object reads by ExecuteDeviceCompatibility
        /// and GetDriveTopologyInfo; parameter reads pass "ReadParamsNonCons" inline instead.
        /// </summary>
        private const string ReadObjectsActionID = "ReadObjects";
        /// <summary>
        /// Set once by the constructor. Drive reads and most model access go through its
        /// ProtocolsManager and ParametersManager, and only GetSupportedFirmwareList tests it for
        /// null before use.
        /// </summary>
        private DD.SysDev.Architecture.IDeviceBrick _deviceBrick;
        /// <summary>
        /// Read only by UpdateValueInModel, which does nothing while this brick or its
        /// parameterManagerPort is null.
        /// </summary>
        private CommonDtmComponent.CommonDtmParameterManager.DtmParameterManagerBrick _neraParametersManagerBrick;

        /// <summary>
        /// Firmware versions V1.1 to V1.5. When SlotA is "135", UpdateDTMTopology reads the MLFA1
        /// value from the drive only for firmware outside this list. V1.5 instead gets MLFA1 forced
        /// to "0", and V1.1 to V1.4 leave MLFA1 untouched.
        /// </summary>
        List<string> firmwareList = new List<string> { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX", "V1.5IEXX" };
        const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// When SlotA is "135", firmware found in this list gets EFW1 forced to "1"; any other
        /// firmware has EFW1 read from the drive. Matching is exact string comparison, so entries
        /// must keep the same "V&lt;x&gt;.&lt;y&gt;IEXX" form that BuildFirmwareVersion produces.
        /// </summary>
        public List<string> dPACModuleNotSupported = new List<string> { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX", "V1.5IEXX", "V1.6IEXX", "V1.7IEXX", "V1.7IEXX", "V1.8IEXX", "V1.9IEXX", 
                                                                         "V2.1IEXX", "V2.2IEXX", "V2.3IEXX", "V2.4IEXX", "V2.5IEXX", "V2.6IEXX", "V3.2IEXX", "V3.3IEXX",
                                                                         "V3.4IEXX", "V3.5IEXX", "V3.6IEXX" };

        /// <summary>
        /// Has 23 members, the same count as the length of the array parseCompatData returns.
        /// </summary>
        public enum CompatibilityEnum
        {
            PN0, PN1, SPN, SFE1, SFE2, SFE3, SFE4, VGP, VFDC, C1CT, CTVU, NCV,
            VCAL, PWVU, PWT, O1CT, O1CG, O2CT, O2CG, CODA, CODB, CODC, OCCT
        }
        public IdentificationTools(IDeviceBrick deviceBrick)
        {
            _deviceBrick = deviceBrick;
        }

        /// <summary>
        /// Get DTM Device compatibility data
        /// </summary>
        public ushort[] GetDeviceCompatibilityDatas()
        {
            // The bytes go through parseCompatData, so the result has the same 23-word layout as
            // ExecuteDeviceCompatibility returns.
            byte[] compatData = getDeviceCompatDatas();
            return parseCompatData(compatData);
        }

        /// <summary>
        /// Writes a ushort into the RAM configuration of the DeviceParameters model. A missing
        /// brick, port or attribute makes the call a silent no-op.
        /// </summary>
        public void UpdateValueInModel(string paramId, ushort value)
        {
            if (_neraParametersManagerBrick != null &&
                _neraParametersManagerBrick.parameterManagerPort != null)
            {
                string filter = string.Format("PRM#{0}", paramId);
                // For paramId "P1" the path is "MDL#DeviceParameters|CFG#RAM|PRM#P1|ATB#Value".
                IAttribute attri = _neraParametersManagerBrick.parameterManagerPort.GetAttribute(MDL_path + filter + ATB_Value);
                if (attri != null)
                {
                    attri.ChangeFrom(this, value);
                }
            }
        }
        const string MDL_path = "MDL#DeviceParameters|CFG#RAM|";
        const string ATB_Value = "|ATB#Value";
        uint DriveO1CTValue = 0;

        public uint GetDriveO1CT()
        {
            return DriveO1CTValue;
        }

        /// <summary>
        /// Reads the rated voltage stored in the model under WCAL_PATH, not from the drive.
        /// TryParse leaves 0 on failure, so "400" gives 400, while "400.5", an empty string or a
        /// value above 65535 gives 0, as does a missing attribute.
        /// </summary>
        public ushort GetDTMRatedVoltage()
        {
            ushort dtmVlShortVal = 0;

            //Read the rated voltage from the DTM Datas
            //Search DTM Ref/Topology Identification
            IAttribute readAttri = _deviceBrick.ParametersManager.GetAttribute(WCAL_PATH);
            if (readAttri != null)
            {
                ushort.TryParse(readAttri.AsString(), out dtmVlShortVal);
            }
            return dtmVlShortVal;
        }
        const string WCAL_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_WCAL";

        /// <summary>
        /// Reads drive parameter 3021 through "ReadParamsNonCons" and returns it as a ushort. The
        /// result is 0 when the reply does not have the expected shape or does not hold exactly one
        /// value.
        /// </summary>
        public ushort GetDriveRatedVoltage()
        {
            ushort driveVlShortVal = 0;
            ushort CompatibilityId = 3021;

            object[] compatId = new object[] { CompatibilityId };
            object[] objects = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", compatId);
            // The reply is accepted by the types of its first two slots only; the value of the
            // bool flag itself is not tested here.
            if (objects != null && objects.Length > 0
                    && objects[0] is bool && objects[1] is DriveTransportServices.DriveTransportTypes.ReadParamResult[])
            {
                DriveTransportServices.DriveTransportTypes.ReadParamResult[] values =
                                (DriveTransportServices.DriveTransportTypes.ReadParamResult[])objects[1];

                if (values != null && values.Length == 1)
                    driveVlShortVal = Convert.ToUInt16(values[0].value);
            }
            return driveVlShortVal;
        }

        /// <summary>
        /// Delegates to ExecuteDeviceCompatibility, so it can block for the full retry period and
        /// can return null.
        /// </summary>
        public ushort[] GetDriveCompatibilityDatas()
        {
            return ExecuteDeviceCompatibility();
        }
        /// <summary>
        /// Model paths for the drive and option-card identification attributes. UpdateDTMTopology
        /// writes them and GetProjectTopologyInfo reads them back, so both must keep using the same
        /// constants.
        /// </summary>
        const string REFERENCE_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference";
        const string FIRMWARWE_VERSION_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version";
        const string SLOTA_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O1CT";
        const string SLOTB_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O2CT";
        const string SLOTANAME_PATH = "MDL#Topology|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";
        const string SLOTAREFERENCE_PATH = "MDL#Topology|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_Reference";
        const string SLOTBNAME_PATH = "MDL#Topology|CFG#NERAOB2_Temp|PRM#NERAOB2_Identification|ATB#NERAOB2_Name";
        const string SLOTBREFERENCE_PATH = "MDL#Topology|CFG#NERAOB2_Temp|PRM#NERAOB2_Identification|ATB#NERAOB2_Reference";
        const string MLFA1_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_MLFA1";
        const string EFW1_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_EFW1";
        /// <summary>
        /// Relative data path of the binary catalogue. The kernel's FilesManager turns it into a
        /// real file path, either by extracting it from the zipped data folder or by resolving it
        /// under the data folder.
        /// </summary>
        const string _ReferenceFilterConfigurationFilePath = "data\\TopologyFiles\\ReferenceFilterConfiguration";


        /// <summary>
        /// Reads object 144 from the drive and decodes it with parseCompatData. It returns null
        /// when no usable single-result reply arrives.
        /// </summary>
        public ushort[] ExecuteDeviceCompatibility()
        {
            ushort CompatibilityId = 144;
            ushort[] compatDatas = null;

            object[] objectsId = new object[] { CompatibilityId };
            object[] objects = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objectsId);
            if (objects != null && objects.Length > 0)
            {
                int i = 0;
                // A reply whose second slot is not a ReadObjectResult array is retried every 250
                // ms. The counter check lets at most 101 retries run, about 25 seconds of
                // sleeping, before the loop gives up; the test below then decides whether the last
                // reply is usable.
                while (!(objects[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[]))
                {
                    System.Threading.Thread.Sleep(250);
                    objects = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objectsId);
                    // If we receive a response, we exit the while : normal case
                    // If we are in time out, the while is exited anyway to exit the infinite loop
                    if (i++ == 100)
                    {
                        break;
                    }
                }
            }
            if (objects != null && objects.Length > 0
                    && objects[0] is bool && objects[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[])
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] values =
                                (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])objects[1];

                // Exactly one result carrying at least one byte is needed; otherwise compatDatas
                // stays null.
                if (values != null && values.Length == 1 && values[0].value != null && values[0].value.Length > 0)
                    compatDatas = parseCompatData(values[0].value);
            }
            return compatDatas;
        }

        /// <summary>
        /// Turns byte pairs into big-endian words: {0x00,0x05,0x01,0x02} gives array[0]=5 and
        /// array[1]=0x0102, with every other entry 0. BitConverter is little-endian on the usual
        /// platforms, so the bytes are swapped into data before conversion.
        /// </summary>
        private ushort[] parseCompatData(byte[] compatData)
        {
            ushort[] array = new ushort[23];
            byte[] data = new byte[2];
            for (int i = 0; i < compatData.Length / 2; i++)
            {
                // At most 22 words, indexes 0 to 21, are decoded. Bytes past the 44th and an odd
                // trailing byte are ignored, and entries not reached by the input stay 0.
                if (i == 22)
                    break;
                data[0] = compatData[(i * 2) + 1];
                data[1] = compatData[i * 2];
                array[i] = BitConverter.ToUInt16(data, 0);
            }
            // Index 22 is never filled from the data, so it stays 0 whatever the input length.
            if (compatData.Length / 2 == 22)
            {
                array[22] = 0;
            }
            return array;
        }

        /// <summary>
        /// Decodes each pair of hex digits into one character, so "4142" gives "AB". Null input
        /// throws, an odd number of digits throws on the last single digit, and an empty string
        /// gives an empty result.
        /// </summary>
        public string ConvertHexStringToString(string hexStr)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(string.Empty);
            // Each pass drops the two digits just decoded, so the loop ends once the string is
            // empty.
            for (; hexStr.Length > 0; hexStr = hexStr.Substring(2, hexStr.Length - 2))
            {
                sb.Append(Convert.ToChar(Convert.ToUInt32(hexStr.Substring(0, 2), 16)).ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Keeps only the high byte's two hex nibbles: 0x1503 gives "V1.5IEXX". The low byte is
        /// read but not used in the result.
        /// </summary>
        public string FormatFirmwareVersionToString(ushort productVersionCoupled)
        {
            byte LVersionByte = (byte)GetMostSignificantByte(productVersionCoupled);
            byte LRevisionByte = (byte)GetLeastSignificantByte(productVersionCoupled);
            byte LVersion_xDigit = (byte)(((LVersionByte >> 4) & 0x0F));
            byte LVersion_yDigit = (byte)((LVersionByte) & 0x0F);

            return "V" + LVersion_xDigit.ToString("X") + "." + LVersion_yDigit.ToString("X") + "IEXX";
        }

        /// <summary>
        /// Like FormatFirmwareVersionToString but keeps the low byte as two hex digits after "IE":
        /// 0x1503 gives "V1.5IE03" and 0xA20F gives "VA.2IE0F".
        /// </summary>
        public string FormatVersionToString(ushort productVersionCoupled)
        {
            byte LVersionByte = (byte)GetMostSignificantByte(productVersionCoupled);
            byte LRevisionByte = (byte)GetLeastSignificantByte(productVersionCoupled);
            byte LVersion_xDigit = (byte)(((LVersionByte >> 4) & 0x0F));
            byte LVersion_yDigit = (byte)((LVersionByte) & 0x0F);
            byte LRevision_xDigit = (byte)(((LRevisionByte >> 4) & 0x0F));
            byte LRevision_yDigit = (byte)((LRevisionByte) & 0x0F);
            return "V" + LVersion_xDigit.ToString("X") + "." + LVersion_yDigit.ToString("X") + "IE" +
                LRevision_xDigit.ToString("X") + LRevision_yDigit.ToString("X");
        }

        /// <summary>
        /// Together with GetMostSignificantByte, splits a word into its bytes: 0x1503 gives 0x03
        /// here and 0x15 there.
        /// </summary>
        public byte GetLeastSignificantByte(ushort code)
        {
            return (byte)((int)code & 0xFF);
        }

        public byte GetMostSignificantByte(ushort code)
        {
            return (byte)(((int)code >> 8) & 0xFF);
        }

        /// <summary>
        /// Packs bytes into big-endian words: {0x12,0x34,0x00,0x01} gives {0x1234, 0x0001}. Empty
        /// or odd-length input returns null rather than an empty array, and null input throws.
        /// </summary>
        public ushort[] ByteToShort(byte[] bytesArray)
        {
            ushort[] inToReturn = null;
            if (bytesArray.Length != 0 && bytesArray.Length % 2 == 0)
            {
                int count = bytesArray.Length / 2;
                inToReturn = new ushort[count];

                for (int i = 0; i < count; i++)
                {
                    inToReturn[i] = GetWord(bytesArray[i * 2], bytesArray[(i * 2) + 1]);
                }
            }
            return inToReturn;
        }

        /// <summary>
        /// The first byte becomes the high byte, so (0x12, 0x34) gives 0x1234.
        /// </summary>
        protected static ushort GetWord(byte firstByte, byte secondByte)
        {
            return (ushort)((firstByte << 8) | secondByte);
        }
        /// <summary>
        /// Converts the four-character ASCII firmware value read from the drive into the
        /// "V&lt;x&gt;.&lt;y&gt;IEXX" form, dropping a leading '0' in each half. "0105" gives
        /// "V1.5IEXX" and "1203" gives "V12.3IEXX". Fewer than four characters throws.
        /// </summary>
        private string BuildFirmwareVersion(string version)
        {
            StringBuilder sb = new StringBuilder("V");
            if('0' != version[0])
            {
                sb.Append(version[0]);
            }
            sb.Append(version[1]).Append(".");
            if ('0' != version[2])
            {
                sb.Append(version[2]);
            }
            sb.Append(version[3]).Append("IEXX");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the list of firmware versions named in the reference catalogue, in first-seen
        /// order and without duplicates or empty entries. If the brick or kernel is null, it
        /// returns an empty list instead of reading the file.
        /// </summary>
        internal List<string> GetSupportedFirmwareList()
        {
            List<string> supportedFirmWareList = new List<string>();
            if (this._deviceBrick != null && this._deviceBrick.Kernel != null)
            {
                string referenceConfigBinPath;
                // When the data folder is zipped, the catalogue is first extracted to isolated
                // storage and the first returned path is used.
                if(this._deviceBrick.Kernel != null && _deviceBrick.Kernel.FilesManager.DataFolderZipped)
                {
                    referenceConfigBinPath = _deviceBrick.Kernel.FilesManager.ExtractFileToIsoLatedStorage(_ReferenceFilterConfigurationFilePath)[0];
                }
                else
                {
                    referenceConfigBinPath = _deviceBrick.Kernel.GetFullAbsoluteDataPath(null, _ReferenceFilterConfigurationFilePath);
                }
                // The file is opened read-only and shared for reading; it is disposed by the using
                // block even if deserialization throws.
                using (Stream mystream = File.Open(referenceConfigBinPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    FamilyFirmwareReferenceInfoCollection fwReferenceInfoCollection = bin.Deserialize(mystream) as FamilyFirmwareReferenceInfoCollection;
                    if (fwReferenceInfoCollection != null)
                    {
                        foreach (FamilyFirmWareReferenceInfo fwReferenceInfoObj in fwReferenceInfoCollection.FamilyFirmWareReferenceInfoCollObj)
                        {
                            if (fwReferenceInfoObj != null)
                            {
                                // One catalogue entry can list several versions separated by '|'.
                                // "V1.1IEXX|V1.2IEXX|" adds two versions, and the empty piece
                                // after the last '|' is skipped.
                                if (fwReferenceInfoObj.FirmWareVersion.Contains("|"))
                                {
                                    String[] fwversion = fwReferenceInfoObj.FirmWareVersion.Split('|');
                                    for (int i = 0; i < fwversion.Length; i++)
                                    {
                                        if (!supportedFirmWareList.Contains(fwversion[i]) && !string.IsNullOrEmpty(fwversion[i]))
                                        {
                                            supportedFirmWareList.Add(fwversion[i]);
                                        }
                                    }
                                }
                                else if (!supportedFirmWareList.Contains(fwReferenceInfoObj.FirmWareVersion) && !string.IsNullOrEmpty(fwReferenceInfoObj.FirmWareVersion))
                                {
                                    supportedFirmWareList.Add(fwReferenceInfoObj.FirmWareVersion);
                                }
                            }
                        }
                    }
                }
            }
            return supportedFirmWareList;
        }

        /// <summary>
        /// Builds a TopologyInfo from four drive object reads: 0x1 for the reference, 0x2 for the
        /// firmware, and 0x8A and 0x8B for the two option slots. Any read whose reply has the wrong
        /// shape just leaves its fields unset.
        /// </summary>
        public TopologyInfo GetDriveTopologyInfo()
        {
            TopologyInfo info = new TopologyInfo();

            object[] objectId = new object[] { (ushort)0x1 };
            object[] objectVersionId = new object[] { (ushort)0x2 };
            object[] objectO1Id = new object[] { (ushort)0x8A };
            object[] objectO2Id = new object[] { (ushort)0x8B };


            // All four requests are sent before any reply is examined, so one bad reply does not
            // stop the others from being read.
            object[] referenceResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objectId);
            object[] firmwareResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objectVersionId);
            object[] slotAResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objectO1Id);
            object[] slotBResult = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objectO2Id);

            if (referenceResult != null && referenceResult.Length == 2
              && referenceResult[0] is bool && referenceResult[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[])
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] values =
                                (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])referenceResult[1];

                if (values != null && values.Length == 1)
                {
                    DriveTransportServices.DriveTransportTypes.ReadObjectResult value = values[0];
                    if (value.value != null && value.value.Length > 0)
                    {
                        // The reference bytes are taken as ASCII text as they are, without
                        // trimming.
                        string str = System.Text.Encoding.ASCII.GetString(value.value);
                        info.Reference = str;
                    }
                }
            }

            if (firmwareResult != null && firmwareResult.Length == 2
              && firmwareResult[0] is bool && firmwareResult[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[])
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] values =
                                (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])firmwareResult[1];

                if (values != null && values.Length == 1)
                {
                    // The raw four-character version is normalised with BuildFirmwareVersion so it
                    // can be compared with the catalogue list.
                    string firmwarestr = Encoding.ASCII.GetString(values[0].value);
                    string fwformat = BuildFirmwareVersion(firmwarestr);
                    List<string> fwList = GetSupportedFirmwareList();
                    if (fwList != null)
                    {
                        // The sort is by version number, so "V2.1IEXX" sorts before "V10.1IEXX".
                        // The fallback is the last entry in that order.
                        fwList.Sort(CheckPhysicalReference.CompareFirmwareVersions);
                        // FWToUpdate always keeps the version the drive reported, while
                        // FirmwareVersion may be replaced below by a version the catalogue knows.
                        info.FWToUpdate = fwformat;
                        // An unsupported version falls back to the highest catalogue version. With
                        // an empty list, the drive's own version is kept in FirmwareVersion.
                        if (!fwList.Contains(fwformat) && fwList.Count > 0)
                        {
                            fwformat = fwList[fwList.Count - 1];
                        }
                    }
                    info.FirmwareVersion = fwformat;
                }
            }

            if (slotAResult != null && slotAResult.Length == 2
               && slotAResult[0] is bool && slotAResult[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[])
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] values =
                                (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])slotAResult[1];

                if (values != null && values.Length == 1 && values[0].value != null && values[0].value.Length > 0)
                {
                    // The first two bytes form a big-endian signed value: {0x00,0x87} gives 135
                    // and {0xFF,0xFF} gives -1. SlotA and SlotB hold its decimal text.
                    short driveOCCTvalue = BitConverter.ToInt16(new byte[] { values[0].value[1], values[0].value[0] }, 0);
                    info.SlotA = driveOCCTvalue.ToString(); 
                }

            }

            if (slotBResult != null && slotBResult.Length == 2
               && slotBResult[0] is bool && slotBResult[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[])
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] values =
                                (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])slotBResult[1];

                if (values != null && values.Length == 1 && values[0].value != null && values[0].value.Length > 0)
                {
                    short driveOCCTvalue = BitConverter.ToInt16(new byte[] { values[0].value[1], values[0].value[0] }, 0);
                    info.SlotB = driveOCCTvalue.ToString();
                }


            }

            return info;
        }

        /// <summary>
        /// Writes a TopologyInfo into the Topology model. Reference, firmware and slot A are
        /// written whenever their attributes exist. Slot B, the slot names and references, family
        /// and standard mode are written only when set. Slot A "135" also drives the MLFA1 and EFW1
        /// attributes, which may need extra drive reads.
        /// </summary>
        internal void UpdateDTMTopology(TopologyInfo driveTopologyInfo)
        {
            //DTM REFERENCE
            IAttribute attribute = _deviceBrick.ParametersManager.GetAttribute(REFERENCE_PATH);
            if (attribute != null)
            {
                 attribute.ChangeFrom(this, driveTopologyInfo.Reference);
            }

            //DTM FW
            attribute = _deviceBrick.ParametersManager.GetAttribute(FIRMWARWE_VERSION_PATH);
            if (attribute != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.FirmwareVersion);
            }

            //DTM SLOT A (O1CT)
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTA_PATH);

            if (attribute != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.SlotA);
                // SlotA "135" is the option card code that drives the MLFA1 and EFW1 handling
                // below. A null FirmwareVersion does not match the fixed version check.
                if (driveTopologyInfo.SlotA != null && driveTopologyInfo.SlotA.Equals("135") && "V1.5IEXX".Equals(driveTopologyInfo.FirmwareVersion))
                {
                    // The MLFA1 and EFW1 attributes fetched in this block are used without a null
                    // test, so their paths must exist in the model.
                    attribute = _deviceBrick.ParametersManager.GetAttribute(MLFA1_PATH);
                    attribute.ChangeFrom(this, "0");
                }
                else if (driveTopologyInfo.SlotA != null && driveTopologyInfo.SlotA.Equals("135") && !firmwareList.Contains(driveTopologyInfo.FirmwareVersion))
                {
                    // The MLFA1 value comes from a live drive read. It is written only when it
                    // differs from the model's current text, which avoids needless change
                    // notifications.
                    attribute = _deviceBrick.ParametersManager.GetAttribute(MLFA1_PATH);
                    string value = GetMLFAValueFromDrive().ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(attribute.AsString()) || attribute.AsString() != value)
                    {
                        attribute.ChangeFromString(this, value, true);
                    }
                }
                // This EFW1 rule is independent of the MLFA1 rule above, so a slot A "135" update
                // can touch both attributes.
                if (driveTopologyInfo.SlotA != null && driveTopologyInfo.SlotA.Equals("135") && !dPACModuleNotSupported.Contains(driveTopologyInfo.FirmwareVersion))
                {
                    attribute = _deviceBrick.ParametersManager.GetAttribute(EFW1_PATH);
                    string value = GetEFW1ValueFromDrive().ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(attribute.AsString()) || attribute.AsString() != value)
                    {
                        attribute.ChangeFromString(this, value, true);
                    }
                }
                else if(driveTopologyInfo.SlotA != null && driveTopologyInfo.SlotA.Equals("135"))
                {
                    attribute = _deviceBrick.ParametersManager.GetAttribute(EFW1_PATH);
                    attribute.ChangeFrom(this, "1");
                }
              
            }

            //DTM SLOT B (O2CT)
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTB_PATH);
            // Unlike slot A, slot B is written only when set, so a missing slot B read keeps the
            // value already in the model.
            if (attribute != null && driveTopologyInfo.SlotB != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.SlotB);
            }


            // GetDriveTopologyInfo does not set the slot names or references, so with its output
            // these four attributes keep their current values.
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTANAME_PATH);
            if (attribute != null && driveTopologyInfo.SlotAName != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.SlotAName);
            }

            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTAREFERENCE_PATH);
            if (attribute != null && driveTopologyInfo.SlotAReference != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.SlotAReference);
            }

            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTBNAME_PATH);
            if (attribute != null && driveTopologyInfo.SlotBName != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.SlotBName);
            }

            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTBREFERENCE_PATH);
            if (attribute != null && driveTopologyInfo.SlotBReference != null)
            {
                attribute.ChangeFrom(this, driveTopologyInfo.SlotBReference);
            }

            // The family selects the OCCT code, the hardware type resource and, for some families,
            // the name written under MCE_SELECTED_ITEM_PATH.
            if (!string.IsNullOrEmpty(driveTopologyInfo.Family))
            {
                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_FAMILY_SELECTED_ITEM_PATH);
                if (attribute != null)
                {
                    attribute.ChangeFrom(this, driveTopologyInfo.Family);
                }

                string ocCountyCode = string.Empty;
                string hardwareType = string.Empty;
                // Examples: "IP21" and "IP21LHD" both map to code "0" with the IP21_LHD resource;
                // "MCELHD" maps to code "1" and writes "MCE Low harmonic drive"; "FSP" maps to
                // code "2".
                switch (driveTopologyInfo.Family)
                {
                    case "Standard":
                        ocCountyCode = "0";
                        hardwareType = Resources.Standard_IP21;
                        break;
                    case "IP21":
                    case "IP21LHD":
                        ocCountyCode = "0";
                        hardwareType = Resources.IP21_LHD;
                        break;
                    case "IP55":
                        ocCountyCode = "0";
                        hardwareType = Resources.Standard_IP21;
                        break;
                    case "MCE":
                    case "MCECompact":
                        ocCountyCode = "1";
                        attribute = _deviceBrick.ParametersManager.GetAttribute(MCE_SELECTED_ITEM_PATH);
                        if (attribute != null)
                        {
                            attribute.ChangeFrom(this, "MCE Compact Drive");
                        }
                        hardwareType = Resources.MCE_Compact;
                        break;
                    case "MCELHD":
                        ocCountyCode = "1";
                        attribute = _deviceBrick.ParametersManager.GetAttribute(MCE_SELECTED_ITEM_PATH);
                        if (attribute != null)
                        {
                            attribute.ChangeFrom(this, "MCE Low harmonic drive");
                        }
                        hardwareType = Resources.MCE_LHD;
                        break;
                    case "APMStandard":
                        ocCountyCode = "0";
                        attribute = _deviceBrick.ParametersManager.GetAttribute(MCE_SELECTED_ITEM_PATH);
                        if (attribute != null)
                        {
                            attribute.ChangeFrom(this, "APM Standard Module");
                        }
                        hardwareType = Resources.APMSingleDrives;
                        break;
                    case "APMLowHarmonic":
                        ocCountyCode = "0";
                        attribute = _deviceBrick.ParametersManager.GetAttribute(MCE_SELECTED_ITEM_PATH);
                        if (attribute != null)
                        {
                            attribute.ChangeFrom(this, "APM Low Harmonic");
                        }
                        hardwareType = Resources.APMLowHarmonic;
                        break;
                    case "FSP":
                        ocCountyCode = "2";
                        attribute = _deviceBrick.ParametersManager.GetAttribute(MCE_SELECTED_ITEM_PATH);
                        if (attribute != null)
                        {
                            attribute.ChangeFrom(this, "Floor Standing Drive");
                        }
                        hardwareType = Resources.FSP;
                        break;
                    case "APMLStandard":
                        ocCountyCode = "1";
                        attribute = _deviceBrick.ParametersManager.GetAttribute(MCE_SELECTED_ITEM_PATH);
                        if (attribute != null)
                        {
                            attribute.ChangeFrom(this, "APM Liquid");
                        }
                        hardwareType = Resources.APMLiquidDrives;
                        break;
                }
                // A family matching no case leaves ocCountyCode empty, so neither the hardware
                // type nor the OCCT attribute is written for it.
                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_HARDWARETYPE_PATH);
                if (attribute != null && !string.IsNullOrEmpty(ocCountyCode))
                {
                    attribute.ChangeFrom(this, hardwareType);
                }

                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_OCCT_PATH);
                if (attribute != null && !string.IsNullOrEmpty(ocCountyCode))
                {
                    attribute.ChangeFrom(this, ocCountyCode);
                }
            }

            // Stored as "YES" or "NO", the same text GetProjectTopologyInfo compares against when
            // reading it back.
            if (driveTopologyInfo.IsStandardMode != null)
            {
                attribute = _deviceBrick.ParametersManager.GetAttribute(STANDARD_MODE_PATH);
                if (attribute != null)
                {
                    if (driveTopologyInfo.IsStandardMode.Value)
                    {
                        attribute.ChangeFrom(this, "YES");
                    }
                    else
                    {
                        attribute.ChangeFrom(this, "NO");
                    }
                }
            }
        }

        const string STANDARD_MODE_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_IsStandardMode";
        const string DRIVE_OCCT_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_OCCT";
        const string DRIVE_HARDWARETYPE_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_HardwareType";
        const string DRIVE_IP_PATH_MODEL = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_IP";
        const string DRIVE_COUNTRY_STANDARD = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Country Standard";
        const string DRIVE_SUPPLY_VOLTAGE_PATH_MODEL = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Supply Voltage";
        const string DRIVE_NOMINALPOWER_PATH_MODEL = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Power";
        const string DRIVE_NOMINALCURRENT_PATH_MODEL = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Current";
        const string MCE_SELECTED_ITEM_PATH = "MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name";
        /// <summary>
        /// Looks up a product reference in the binary catalogue and returns the first matching
        /// ReferenceInfo from any family, or null when none matches. The suffix rules below decide
        /// the exact string that is compared.
        /// </summary>
        private ReferenceInfo CheckForReferenceCompatibility(string produtReference, string binaryConfigFilePath)
        {
            // Two-character endings are stripped from any reference: "...X3" loses "X3", and "...Z
            // " (Z followed by a space) loses both characters. Null input throws here.
            if(produtReference.EndsWith("X1") || produtReference.EndsWith("X2") || produtReference.EndsWith("X3") || produtReference.EndsWith("X4") || produtReference.EndsWith("X5") || produtReference.EndsWith("Z "))
            {
                produtReference = produtReference.Remove(produtReference.Length - 2);
            }
            else if (produtReference.EndsWith("X") || produtReference.EndsWith("Z"))
            {
                // A single trailing "X" or "Z" is stripped only for references starting "ATV660"
                // or "ATV680"; other references keep it and must match the catalogue with it.
                if(produtReference.StartsWith("ATV660") || produtReference.StartsWith("ATV680"))
                    produtReference = produtReference.Remove(produtReference.Length - 1);
            }
            // The catalogue is deserialized again on every call; nothing is cached between this
            // method and GetSupportedFirmwareList.
            using (Stream mystream = File.Open(binaryConfigFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                BinaryFormatter bin = new BinaryFormatter();
                FamilyFirmwareReferenceInfoCollection fwReferenceInfoCollection = bin.Deserialize(mystream) as FamilyFirmwareReferenceInfoCollection;
                if (fwReferenceInfoCollection != null)
                {
                    foreach (FamilyFirmWareReferenceInfo fwReferenceInfoObj in fwReferenceInfoCollection.FamilyFirmWareReferenceInfoCollObj)
                    {
                        if (fwReferenceInfoObj != null)
                        {
                            foreach (ReferenceInfo referenceInfoObj in fwReferenceInfoObj.ReferenceInfoCollection)
                            {
                                if (referenceInfoObj != null && referenceInfoObj.Reference == produtReference)
                                {
                                    return referenceInfoObj;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the catalogue data for the drive's reference into the model: IP rating, country
        /// standard, supply voltage, nominal power and nominal current. If the reference is not
        /// found in the catalogue, nothing is written.
        /// </summary>
        internal void UpdateDtmInternalTopology(string binaryConfigFilePath, TopologyInfo driveTopologyInfo)
        {
            ReferenceInfo refInfo = CheckForReferenceCompatibility(driveTopologyInfo.Reference, binaryConfigFilePath);
            if (refInfo != null)
            {

                IAttribute attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_IP_PATH_MODEL);
                if (attribute != null)
                {
                    attribute.ChangeFrom(this, refInfo.IP);
                }
                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_COUNTRY_STANDARD);
                if (attribute != null)
                {
                    attribute.ChangeFrom(this, refInfo.CountryStandard);
                }
                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_SUPPLY_VOLTAGE_PATH_MODEL);
                if (attribute != null)
                {
                    // With ThreePhase set, the attribute receives the TopologyInfo's SinglePhase,
                    // or the catalogue's SinglePhase when that is empty. With ThreePhase empty, it
                    // receives the catalogue's ThreePhase.
                    if (!String.IsNullOrEmpty(driveTopologyInfo.ThreePhase))
                    {
                        if (String.IsNullOrEmpty(driveTopologyInfo.SinglePhase))
                        {
                            attribute.ChangeFrom(this, refInfo.SinglePhase);
                        }
                        else
                        {
                            attribute.ChangeFrom(this, driveTopologyInfo.SinglePhase);
                        }
                    }
                    else if (String.IsNullOrEmpty(driveTopologyInfo.ThreePhase))
                    {
                        attribute.ChangeFrom(this, refInfo.ThreePhase);
                    }
                    else
                    {
                        attribute.ChangeFrom(this, driveTopologyInfo.ThreePhase);
                    }
                }
                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_NOMINALPOWER_PATH_MODEL);
                if (attribute != null)
                {
                    // APM families may carry both ratings. Power "11" with HP "15" gives "11/15",
                    // an empty HP gives just the Power value, and an empty Power gives just the HP
                    // value. Other families always get Power.
                    if (refInfo.Family == "APMStandard" ||
                        refInfo.Family == "APMLowHarmonic" ||
                        refInfo.Family == "APMLStandard")
                    {
                        if (String.IsNullOrEmpty(refInfo.HP))
                        {
                            attribute.ChangeFrom(this, refInfo.Power);
                        }
                        else if (string.IsNullOrEmpty(refInfo.Power))
                        {
                            attribute.ChangeFrom(this, refInfo.HP);
                        }
                        else
                        {
                            attribute.ChangeFrom(this, refInfo.Power + "/" + refInfo.HP);
                        }

                    }
                    else
                    {
                        attribute.ChangeFrom(this, refInfo.Power);
                    }
                }
                attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_NOMINALCURRENT_PATH_MODEL);
                if (attribute != null)
                {
                    attribute.ChangeFrom(this, refInfo.Current);
                }
            }
        }

        const string SUPPORTED_FIRMWARE = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version|PPT#SupportedValues";
        const string DRIVE_FAMILY_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Family";

        /// <summary>
        /// Reads back the identification that UpdateDTMTopology writes, using the same paths. Slot
        /// references, supply data and FWToUpdate are not read, and any missing attribute leaves
        /// its field unset.
        /// </summary>
        public TopologyInfo GetProjectTopologyInfo()
        {
            TopologyInfo topologyInfo = new TopologyInfo();
            IAttribute attribute = _deviceBrick.ParametersManager.GetAttribute(REFERENCE_PATH);
            if (attribute != null)
            {
                topologyInfo.Reference = attribute.AsString();
            }
            attribute = _deviceBrick.ParametersManager.GetAttribute(FIRMWARWE_VERSION_PATH);
            if (attribute != null)
            {
                topologyInfo.FirmwareVersion = attribute.AsString();
            }
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTA_PATH);
            if (attribute != null)
            {
                topologyInfo.SlotA = attribute.AsString();
            }
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTB_PATH);
            if (attribute != null)
            {
                topologyInfo.SlotB = attribute.AsString();
            }
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTANAME_PATH);
            if (attribute != null)
            {
                topologyInfo.SlotAName = attribute.AsString();
            }
            attribute = _deviceBrick.ParametersManager.GetAttribute(SLOTBNAME_PATH);
            if (attribute != null)
            {
                topologyInfo.SlotBName = attribute.AsString();
            }

            attribute = _deviceBrick.ParametersManager.GetAttribute(DRIVE_FAMILY_SELECTED_ITEM_PATH);
            if (attribute != null)
            {
                topologyInfo.Family = attribute.AsString();
            }
            attribute = _deviceBrick.ParametersManager.GetAttribute(STANDARD_MODE_PATH);
            if (attribute != null)
            {
                // Only the exact text "YES" counts as true; "yes", "NO" or an empty value all give
                // false.
                topologyInfo.IsStandardMode = attribute.AsString().Equals("YES");
            }
            return topologyInfo;
        }

        /// <summary>
        /// Returns 1 when parameters 3610 to 3613 hold the option card name MDLINK_EIP_OB_CARD,
        /// otherwise 0. Unlike GetDriveRatedVoltage, this requires the reply flag itself to be
        /// true.
        /// </summary>
        public ushort GetMLFAValueFromDrive()
        {
            ushort value = 0;

            object[] compatId = new object[] { (ushort)3610, (ushort)3611, (ushort)3612, (ushort)3613 };
            object[] objects = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", compatId);
            if (objects != null && objects.Length == 2 && objects[0] is bool && (bool)objects[0])
            {
                ushort[] valuesWord = new ushort[4];

                var values = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])objects[1];

                if (values != null && values.Length == 4)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Each value is narrowed to 16 bits by the cast, since it carries two name
                        // characters.
                        ushort currentValue = (ushort)values[i].value;
                        valuesWord[i] = currentValue;
                    }
                    // All four words must be present; a reply with any other count returns 0.
                    value = IsMDLinkOBAttached(valuesWord) ? (ushort)1 : (ushort)0;
                }
            }
            return value;
        }
        /// <summary>
        /// Returns drive parameter 64474 as a ushort, or 0 when the read fails or does not return
        /// exactly one value.
        /// </summary>
        public ushort GetEFW1ValueFromDrive()
        {
            ushort value = 0;

            object[] compatId = new object[] { (ushort)64474 };
            object[] objects = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", compatId);
            if (objects != null && objects.Length == 2 && objects[0] is bool && (bool)objects[0])
            {
                var values = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])objects[1];

                if (values != null && values.Length == 1)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        // The loop runs once, because exactly one value is required above.
                        value = (ushort)values[i].value;
                    }
                }
            }
            return value;
        }

        const string MDLINK_EIP_OB_CARD = "VW3A3721";
        /// <summary>
        /// Rebuilds an ASCII name from words holding two characters each, high byte first, and
        /// compares it with MDLINK_EIP_OB_CARD. The comparison is exact and case-sensitive.
        /// </summary>
        private bool IsMDLinkOBAttached(ushort[] nameArray)
        {
            List<byte> strOB = new List<byte>();
            for (int i = 0; i < nameArray.Length; i++)
            {
                byte[] bytes = BitConverter.GetBytes((short)nameArray[i]);
                // GetBytes gives little-endian bytes on the usual platforms, so reversing them
                // puts the high byte first: 0x4142 gives 'A' then 'B'.
                Array.Reverse(bytes);
                // Zero bytes act as padding and are dropped wherever they occur. 0x4100 adds only
                // 'A', so a name shorter than the eight available bytes still matches.
                if (bytes[0] != 0)
                {
                    strOB.Add(bytes[0]);
                }
                if (bytes[1] != 0)
                {
                    strOB.Add(bytes[1]);
                }
            }
            if (Encoding.ASCII.GetString(strOB.ToArray()) == MDLINK_EIP_OB_CARD)
            {
                return true;
            }
            return false;
        }
    }
}
