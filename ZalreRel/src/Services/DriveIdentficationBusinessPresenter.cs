/*
 * Backs a drive identification panel: it reads the drive's reference, firmware version and
 * synchronized state from the system device's parameter model, answers the panel's info requests,
 * and pushes SetReference and SetTestStatus events when those attributes change.
 * InitializePresenter must run first, because every other member works on the elements it looks
 * up, and any element that stays null is skipped. When the user confirms the test action, the
 * chosen reference is written to the new, temp and current identification parameters. It is then
 * sent to the drive as a series of parameter writes: a mode value, up to seven two-character
 * words, and a closing mode value. Any other action opens a firmware update dialog or an
 * information message, depending on the drive's working physical protocol.
 */
using ArchitectureLayer.Architecture;
using CommonDtmShared.PleaseWaitDialogBox;
using DriveTransportServices.DriveTransportTypes;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ZalreRel.Properties;
using NeraSketchViewCommon;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UIMessagesLibrary.UISpecificMessages;
using DD.SysDev.Architecture;
using DD.FM.Architecture;
using DD.FM;

namespace ZalreRel.Services
{
    public class DriveIdentficationBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        private const ushort DiacParmAdd = 13702;
        private const ushort DiasParmAdd = 13728;
        private const ushort PWR1ParmAdd = 13729;
        private const ushort ModeParmAdd = 1500;
        private const ushort PCNBAdd = 3331;
        private const ushort PCNCAdd = 3332;
        private const ushort PCNDAdd = 3333;
        private const ushort PCNEAdd = 3334;
        private const ushort PCNFAdd = 3335;
        private const ushort PCNGAdd = 3336;
        private const ushort PCNHAdd = 3337;
        private const ushort CMI_PARM_ADD = 8504;
        private const ushort OkValue = 20299;
        private const ushort TpValue = 21584;
        /// <summary>
        /// Unlike the system and function paths, this path is looked up with the kernel's domain id
        /// and a '#' in front of it.
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        private const int WaitTimeForDiagnosticCompletion = 20000;
        private const string functionManagerBrickPath = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        private const string _ReferenceFilterConfigurationFilePath = @"data\TopologyFiles\ReferenceFilterConfigurationIden";
        /// <summary>
        /// Attribute path inside the environment parameters manager; a value equal to
        /// SynchronizedAttributeEnumYes is read as the drive being online.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        private const string SynchronizedAttributeEnumYes = "YES";
        /// <summary>
        /// Appended straight after the domain id with no separator, because the constant already
        /// begins with '#'.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        private IAttribute _synchronizedAttribute;
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;
        private PleaseDialogBoxManager pleaseDialogBoxManager;
        private IDeviceBrick _deviceBrick;
        private ISystemDevice systemDevice;
        private IParameter driveIdentParam;
        private IParameter driveIdentParamCurrent;
        private IParameter driveIdentParamTemp;
        private IAttribute driveFwVersion;
        private IAttribute driveCurrentRefereAttribute;
        private FunctionsManagerBrick _functionManager;

        /// <summary>
        /// Sends the panel a SetReference event carrying the new reference string, the online state
        /// and the size check, in that order. A null attribute sends nothing.
        /// </summary>
        private void DriveCurrentRefereAttributeValueChanged(object sender, IAttribute attribute)
        {
            object[] arguments = new object[] { string.Empty, false, false };

            if (attribute != null)
            {
                string result = attribute.AsString();
                arguments[0] = result;
                arguments[1] = this.IsOnline();
                arguments[2] = this.IsValidSize();
                EventInfo eventInfo = new EventInfo(panelId);
                eventInfo.InfoId = "SetReference";
                eventInfo.Value = arguments;
                this.NotifyHMIEventOccured(eventInfo);
            }
        }

        /// <summary>
        /// Unlike the reference handler, this one still raises SetTestStatus when the attribute is
        /// null, with the online flag left false. The size check is still computed and sent second.
        /// </summary>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool result = false;
            object[] arguments = new object[] { false, false };

            if (attribute != null)
            {
                result = attribute.AsString() == SynchronizedAttributeEnumYes;
            }

