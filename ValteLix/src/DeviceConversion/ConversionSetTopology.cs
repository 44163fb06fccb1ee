/*
 * Handles the ATV61 topology-conversion service. A reference-filter configuration file is located
 * (and extracted when the data folder is zipped), then loaded into the reference lists. The source
 * drive's reference is mapped to candidate target references, and each candidate's firmware,
 * current and power are collected into the shared topology-information object. A dialog shows that
 * object to the user, and the chosen reference is written into the device's temporary topology
 * attributes. The reference lists filled by UpdateReferenceDependency are the ones
 * GetReferenceObject searches, so the load and populate steps must run before
 * UpdateReferenceFirmware.
 */
#region Using Directives

using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using ElviLia.TopologyPanel;
using ValteLix.DeviceConversion.TopologyModel;
using ValteLix.Properties;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace ValteLix.DeviceConversion
{
    /// <summary>
    /// This service used in topology conversion
    /// </summary>
    public class ConversionSetTopology : SynchronousService
    {
        #region Fields

        private readonly IDeviceBrick _systemDeviceBrick;
        /// <summary>
        /// Relative data path, resolved against the kernel's data folder in
        /// LoadReferenceInformation.
        /// </summary>
        private const string ReferenceFilterConfigurationFilePath = "data\\TopologyFiles\\ReferenceFilterConfiguration";
        /// <summary>
        /// Replaced by the result of extracting to isolated storage; only element 0, the extracted
        /// file path, is read.
        /// </summary>
        private string[] _tempFileInformation = new string[2];
        private const string PasswordServiceId = "DeviceConversionPasswordService";
        private readonly ReferenceFilterUtility _referenceFilterUtility;
        private List<string> _singlePhaseVoltageList;
        private List<string> _threePhaseVoltageList;
        private List<string> _powerList;
        private List<string> _hpList;
        private List<string> _currentList;
        private List<string> _firmwareList;
        /// <summary>
        /// Filled by reference through PopulateReferenceDependancies; it stays unset when the
        /// configuration file does not exist, and then GetReferenceObject finds nothing.
        /// </summary>
        private List<ReferenceInfo> _refInfoList;
        private List<string> _ipList;
        private List<string> _countryStandardList;
        private readonly Dictionary<string, List<string>> _referenceFirmwareMapping = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> _referenceCurrentMapping = new Dictionary<string, string>();
        private readonly AtvReferenceMapping _atvReferenceMapping;
        /// <summary>
        /// Cleared and refilled on each execution, then handed as-is to the conversion dialog.
        /// </summary>
        private readonly TopologyInformations _topologyInformationsMapping;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="serviceOwner">The service owner</param>
        public ConversionSetTopology(IArchitectureElement serviceOwner)
            : base("DeviceConversion.SetTopology", serviceOwner)
        {
            // Null when the owner is not an IDeviceBrick, in which case DoExecute does nothing and
            // returns false.
            _systemDeviceBrick = serviceOwner as IDeviceBrick;
            _referenceFilterUtility = new ReferenceFilterUtility();
            _atvReferenceMapping = new AtvReferenceMapping();
            _topologyInformationsMapping = new TopologyInformations();
        }

        #endregion

        #region Instance Members

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = new object[] { false };
            // Used both as the index of the source drive in the topology list and as the minimum
            // count that list must exceed.
            var sourceDrive = 0;
            // Index of the topology list argument, so at least four arguments are required.
            var length = 3;

            // Runs only for an ATV61 source; every other path returns the initial false.
            if (_systemDeviceBrick != null && arguments.Length > length && (string)arguments[sourceDrive] == "ATV61")
            {
                if (arguments[length] is IList<DeviceSavedPMStructure> topologyPM && topologyPM.Count > sourceDrive)
                {
                    var functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("NERA#FunctionModule#FunctionModule.DD.UserFunctions");
                    string descriptor;

                    // When the device offers a password service, a false first result from it
                    // aborts with false before any file is read.
                    if (_systemDeviceBrick.SynchronousServiceExists(PasswordServiceId))
                    {
                        var data = new object[] { null, "DeviceConversionPasswordDialogBox", "DeviceConversionPasswordRequest", Resources.DriveModernizationPasswordBoxText };
                        var passwordResult = _systemDeviceBrick.ExecuteSynchronousDeviceService(PasswordServiceId, data);
                        if (!Convert.ToBoolean(passwordResult[0]))
                        {
                            return result;
                        }
                    }

                    // The source reference is read from the first topology entry's Drive_Current
                    // configuration; any missing level yields a null descriptor.
                    var reference = topologyPM?[sourceDrive].Model.GetConfiguration("Drive_Current")?.GetParameter("Drive_Identification");
                    descriptor = reference?.GetAttribute("Drive_Reference")?.AsDisplayedValue();

                    // With no function manager there is no way to show dialogs, so the result
                    // stays false.
                    if (functionManager != null)
                    {
                        if (string.IsNullOrEmpty(descriptor))
                        {
                            DisplayErrorMessage(functionManager, new List<string> { Resources.ReferenceNotFound });
                            return result;
                        }

                        // The path may be empty or null when resolution fails, and
                        // UpdateReferenceDependency then skips population because File.Exists is
                        // false.
                        var binaryConfigurationFilePath = LoadReferenceInformation();
                        // Runs before UpdateReferenceDependency, which populates the lists only
                        // when the utility's FamilyFirmWareReferenceInfoMapping is non-null.
                        _referenceFilterUtility.LoadReferenceDependancies(binaryConfigurationFilePath);
                        UpdateReferenceDependency(binaryConfigurationFilePath);
                        var targetReferences = _atvReferenceMapping?.GetTargetReferences(descriptor);

                        if (targetReferences?.Count > 0)
                        {
                            UpdateReferenceFirmware(targetReferences);
                        }
                        else
                        {
                            DisplayErrorMessage(functionManager, new List<string> { Resources.ReferenceNotFound });
                            return result;
                        }

                        // Reaching this point with an empty mapping means no candidate matched a
                        // loaded ReferenceInfo or had a firmware list, for example when the
                        // configuration file was missing.
                        if (_topologyInformationsMapping.ReferenceFirmwareMapping == null || _topologyInformationsMapping.ReferenceFirmwareMapping.Count <= 0)
                        {
                            DisplayErrorMessage(functionManager, new List<string> { Resources.FirmwareNotFound });
                            return result;
                        }

                        var output = functionManager.DisplayComplexDialogBoxNoBorder("TopologyConversionDialog", _topologyInformationsMapping);
                        // The dialog's output is read positionally: element 0 is the modified flag
                        // and element 1 the selected ReferenceInfo.
                        const int modifiedIndex = 0;
                        const int referenceInformationIndex = 1;

                        if (output != null && output.Length >= 2)
                        {
                            // The service result mirrors the dialog's modified flag even when no
                            // reference object comes back.
                            result[0] = output[modifiedIndex];
                            if (Convert.ToBoolean(result[0]) && output[referenceInformationIndex] is ReferenceInfo selectedReference)
                            {
                                SetDeviceTopology(selectedReference);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the shared mappings for the given target references, skipping any reference
        /// with no matching ReferenceInfo. A matched reference always gets current and power
        /// entries, but a firmware entry only when the filter utility returns a list.
        /// </summary>
        private void UpdateReferenceFirmware(List<string> targetReferences)
        {
            _topologyInformationsMapping.ClearTopologyInformations();

            foreach(var reference in targetReferences)
            {
                var referenceObject = GetReferenceObject(reference);

                if (referenceObject != null)
                {
                    var firmwareList = _referenceFilterUtility.GetFirmWareListForReference(referenceObject);

                    if(firmwareList != null)
                    {
                        _topologyInformationsMapping.ReferenceFirmwareMapping.Add(referenceObject, firmwareList);
                    }

                    _topologyInformationsMapping.ReferenceCurrentMapping.Add(reference, referenceObject.Current);
                    // Power is shown combined with HP, for example Power "5.5" and HP "7.5" give
                    // "5.5 / 7.5".
                    _topologyInformationsMapping.ReferencePowerMapping.Add(reference, referenceObject.Power + " / " + referenceObject.HP);
                }
            }
        }
        
        /// <summary>
        /// Trims the requested reference and matches it exactly against ReferenceInfo.Reference, so
        /// " X1 " finds the entry "X1". It returns null for a null reference, an unset list or no
        /// match.
        /// </summary>
        private ReferenceInfo GetReferenceObject(string reference)
        {
            return _refInfoList?.FirstOrDefault(x => reference != null && x.Reference == reference.Trim());
        }

        /// <summary>
        /// Resolves the absolute configuration path and, when the data folder is zipped, swaps it
        /// for the extracted copy. Any exception is swallowed, and whatever path was set so far
        /// (initially empty) is returned. A null kernel gives a null path.
        /// </summary>
        private string LoadReferenceInformation()
        {
            var refConfigurationFilePath = string.Empty;

            try
            {
                refConfigurationFilePath = kernel?.GetFullAbsoluteDataPath(null, ReferenceFilterConfigurationFilePath);

                if (kernel != null && kernel.FilesManager.DataFolderZipped)
                {
                    _tempFileInformation = kernel.FilesManager.ExtractFileToIsoLatedStorage(refConfigurationFilePath);
                    refConfigurationFilePath = _tempFileInformation[0];
                }
            }
            catch(Exception)
            {
            }

            return refConfigurationFilePath;
        }

        /// <summary>
        /// To Update the reference dependency information
        /// </summary>
        private void UpdateReferenceDependency(string binaryConfigurationFilePath)
        {
            // "All" is passed as the PLC type so that population is not narrowed by PLC type.
            const string plcType = "All";
            if (File.Exists(binaryConfigurationFilePath))
            {
                if (_referenceFilterUtility?.FamilyFirmWareReferenceInfoMapping != null)
                {
                    _referenceFilterUtility.PopulateReferenceDependancies(plcType,
                                                                          ref _refInfoList, ref _powerList,
                                                                          ref _singlePhaseVoltageList,
                                                                          ref _threePhaseVoltageList, ref _hpList,
                                                                          ref _firmwareList, ref _currentList,
                                                                          ref _ipList, ref _countryStandardList);
                }
            }
        }

        /// <summary>
        /// Shows a system-modal message box with an OK button under the ImportFailed caption,
        /// listing the given messages.
        /// </summary>
        private static void DisplayErrorMessage(FunctionsManagerBrick functionManager, List<string> messages)
        {
            functionManager.DisplayMessageDialogBox(new MsgConf(MsgIco.CONF, MsgStyle.SystemModal, MsgBt.OK, Resources.ImportFailed), messages);
        }

        /// <summary>
        /// Writes the chosen reference into eight attributes of the Topology model's
        /// System_Temp/Drive_Temp configuration, skipping any attribute that is not found.
        /// Reference feeds both the reference and displayed-reference attributes, Family feeds both
        /// family and hardware type, and ThreePhase becomes the supply voltage.
        /// </summary>
        private void SetDeviceTopology(ReferenceInfo targetReference)
        {
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference")?.ChangeFromString(this, targetReference.Reference, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version")?.ChangeFromString(this, targetReference.FirmwareVersion, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Displayed Reference")?.ChangeFromString(this, targetReference.Reference, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Current")?.ChangeFromString(this, targetReference.Current, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Family")?.ChangeFromString(this, targetReference.Family, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Supply Voltage")?.ChangeFromString(this, targetReference.ThreePhase, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Power")?.ChangeFromString(this, targetReference.Power, true);
            _systemDeviceBrick.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_HardwareType")?.ChangeFromString(this, targetReference.Family, true);
        }

        #endregion
    }
}
