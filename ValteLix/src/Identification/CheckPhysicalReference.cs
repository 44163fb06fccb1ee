/*
 * Decides whether the connected drive matches what the project expects by running three checks in
 * order: device type, product reference, then firmware. DoExecute opens the protocol connection,
 * runs TestType, TestReference and TestFirmware, stops at the first false, and always disconnects.
 * The checks read drive objects through the "ReadObjects" communication service and compare them
 * with compatibility data, a binary reference-filter file and the supported firmware list. Along
 * the way they write the firmware version into topology parameters, and may set the
 * spare-part-management and forward-compatibility flags in the extra-data parameter model.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;

using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using DD.SysDev.Architecture;
using CommonDtmShared;

using ValteLix.Properties;
using ArchitectureLayer.Architecture;
using DriveTransportServices;

using System.Runtime.Serialization.Formatters.Binary;
using GUILibraryInterfaces.DialogBox;

using ElviLia.TopologyPanel;




namespace ValteLix.Identification
{
    /// <summary>
    /// Service to check that the detected product is the same as the physical product (based on reference)
    /// </summary>
    [DefaultService(true)]
    class CheckPhysicalReference : SynchronousService
    {
        /// <summary>
        /// Relative data path of the serialized FamilyFirmwareReferenceInfoCollection that
        /// CheckForReferenceCompatibility searches; it is resolved against the data folder or
        /// extracted from the zipped data.
        /// </summary>
        private const string _ReferenceFilterConfigurationFilePath = @"data\TopologyFiles\ReferenceFilterConfiguration";
        private IdentificationTools identificationTools;
        /// <summary>
        /// Unanchored pattern, so TestType accepts any decoded type string that contains "ATV6"
        /// followed by anything.
        /// </summary>
        private Regex regularExpForDeviceType;

        #region Constant
        private const string DRIVE_FIRMWARE = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_DriveFirmware";
        private const string SUPPORTED_FIRMWARE = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version|PPT#SupportedValues";

        /// <summary>
        /// Extra-data attribute set to true when the user accepts running a firmware that is not in
        /// the supported list.
        /// </summary>
        private const string ForwardCompatibility = "MDL#Environment|CFG#DeviceStates|PRM#ForwardCompatibility|ATB#value";

        #endregion
        /// <summary>
        /// Refreshed at the start of each DoExecute; when true, a failed type or reference check
        /// marks spare-part management instead of raising a blocking error.
        /// </summary>
        private bool _isDtrModeEnabled;

        #region Private
        const string ServiceId = "CheckPhysicalReference";
        const string ReadObjectsActionID = "ReadObjects";
        /// <summary>
        /// Element id under which the kernel's ElementsProvider holds the extra-data
        /// ParametersManagerBrick used for both flag paths.
        /// </summary>
        const string EXTRADATAPM = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        const string ServiceSparepartManagementPath = "MDL#Environment|CFG#DeviceStates|PRM#IsServiceSparepartManagement|ATB#value";

        /// <summary>
        /// Stays null when the owner is not a SystemDeviceBrick; UpdateInformationToProject
        /// dereferences it without a check.
        /// </summary>
        IParametersManagerPort _parametersManager;
        #endregion

        private readonly IDeviceBrick _deviceBrick;
        private SystemDeviceBrick systemDevice;
        /// <summary>
        /// Consructor
        /// </summary>
        public CheckPhysicalReference(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            _deviceBrick = serviceOwner;
            regularExpForDeviceType = new Regex("ATV6.*");
            identificationTools = new IdentificationTools(_deviceBrick);
            // The cast yields null for other IDeviceBrick kinds, which leaves systemDevice and
            // _parametersManager unset.
            systemDevice = serviceOwner as SystemDeviceBrick;
            if (systemDevice != null)
                _parametersManager = systemDevice.ParametersManager;
        }

        #region Service
        /// <summary>
        /// Service executor
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Is Dtr Mode Enabled
            if ((systemDevice)?.ExtraDataParametersManager != null)
                _isDtrModeEnabled = systemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();

            // Starts as true, so a device without a protocols manager or active protocol passes
            // without any check being run.
            bool result = true;

            if (_deviceBrick.ProtocolsManager != null && _deviceBrick.ProtocolsManager.GetActiveProtocol() != null)
            {
                _deviceBrick.ProtocolsManager.Connect();

                // Each test runs only if the previous one passed, so a failed type check never
                // reads the reference or firmware objects.
                try
                {
                    //  if device type is not compatible, false; else keep state of  test result                                   
                    result = result && TestType();
                    if (result)
                        result = TestReference();
                    if (result)
                        result = TestFirmware();
                }
                finally
                {
                    // Runs even when a test throws, so the connection opened above is never left
                    // open.
                    _deviceBrick.ProtocolsManager.Disconnect();
                }
            }
            return new object[] { result };
        }

        bool TestFirmware()
        {
            string version = string.Empty;
            string fw_versions = string.Empty;

            // Requests two consecutive objects starting at address 135; the first is parsed as the
            // ASCII firmware string and the second as a packed basic-board byte.
            object[] arguments = new object[]
            {
               /* size*/ (ushort)(2),
               /* addres*/ (ushort)(135),
            };
            var objs = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, arguments);
            if (objs != null && objs.Length == 2 && (objs[0] is bool) && (objs[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[]))
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] results =
                    (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])objs[1];

                if (results != null && results.Length == 2)
                {
                    if (results[0].value != null && results[0].value.Length != 0)
                    {
                        // Raw ASCII digits, for example "0102", kept unformatted because
                        // CheckForFirmwareCompatibility compares this raw form.
                        version = System.Text.Encoding.ASCII.GetString(results[0].value);

                        //write product firmware to project
                        IAttribute atr = _deviceBrick.ParametersManager.GetAttribute(DRIVE_FIRMWARE);
                        if (atr != null)
                        {
                            var tempVersion = BuildFirmwareVersion(version);
                            // The built string "V0.3IEXX" is replaced by "V1.2IEXX" before the
                            // supported-list lookup and before it is written.
                            if (tempVersion.Equals("V0.3IEXX"))
                            {
                                tempVersion = "V1.2IEXX";
                            }

                            var list = identificationTools.GetSupportedFirmwareList();
                            if (list != null)
                            {
                                // Ascending order by CompareFirmwareVersions puts the highest
                                // version last, which is what list[list.Count - 1] relies on
                                // below.
                                list.Sort(CompareFirmwareVersions);
                                // The dialog only appears when a function manager is available;
                                // otherwise an unsupported version is written to the project as
                                // is.
                                if (!list.Contains(tempVersion) && systemDevice.functionManager != null)
                                {
                                    var latestFw = list[list.Count - 1];
                                    object[] resultObj = ((DeviceBrick)_deviceBrick).functionManager.DisplayComplexDialogBoxNoBorder("UpwardCompatibility", Resources.MessageDriveFirmware, tempVersion, latestFw);
                                    // Only BTN_YES accepts; any other answer makes TestFirmware
                                    // return false without the REF_DISMATCH notification below.
                                    if (resultObj != null && resultObj.Length > 1 && (DialogBoxResult)resultObj[0] == DialogBoxResult.BTN_YES)
                                    {
                                        IAttribute atr2 = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM).GetElement(ForwardCompatibility) as IAttribute;
                                        if (atr2 != null) 
                                            atr2.ChangeFrom(this, true, true);

                                        // Once the user accepts, the latest supported version
                                        // replaces the drive's own version in the written
                                        // attribute.
                                        tempVersion = list[list.Count - 1];
                                    
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                            atr.ChangeFrom(this, tempVersion, true);
                        }
                    }

                    if (results[1].value != null)
                    {
                        //the retrived result(value) is in the form ?dd*
                        //where ? and * are not defined
                        //dd is the defined firmware ver.
                        //so we take d=results.value[4]
                        // we formate the rtf value as 0dd0 
                        // so we extrect the fist 4 chars after the 5th char (ATV)
                        var b = results[1].value[4];
                        //write basic board firmware version to KernelParameters
                        var firmware1 = (byte)((b >> 4) & 0x0F);
                        // Each nibble of the fifth byte becomes a digit padded with a leading
                        // zero, e.g. 0x12 gives "0102".
                        var firmware2 = (byte)(b & 0x0F);
                        fw_versions = string.Format("0{0}0{1}", firmware1, firmware2);
                    }
                }
            }

            // Runs even when the read failed; in that case version and fw_versions are empty,
            // which matches neither "0101" branch and yields true.
            var result = CheckForFirmwareCompatibility(version, fw_versions);
            if (!result)
            {
                kernel.ServicesManager.NotifyError(ErrorLevel.BLOCKING, Resources.REF_DISMATCH);
            }
            return result;
        }

        bool TestReference()
        {
            ////check if product reference is known
            String productReferenceToString = String.Empty;

            // check drive reference
            object[] arguments = new object[] { /* size */ (ushort)(1) };
            // Reads a single object whose ASCII bytes form the product reference; any unexpected
            // reply shape leaves the reference empty.
            var objs = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, arguments);
            if (objs != null && objs.Length == 2 && (objs[0] is bool) && (objs[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[]))
            {
                DriveTransportServices.DriveTransportTypes.ReadObjectResult[] results =
                    (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])objs[1];

                if (results != null && results.Length == 1 && results[0].value != null && results[0].value.Length != 0)
                {
                    productReferenceToString = System.Text.Encoding.ASCII.GetString(results[0].value);
                }
            }

            // someone reference is understand
            bool result = CheckForReferenceCompatibility(productReferenceToString);

            if (!result)
            {
                // The blocking error is only reported outside DTR mode, but the spare-part flag is
                // set and the check passes in both modes, so TestReference returns true on every
                // path.
                if (!_isDtrModeEnabled) // In Dtr mode it Service Spare part management is enabled.
                    kernel?.ServicesManager?.NotifyError(ErrorLevel.BLOCKING, String.Format(Resources.REF_UNKNOWN_IDENTIFICATION_PARAMETERS, productReferenceToString));

                UpdateSparePartManagement();

                result = true;
            }
            return result;
        }

        /// <summary>
        /// Normalizes suffixes before the lookup: "X1" to "X5" and "Z " are removed from any
        /// reference, while a single trailing "X" or "Z" is removed only for ATV660 and ATV680
        /// references. For example, "ATV630U07M3X2" becomes "ATV630U07M3", and "ATV660C11Q4X"
        /// becomes "ATV660C11Q4".
        /// </summary>
        bool CheckForReferenceCompatibility(string produtReference)
        {
            if (produtReference.EndsWith("X1") || produtReference.EndsWith("X2") || produtReference.EndsWith("X3")
                || produtReference.EndsWith("X4") || produtReference.EndsWith("X5") || produtReference.EndsWith("Z "))
            {
                produtReference = produtReference.Remove(produtReference.Length - 2);
            }
            else if (produtReference.EndsWith("X") || produtReference.EndsWith("Z"))
            {
                if (produtReference.StartsWith("ATV660") || produtReference.StartsWith("ATV680"))
                {
                    produtReference = produtReference.Remove(produtReference.Length - 1);
                }
            }

            string configPath = String.Empty;

            if (kernel != null)
            {
                if (kernel != null && kernel.FilesManager.DataFolderZipped)
                {
                    // When data is zipped, the file is first extracted to isolated storage and the
                    // first returned path is opened.
                    configPath = kernel.FilesManager.ExtractFileToIsoLatedStorage(_ReferenceFilterConfigurationFilePath)[0];
                }
                else
                {
                    configPath = kernel.GetFullAbsoluteDataPath(null, _ReferenceFilterConfigurationFilePath);
                }


                using (Stream fileStremObj = File.Open(configPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BinaryFormatter bFormatterObj = new BinaryFormatter();
                    // A file that deserializes to another type gives null here and the method
                    // returns false.
                    FamilyFirmwareReferenceInfoCollection deSerializeObj = bFormatterObj.Deserialize(fileStremObj) as FamilyFirmwareReferenceInfoCollection;

                    if (deSerializeObj != null)
                    {
                        foreach (FamilyFirmWareReferenceInfo firmWareReferenceInfo in deSerializeObj.FamilyFirmWareReferenceInfoCollObj)
                        {
                            if (firmWareReferenceInfo != null)
                            {
                                foreach (ReferenceInfo referenceInfo in firmWareReferenceInfo.ReferenceInfoCollection)
                                {
                                    // Matching is exact and case-sensitive across every family;
                                    // the first hit ends the search.
                                    if (referenceInfo != null && referenceInfo.Reference == produtReference)
                                    {
                                        return true;
                                    }

                                }
                            }
                        }

                    }
                }
            }

            //No matching reference detected
            return false;
        }

        /// <summary>
        /// Only one combination fails: a drive firmware of "0101" with a basic board other than
        /// "0101". Every other value, including empty strings, passes. The firmware is written to
        /// the Drive_Current topology row first, whatever the outcome.
        /// </summary>
        bool CheckForFirmwareCompatibility(string produtFirmware, string basicBoardFw)
        {
            UpdateFirmwareToTopolgy(produtFirmware);

            //check basic board firmware.
            bool result = false;
            if (produtFirmware == "0101")
            {

                if (basicBoardFw == "0101")

                {
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            else if (produtFirmware == "0102")
            {
                result = true;
            }
            else
            {
                result = true;
            }
            return result;
        }

        void UpdateFirmwareToTopolgy(string produtFirmware)
        {
            string firmwareVersion = BuildFirmwareVersion(produtFirmware);
            // BuildFirmwareVersion already returns String.Empty for short input, so this only
            // normalizes a null result.
            if (String.IsNullOrEmpty(firmwareVersion))
                firmwareVersion = String.Empty;
            UpdateInformationToProject(firmwareVersion);
        }

        /// <summary>
        /// Writes to the Drive_Current identification row, whereas TestFirmware writes
        /// DRIVE_FIRMWARE under Drive_Temp; the two locations are independent.
        /// </summary>
        void UpdateInformationToProject(Object value)
        {
            const string row = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification";
            IParameter identificationParam = _parametersManager.GetElement(row) as IParameter;
            if (identificationParam != null)
            {
                IAttribute attrib = identificationParam.GetAttribute("Drive_Firmware Version");
                if (attrib != null)
                {
                    attrib.ChangeFrom(this, value, true);
                }
            }
        }

        /// <summary>
        /// Turns four digits into "V&lt;a&gt;.&lt;b&gt;IEXX" and drops a leading zero in each pair.
        /// For example, "0102" gives "V1.2IEXX", "1234" gives "V12.34IEXX", and "0100" gives
        /// "V1.0IEXX". Input shorter than four characters gives an empty string, and characters
        /// after the fourth are ignored.
        /// </summary>
        String BuildFirmwareVersion(String version)
        {
            if (String.IsNullOrEmpty(version) || version.Length < 4)
                return String.Empty;

            StringBuilder stb = new StringBuilder("V");
            if ('0' != version[0])
            {//1st needed
                stb.Append(version[0]);
            }
            stb.Append(version[1]).Append(".");
            if ('0' != version[2])
            {//3rd needed
                stb.Append(version[2]);
            }
            stb.Append(version[3]).Append("IEXX");

            return stb.ToString();
        }

        internal static int CompareFirmwareVersions(string a, string b)
        {
            // Compares "V<major>.<minor>..." numerically; other forms fall back to text order.
            Match ma = Regex.Match(a ?? string.Empty, @"^V(\d+)\.(\d+)");
            Match mb = Regex.Match(b ?? string.Empty, @"^V(\d+)\.(\d+)");
            if (ma.Success && mb.Success)
            {
                // Numeric comparison makes "V1.10IEXX" sort after "V1.2IEXX", whereas plain text
                // order would put it before.
                int cmp = long.Parse(ma.Groups[1].Value).CompareTo(long.Parse(mb.Groups[1].Value));
                if (cmp == 0)
                    cmp = long.Parse(ma.Groups[2].Value).CompareTo(long.Parse(mb.Groups[2].Value));
                if (cmp != 0)
                    return cmp;
            }
            // Reached when either side lacks the V<major>.<minor> prefix or both compare equal
            // numerically, so ties are broken by culture-sensitive text order.
            return string.Compare(a, b);
        }

        bool TestType()
        {
            string type = string.Empty;
            try
            {
                var result = identificationTools.GetDriveCompatibilityDatas();
                if (result == null)
                {
                    this.kernel.ServicesManager.NotifyError(ErrorLevel.BLOCKING, "Cannot read Device Compatibility data ");
                    return false;
                }

                // Only the first two values are decoded, yet more than three must be present; with
                // fewer, type stays empty and fails the pattern.
                if (result != null && result.Length > 3)
                {
                    for (ushort i = 0; i < 2; i++)
                    {
                        // Each value is formatted as unpadded hex and decoded two digits per
                        // character; for example 0x4154 gives "AT".
                        type += this.ConvertHexStringToString(result[i].ToString("X"));
                    }

                }

                // In DTR mode, a mismatched type does not fail the service; it sets spare-part
                // management and passes.
                if (_isDtrModeEnabled && !regularExpForDeviceType.IsMatch(type))
                {
                    UpdateSparePartManagement();
                    return true;
                }
            }
            catch
            {
                if (_isDtrModeEnabled)
                {
                    UpdateSparePartManagement();
                    return true;
                }

                this.kernel.ServicesManager.NotifyError(ErrorLevel.BLOCKING, Resources.REF_UNREADABLE);
                return false;

            }
            return regularExpForDeviceType.IsMatch(type);

        }

        void UpdateSparePartManagement()
        {
            // Sets IsServiceSparepartManagement to true in the extra-data model; it silently does
            // nothing if the element or attribute is absent.
            var parametersManagerBrick = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);

            if (parametersManagerBrick != null)
            {
                IAttribute atr = parametersManagerBrick.GetElement(ServiceSparepartManagementPath) as IAttribute;
                if (atr != null)
                {
                    atr.ChangeFrom(this, true, true);
                }
            }
        }

        /// <summary>
        /// Reads the input in two-digit hex pairs from the left, turning each into one character.
        /// An odd-length string throws from Substring on the last single digit, and an empty string
        /// gives an empty result.
        /// </summary>
        public string ConvertHexStringToString(string hexStr)
        {
            StringBuilder result = new StringBuilder();
            result.Append(string.Empty);
            while (hexStr.Length > 0)
            {
                result.Append(Convert.ToChar(Convert.ToUInt32(hexStr.Substring(0, 2), 16)).ToString());
                hexStr = hexStr.Substring(2, hexStr.Length - 2);
            }
            return result.ToString();
        }
        #endregion // Service}
    }
}