            arguments[0] = result;
            arguments[1] = this.IsValidSize();
            EventInfo eventInfo = new EventInfo(panelId);
            eventInfo.InfoId = "SetTestStatus";
            eventInfo.Value = arguments;
            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// True only when the synchronized attribute was found and currently reads exactly "YES". A
        /// missing attribute counts as offline.
        /// </summary>
        private bool IsOnline()
        {
            bool result = false;

            if (_synchronizedAttribute != null)
            {
                result = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }

            return result;
        }

        /// <summary>
        /// Finds the drive device, the system device and its topology (the drive's identification as new,
        /// current and being chosen, its current reference and firmware version), the functions manager and the
        /// synchronized state; follows the current reference and the synchronized state.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            _deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            systemDevice = kernel.ElementsProvider.GetElement<ISystemDevice>(SystemBrickPath);
            _functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(functionManagerBrickPath);
            // If the system device is not found, topology is null and all three identification
            // parameters, the reference and the firmware version stay null.
            var topology = systemDevice?.ParametersManager;
            driveIdentParam = topology?.GetElement("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification") as IParameter;
            driveIdentParamCurrent = topology?.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification") as IParameter;
            driveIdentParamTemp = topology?.GetElement("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification") as IParameter;
            driveCurrentRefereAttribute = driveIdentParamCurrent?.GetAttribute("Drive_Reference");
            driveFwVersion = driveIdentParamCurrent?.GetAttribute("Drive_Firmware Version");
            _synchronizedAttribute = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId)
                ?.GetAttribute(SynchronizedPath);
            // Subscribing here keeps the panel in step with later changes. Requests made before
            // any change are answered from the same attributes through GetInfoIdValue.
            if (driveCurrentRefereAttribute != null)
            {
                driveCurrentRefereAttribute.ValueChanged += DriveCurrentRefereAttributeValueChanged;
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Info requests with the id "IsPS3FDT" go to the base class, other non-null ids go to this
        /// class's GetInfoIdValue, and a null id returns null. For action requests, only
        /// "LaunchTestAction" produces a response; any other action id starts the firmware update
        /// path and returns null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;
            if (request != null && request is GetInfoRqst)
            {
                GetInfoRqst getInfoRequest = request as GetInfoRqst;
                if (getInfoRequest.InfoId != null && getInfoRequest.InfoId != "IsPS3FDT")
                {
                    response = this.GetInfoIdValue(getInfoRequest.InfoId);
                    return response;
                }
                else if (getInfoRequest.InfoId != null && getInfoRequest.InfoId == "IsPS3FDT")
                {
                    response = base.GetInfoIdValue(getInfoRequest.InfoId);
                    return response;
                }
                return response;
            }

            if (request != null && request is PerformActionRqst)
            {
                PerformActionRqst performActionRequest = request as PerformActionRqst;
                if (performActionRequest.ActionId == "LaunchTestAction")
                {
                    response = this.ExecuteAction(performActionRequest.ActionId, performActionRequest.Arguments);
                }
                else
                {
                    // Any action id other than the test action lands here, so an unknown action
                    // also starts the firmware update path.
                    this.LaunchFWupdate();
                }
            }

            return response;
        }

        /// <summary>
        /// Does nothing when the device brick or its protocols manager is missing.
        /// </summary>
        private void LaunchFWupdate()
        {
            if (_deviceBrick != null && _deviceBrick.ProtocolsManager != null)
            {
                // Only when the working physical protocol equals one of these two identifiers is
                // the firmware update panel opened; every other protocol gets an information
                // message instead.
                if (_deviceBrick.ProtocolsManager.GetWorkingPhysicalProtocol().Equals("59629a41-285f-11db-a98b-0800200c9a66") || _deviceBrick.ProtocolsManager.GetWorkingPhysicalProtocol().Equals("6cd80f51-019d-4e60-aeac-b10144943b4b"))
                {
                    _functionManager.DisplayComplexDialogBox("FirmwareUpdatePanelId");
                }
                else
                {
                    CultureInfo culture = kernel.ServicesManager.GetUICulture();
                    if (culture != null)
                    {
                        // Setting the resource culture first makes the title and message below
                        // load in the UI's language.
                        Properties.Resource.Culture = culture;
                    }
                    MsgConf messageBoxStruct = default(MsgConf);
                    messageBoxStruct.defaultResultButton = MsgBt.MSG_BT_NO;
                    messageBoxStruct.buttonsList = MsgStyle.MSG_STYLE_OK;
                    messageBoxStruct.iconType = MsgIco.MSG_ICO_INFORMATION;
                    messageBoxStruct.title = Resource.FirmwareUpdate_Title;
                    List<string> args = new List<string>();
                    args.Add(Resource.FirmwareUpdate_Message);
                    _functionManager.DisplayMessageDialogBox(messageBoxStruct, args);
                }
            }
        }

        /// <summary>
        /// The response always reports Success, whether the user declines or the drive write fails;
        /// the outcome is only shown in a message box.
        /// </summary>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRspExt response = new PerformActionRspExt(panelId);
            response.Success = true;
            if (_functionManager != null)
            {
                CultureInfo culture = kernel.ServicesManager.GetUICulture();
                if (culture != null)
                {
                    Properties.Resource.Culture = culture;
                }
                MsgConf messageBoxStruct = default(MsgConf);
                messageBoxStruct.defaultResultButton = MsgBt.MSG_BT_CANCEL;
                messageBoxStruct.buttonsList = MsgStyle.MSG_STYLE_YES_NO_CANCEL;
                messageBoxStruct.iconType = MsgIco.MSG_ICO_QUESTION;
                messageBoxStruct.title = Resource.Message_DriveIdenTitel;
                // The update runs only on Yes. No and Cancel, which is the default button, both
                // leave everything unchanged.
                if (_functionManager.DisplayMessageDialogBox(messageBoxStruct, new List<string>() { String.Format(Resource.Message_DriveIdenConfirmation) }) == MsgBt.MSG_BT_YES)
                {
                    // A non-string argument becomes null here. GetReferenceValues then returns no
                    // words, so the drive only gets the two mode writes and seven zero words.
                    string reference = arguments as string;
                    // The model is updated before the drive write and is not rolled back if the
                    // online write fails.
                    OfflineUpdateReference(reference);
                    bool result = OnlineUpdateReference(reference);
                    messageBoxStruct = default(MsgConf);
                    messageBoxStruct.buttonsList = MsgStyle.MSG_STYLE_OK;
                    messageBoxStruct.iconType = MsgIco.MSG_ICO_INFORMATION;
                    messageBoxStruct.title = Resource.Message_DriveIdenTitel;
                    if (result)
                    {
                        _functionManager.DisplayMessageDialogBox(messageBoxStruct, new List<string>() { String.Format(Resource.Message_DriveIdenSucess) });
                    }
                    else
                    {
                        _functionManager.DisplayMessageDialogBox(messageBoxStruct, new List<string>() { String.Format(Resource.Message_DriveIdenUnSucess) });
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Sends one batch of parameter writes with "WriteParamsNonCons". It returns true only if
        /// the protocol is not in timeout and the service returns a two-element result: a bool
        /// followed by an eReadWriteParam array. In that case the bool is the result. Any exception
        /// counts as failure.
        /// </summary>
        private bool WriteDiagnosticCommand(Dictionary<ushort, WriteParamArgs> writeParam)
        {
            DiagnosticsInfo diag = new DiagnosticsInfo();
            bool commandSuccess = false;
            try
            {
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] result = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", writeParam);
                    if (result != null && result.Length == 2 && result[0] is bool && result[1] is eReadWriteParam[])
                    {
                        commandSuccess = (bool)result[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Emptying the caller's dictionary in every case lets OnlineUpdateReference reuse
                // one shared dictionary and add ModeParmAdd again without a duplicate-key
                // exception.
                writeParam.Clear();
                diag.State = commandSuccess ? NeraSketchViewCommon.DiagnosticTestInfo.DiagnosticTestState.SUCCEED : NeraSketchViewCommon.DiagnosticTestInfo.DiagnosticTestState.FAILED;
            }
            return commandSuccess;
        }

        /// <summary>
        /// Skips the first three characters of the reference and turns the rest into 16-bit words,
        /// two characters per word. An odd remainder is padded with a '\0' character so it pairs
        /// up.
        /// </summary>
        private List<ushort> GetReferenceValues(string reference)
        {
            List<ushort> values = new List<ushort>();
            char[] result = null;
            // Example: "ABC12345" leaves "12345", five characters. That is odd, so the array holds
            // six characters, the last being '\0', and the result is three words.
            if (reference != null && (reference.Length - 3) % 2 != 0)
            {
                result = new char[reference.Length - 2];
                reference.CopyTo(3, result, 0, reference.Length - 3);
            }
            else if (reference != null)
            {
                result = new char[reference.Length - 3];
                reference.CopyTo(3, result, 0, reference.Length - 3);
            }
            if (result != null)
            {
                // iCount is also incremented inside the loop, so it moves two characters per pass.
                // The bound Length - 1 keeps iCount + 1 inside the array.
                for (int iCount = 0; iCount < result.Length - 1; iCount++)
                {
                    StringBuilder refernceChars = new StringBuilder();
                    refernceChars.Append(result[iCount]);
                    refernceChars.Append(result[iCount + 1]);
                    iCount++;

                    // Example: "12" gives the ASCII bytes 0x31, 0x32, reversed to 0x32, 0x31. On a
                    // little-endian machine ToUInt16 then yields 0x3132, so the first character
                    // becomes the high byte.
                    byte[] nibbles = Encoding.ASCII.GetBytes(refernceChars.ToString());
                    Array.Reverse(nibbles, 0, nibbles.Length);
                    ushort nibbleref = BitConverter.ToUInt16(nibbles, 0);
                    values.Add(nibbleref);
                }
            }
            return values;
        }

        /// <summary>
        /// Receives the result of extracting the reference file to isolated storage; only its first
        /// element is used as the path.
        /// </summary>
        private string[] tempFileInformation = new string[2];
        /// <summary>
        /// Word i of a reference goes to the address at index i, so this order matters. The count
        /// of seven sets the largest reference accepted.
        /// </summary>
        private List<ushort> mbadreeList = new List<ushort> { PCNBAdd, PCNCAdd, PCNDAdd, PCNEAdd, PCNFAdd, PCNGAdd, PCNHAdd };
        /// <summary>
        /// Shared by every write in OnlineUpdateReference; WriteDiagnosticCommand empties it after
        /// each send.
        /// </summary>
        private Dictionary<ushort, WriteParamArgs> writeParams = new Dictionary<ushort, WriteParamArgs>();
        /// <summary>
        /// Runs three writes in order: ModeParmAdd set to TpValue, then all seven reference
        /// addresses, then ModeParmAdd set to OkValue. Because the results are combined with
        /// &amp;=, a failed step does not stop the later ones, but any failure makes the result
        /// false.
        /// </summary>
        private bool OnlineUpdateReference(string reference)
        {
            bool operationSucess = true;
            try
            {
                List<ushort> nibbleList = GetReferenceValues(reference);
                // A reference longer than seven words is rejected before anything is written to
                // the drive.
                if (nibbleList.Count > mbadreeList.Count)
                {
                    return false;
                }
                writeParams.Add(ModeParmAdd, new WriteParamArgs { type = eType.UINT, value = TpValue });
                operationSucess &= WriteDiagnosticCommand(writeParams);
                if (nibbleList != null)
                {
                    for (int i = 0; i < nibbleList.Count; i++)
                    {
                        writeParams.Add(mbadreeList[i], new WriteParamArgs { type = eType.UINT, value = nibbleList[i] });
                    }
                    // Example: four words fill PCNB to PCNE, and PCNF, PCNG and PCNH are written
                    // as zero, so no earlier content is left in the unused addresses.
                    if (nibbleList.Count != mbadreeList.Count)
                    {
                        ushort zeroValue = 0x0000;
                        for (int j = nibbleList.Count; j < mbadreeList.Count; j++)
                        {
                            writeParams.Add(mbadreeList[j], new WriteParamArgs { type = eType.UINT, value = zeroValue });
                        }
                    }
                }
                operationSucess &= WriteDiagnosticCommand(writeParams);
                writeParams.Add(ModeParmAdd, new WriteParamArgs { type = eType.UINT, value = OkValue });
                operationSucess &= WriteDiagnosticCommand(writeParams);
            }
            catch (Exception)
            {
                // The dictionary is cleared here as well, so entries left by a failed step cannot
                // cause a duplicate key on the next update.
                writeParams.Clear();
                operationSucess = false;
            }
            return operationSucess;
        }

        /// <summary>
        /// Writes the same reference into the new, temp and current identification parameters.
        /// Changing the current one also raises DriveCurrentRefereAttributeValueChanged, which
        /// sends SetReference back to the panel.
        /// </summary>
        private void OfflineUpdateReference(string reference)
        {
            if (driveIdentParam != null)
            {
                ((IAttribute)driveIdentParam.GetAttribute("Drive_Reference")).ChangeFrom(this, reference);
            }
            if (driveIdentParamTemp != null)
            {
                ((IAttribute)driveIdentParamTemp.GetAttribute("Drive_Reference")).ChangeFrom(this, reference);
            }
            if (driveIdentParamCurrent != null)
            {
                ((IAttribute)driveIdentParamCurrent.GetAttribute("Drive_Reference")).ChangeFrom(this, reference);
            }
        }

        /// <summary>
        /// A null or empty id returns null. An unrecognised id still returns a response with that
        /// id and no value set.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            GetInfoRsp response = new GetInfoRsp(panelId);
            response.InfoId = infoId;
            switch (infoId)
            {
                case "GetReferenceValue":
                    response.Value = GetReferenceValue();
                    break;
                case "GetTestStatus":
                    response.Value = GetTestStatusValue();
                    break;
                case "GetReferenceList":
                    response.Value = GetReferenceFilteringConfiguration();
                    break;
                case "GetFirmwareUpdateStatus":
                    response.Value = ValidFirmware();
                    break;
                default:
                    break;
            }
            return response;
        }

        private object[] GetTestStatusValue()
        {
            object[] testStatusValue = new object[] { false, false };
            testStatusValue[0] = IsOnline();
            testStatusValue[1] = IsValidSize();
            return testStatusValue;
        }

        /// <summary>
        /// True only when the new identification parameter has a Drive_VCAL attribute that reads
        /// exactly "6". A missing parameter or attribute gives false.
        /// </summary>
        private bool IsValidSize()
        {
            bool result = false;
            if (driveIdentParam != null)
            {
                IExtendedAttribute driveVCal = driveIdentParam.GetAttribute("Drive_VCAL");
                if (driveVCal != null && ((IAttribute)driveVCal).AsString().Equals("6"))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the reference from the new identification parameter, not the current one; it
        /// returns an empty string when that parameter is missing.
        /// </summary>
        private string GetReferenceValue()
        {
            string referenceValue = string.Empty;
            if (driveIdentParam != null)
            {
                referenceValue = ((IAttribute)driveIdentParam.GetAttribute("Drive_Reference")).AsString();
            }
            return referenceValue;
        }

        /// <summary>
        /// Returns the path of the reference filter configuration file, not its contents.
        /// </summary>
        private string GetReferenceFilteringConfiguration()
        {
            return LoadReferenceInforamtion();
        }

        /// <summary>
        /// True when a firmware version is known and contains neither "V1.1IEXX" nor "V1.2IEXX". A
        /// missing version attribute gives false.
        /// </summary>
        private bool ValidFirmware()
        {
            bool result = false;
            if (driveFwVersion != null)
            {
                if (!(driveFwVersion.AsString().Contains("V1.1IEXX") || driveFwVersion.AsString().Contains("V1.2IEXX")))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves the data path of the reference filter file. When the data folder is zipped, the
        /// file is first extracted to isolated storage and the extracted path is used.
        /// </summary>
        private string LoadReferenceInforamtion()
        {
            string path = string.Empty;
            try
            {
                path = kernel?.GetFullAbsoluteDataPath((IArchitectureElement)null, _ReferenceFilterConfigurationFilePath);
                if (kernel != null && kernel.FilesManager.DataFolderZipped == true)
                {
                    tempFileInformation = kernel.FilesManager.ExtractFileToIsoLatedStorage(path);
                    path = tempFileInformation[0];
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed, so the caller gets whatever path was reached: empty, or
            // the path before extraction.
            return path;
        }
    }
}
