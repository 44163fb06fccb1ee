using System;
using System.Collections.Generic;
using System.Data;    
using System.IO;
using System.Linq;    
using System.Text;    
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using DiagnosticCommon;
using DiagnosticPresenter;
using FMP.FileTransfert;
using KernelInterfaces.Techno;
using Newtonsoft.Json;
using NeraParametersManager;
using NeraSketchViewCommon.Json;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.Diagnostic
{
    /// <summary>
    /// Alarm log panel. It uploads the drive's alarm history file, maps each value to a code,
    /// label, cause and remedy, and resends the list whenever the ALCT alarm count changes.
    /// </summary>
    public class AlarmHistoryBusinessPresenter : BaseNotificationBusinessPresenter
    {
        /// <summary>
        /// The upload file services name
        /// </summary>
        private const string UploadFileService = "UploadFile";

        /// <summary>
        /// The model id
        /// </summary>
        private const string MODEL_ID = "DeviceParameters";

        /// <summary>
        /// The RAM configuration id
        /// </summary>
        private const string RAM = "RAM";

        /// <summary>
        /// The ALARMS configuration id
        /// </summary>
        private const string ALARMS = "Alarms";

        /// <summary>
        /// ParameterManager of device.
        /// </summary>
        private ParametersManagerBrick _devicePm;

        /// <summary>
        /// Port of device protocolManager.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private IProtocolsManagerPort _protocolsManager;

        /// <summary>
        /// The device module element id
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// The VALUE
        /// </summary>
        private const string VALUE = "Value";

        /// <summary>
        /// The ALCT
        /// </summary>
        private const string ALCT = "ALCT";

        /// <summary>
        /// The LALR
        /// </summary>
        private const string LALR = "LALR";

        /// <summary>
        /// The alarm history
        /// </summary>
        private AlarmHistoryData alarmHistory;

        /// <summary>
        /// The past alarm information
        /// </summary>
        private Dictionary<string, AlarmInfo> pastAlarmInfo;

        /// <summary>
        /// Firmware versions whose logged alarm values already match the LALR enumeration. Any
        /// other reported version makes each value be shifted up by one before lookup.
        /// </summary>
        private List<string> firmwareList = new List<string>() { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX" };

        /// <summary>
        /// The alarm code lookup table attribute
        /// </summary>
        private IAttribute lalrAttribute;

        /// <summary>
        /// The alct attribute
        /// </summary>
        private IAttribute alctAttribute;

        /// <summary>
        /// The enum alr ids and values
        /// </summary>
        private Dictionary<string, int> enumAlrIdsAndValues;

        /// <summary>
        /// The ram configuration
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// The alarm configuration
        /// </summary>
        private IConfiguration alarmConfiguration;

        /// <summary>
        /// The alarm information list
        /// </summary>
        private List<AlarmInfo> alarmInfoList;

        /// <summary>
        /// incrementAlarmCodeByOne
        /// </summary>
        private bool incrementAlarmCodeByOne = false;

        /// <summary>
        /// Releases the presenter.
        /// </summary>
        /// <returns>
        /// True / False
        /// </returns>
        public override bool ReleasePresenter()
        {

            // The handler is detached so a released presenter no longer uploads the log when ALCT
            // changes.
            if (alctAttribute != null)
                alctAttribute.ValueChanged -= AlctAttributeOnValueChanged;

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Initializes this presenter.
        /// </summary>
        /// <returns>
        /// True / False.
        /// </returns>
        protected override bool Initialize()
        {
            bool result = true;
            var domain = kernel.DomainId;
            // If the device brick is missing, the next line throws a null reference exception
            // rather than returning false.
            var deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(domain + "#DEV#Drive#DeviceModule.DD.Device");
            _protocolsManager = deviceBrick.ProtocolsManager;

            ParametersManagerBrick _deviceManagerBrick =
                kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId +
                                                                           DeviceModuleElementId);

            if (_deviceManagerBrick != null)
            {
                _devicePm = _deviceManagerBrick;
                IModel model = _devicePm.GetModel(MODEL_ID);

                ramConfiguration = model.GetConfiguration(RAM);
                alarmConfiguration = model.GetConfiguration(ALARMS);
                // This assumes the model, the RAM configuration and the ALCT and LALR parameters
                // all exist. A missing one throws here.
                alctAttribute = ramConfiguration.GetParameter(ALCT).GetAttribute(VALUE);
                alctAttribute.ValueChanged += AlctAttributeOnValueChanged;
                lalrAttribute = ramConfiguration.GetParameter(LALR).GetAttribute(VALUE);
            }
            else
            {
                result = false;
            }
            // Clearing, rather than replacing, keeps one dictionary across repeated
            // initialisations.
            if (pastAlarmInfo == null)
            {
                pastAlarmInfo = new Dictionary<string, AlarmInfo>();
            }
            else
            {
                pastAlarmInfo.Clear();
            }
            return result;
        }


        /// <summary>
        /// Gets called when the ALCT parameter value is changed.
        /// </summary>
        /// <param name="sender">attribute that has its value changed.</param>
        /// <param name="attribute">The attribute.</param>
        private void AlctAttributeOnValueChanged(object sender, IAttribute attribute)
        {
            // Every change of the alarm count triggers a full file upload and rebuild, and the new
            // list is pushed to the screen.
            alarmHistory = GetAlarmHistory() as AlarmHistoryData;
            if (alarmInfoList != null)
                alarmInfoList.Clear();
            alarmInfoList = ConstructAlarmInfoFromHistoryData(alarmHistory);
            if (alarmInfoList != null)
            {
                // The list is reversed after being built in file order. This relies on
                // Dictionary.Values keeping insertion order, which holds only while no entries are
                // removed.
                alarmInfoList.Reverse();
                SendInfoToHMI("NewNotification", alarmInfoList);
            }

        }


        /// <summary>
        /// Gets the adapted notification.
        /// </summary>
        /// <returns>
        /// Notification.
        /// </returns>
        protected override object GetNotification()
        {
            // Once history is loaded, the cached list is returned and no upload happens. Later
            // refreshes come only from ALCT changes.
            if (alarmHistory != null)
                return alarmInfoList;

            alarmHistory = GetAlarmHistory() as AlarmHistoryData;
            alarmInfoList = ConstructAlarmInfoFromHistoryData(alarmHistory);
            if (alarmInfoList != null)
            {
                alarmInfoList.Reverse();
            }
            return alarmInfoList;
        }

        /// <summary>
        /// Gets the probable cause.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Alarm probable cause.</returns>
        protected override string GetProbableCause(string id)
        {
            // This throws if no notification has been built yet and alarmInfoList is still null.
            foreach (var alarm in alarmInfoList)
            {
                if (alarm.Id == id)
                {
                    return alarm.ProbableCauseForAlarm;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the troubleshoot link.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Link to corresponding troubleshoot section.</returns>
        protected override string GetTroubleshootLink(string id)
        {
            foreach (var alarm in alarmInfoList)
            {
                if (alarm.Id == id)
                {
                    return alarm.TroubleshootSection;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the notification parameter list.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="controlId">The control identifier.</param>
        /// <returns>Parameter list view in a data table.</returns>
        protected override DataTable GetNotificationParameterList(string id, int controlId)
        {
            return null;
        }

        /// <summary>
        /// Treats the current request.
        /// This method is called each time the server receive a request
        /// from the client. This function can be overridden by
        /// the newly created GrphicalPresenter to manage its own Requests.
        /// </summary>
        /// <param name="request">Request to be treated.</param>
        /// <returns>
        /// Response to the request.
        /// </returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            if (request != null)
            {
                PerformActionRqst actionRqst;
                if ((actionRqst = request as PerformActionRqst) != null)
                {
                    if (actionRqst.ActionId == "UploadAlarmHistory")
                    {
                        response = PerformAction(actionRqst.ActionId, actionRqst.Arguments);
                    }
                    else
                    {
                        response = base.TreatCurrentRequest(request);
                    }
                }
                else
                {
                    response = base.TreatCurrentRequest(request);
                }
            }
            else
            {
                response = base.TreatCurrentRequest(request);
            }
            return response;
        }

        /// <summary>
        /// Performs the action.
        /// </summary>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns>Response of action.</returns>
        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            var response = new PerformActionRspExt(panelId)
            {
                ActionId = actionId,
                Success = true
            };

            if (actionId == "UploadAlarmHistory")
            {
                response.Result = GetNotification();
            }
            return response;
        }

        /// <summary>
        /// Get the alarm history from Json file.
        /// </summary>
        /// <returns>Alarm history information upon success, else null.</returns>
        private object GetAlarmHistory()
        {
            try
            {
                // The path where AlarmHistoryJson.json file is to be stored temporarily
                string saveFilePath = Path.Combine(Path.GetTempPath(), "AlarmsHist.json");
                // Read the AlarmList only in online mode.
                if (IsOnline)
                {
                    // Offline, the last history held in memory is returned instead. Before any
                    // upload, that is null.
                    if (UploadFile("Proc:/Drive/Log/AlarmsHist.json", saveFilePath))
                    {
                        // Read the file content...
                        string fileContent = File.ReadAllText(saveFilePath, Encoding.UTF7);

                        // Conversion from JSON
                        alarmHistory = JsonConvert.DeserializeObject<AlarmHistoryData>(fileContent);

                        // Delete the file after reading the file contents
                        File.Delete(saveFilePath);

                        return alarmHistory;
                    }
                }
                else
                {
                    // Return the same data in the offline mode
                    return alarmHistory;
                }
            }
            catch (Exception)
            {
            }

            // Failure case
            return null;
        }

        /// <summary>
        /// Uploads the json file from drive and saves it in computer at specified location.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="saveFilePath">The save file path.</param>
        /// <returns>True if file has been uploaded, false otherwise.</returns>
        private bool UploadFile(string filePath, string saveFilePath)
        {
            bool result = false;

            // No upload is attempted while the protocol manager reports a timeout.
            if (_protocolsManager != null && !_protocolsManager.IsInTimeout())
            {
                string error = null;
                var args = new FMP.FileTransfert.FileTransferArgs()
                {
                    FileOpenMode = "r",
                    FilePath = filePath,
                    OperationAborted = true
                };

                var uploadCommand = _protocolsManager.ExecuteCommunicationService(UploadFileService, new object[] { args });
                if (uploadCommand != null && uploadCommand.Length > 0)
                {
                    bool status;
                    // The reply is expected as [status, bytes, error text]. The status is parsed
                    // from text, so anything other than "True" or "False" counts as failure.
                    bool.TryParse(uploadCommand[0].ToString(), out status);
                    if (status)
                    {
                        // A reply with fewer than two elements throws here, and GetAlarmHistory
                        // then returns null.
                        var data = uploadCommand[1] as byte[];

                        if (data == null)
                        {
                            status = false;
                            // The error text is captured but not reported, and the method still
                            // returns false.
                            error = uploadCommand[2] as string;
                        }
                        else
                        {
                            File.WriteAllBytes(saveFilePath, data);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Constructs the alarm information from history data.
        /// </summary>
        /// <param name="alarmHistoryJson">The alarm history json.</param>
        /// <returns>List of alarms.</returns>
        private List<AlarmInfo> ConstructAlarmInfoFromHistoryData(AlarmHistoryData alarmHistoryJson)
        {
            // This value is not used below.
            var unknownValue = lalrAttribute.Range.AllowedValues[0];
            NeraParametersManagerBrick _deviceManagerBrick =
                kernel.ElementsProvider.GetElement<NeraParametersManagerBrick>(kernel.DomainId +
                                                                           DeviceModuleElementId);
            string domain = kernel.DomainId;
            var deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(domain + "#DEV#Drive#DeviceModule.DD.Device");
            IAttribute firmwareValueAttribute = deviceBrick.ParentDevice.ParametersManager.GetAttribute(@"MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version");
            // The flag follows the firmware reported at each rebuild. A missing
            // firmware attribute leaves the flag unchanged.
            if (firmwareValueAttribute != null)
            {
                // For example, a logged value of 4 is looked up as 5 when the firmware is not in
                // the list.
                incrementAlarmCodeByOne = !firmwareList.Contains(firmwareValueAttribute.AsString());
            }
            enumAlrIdsAndValues = _deviceManagerBrick.GetEnumIdsAndPossibleValues(lalrAttribute);

            if (pastAlarmInfo != null)
            {
                // The list is rebuilt from scratch on each call, so alarms no longer in the file
                // disappear.
                pastAlarmInfo.Clear();
            }
            if (alarmHistoryJson != null)
            {
                foreach (ALARM alarm in alarmHistoryJson.ALARMS)
                {
                    string alarmCode = string.Empty;
                    if (incrementAlarmCodeByOne)
                    {
                        alarmCode = GetAlarmCodeFromValue(alarm.VAL + 1);
                    }
                    else
                    {
                        alarmCode = GetAlarmCodeFromValue(alarm.VAL);
                    }

                    AlarmInfo tempAlarmInfo = new AlarmInfo();
                    tempAlarmInfo.Id = alarm.ID.ToString();
                    tempAlarmInfo.Code = alarmCode;
                    tempAlarmInfo.LongLabel = GetAlarmLongLabelFromCode(alarmCode); ;
                    tempAlarmInfo.Date = alarm.DATE;
                    tempAlarmInfo.TimeStamp = alarm.TIME;
                    tempAlarmInfo.ProbableCauseForAlarm = GetAlarmCause(alarmCode);
                    tempAlarmInfo.TroubleshootSection = GetAlarmTroubleshoot(alarmCode);

                    if (pastAlarmInfo != null)
                    {
                        // Only the first entry per ID is kept. Later duplicates of the same ID are
                        // dropped.
                        if (!pastAlarmInfo.ContainsKey(tempAlarmInfo.Id))
                        {
                            pastAlarmInfo.Add(tempAlarmInfo.Id, tempAlarmInfo);
                        }
                    }
                }
            }
            if (pastAlarmInfo != null)
            {
                // A null history still returns an empty list rather than null, because the
                // dictionary always exists after Initialize.
                return new List<AlarmInfo>(pastAlarmInfo.Values);
            }
            return null;
        }

        /// <summary>
        /// Gets the cause of alarm.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Attribute for alarm cause.</returns>
        private string GetAlarmCause(string code)
        {
            // An empty code from an unmapped value goes through the same lookup. When no parameter
            // is found, the cause is null.
            IParameter parameter = alarmConfiguration.GetParameter(code);

            if (parameter != null)
            {
                IAttribute attrCause = parameter.GetAttribute("Cause");

                if (attrCause != null)
                {
                    return attrCause.AsDisplayedValue();
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the troubleshoot section for alarm.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Attribute for alarm troubleshooting.</returns>
        private string GetAlarmTroubleshoot(string code)
        {
            IParameter parameter = alarmConfiguration.GetParameter(code);

            if (parameter != null)
            {
                IAttribute attrRemedy = parameter.GetAttribute("Remedy");

                if (attrRemedy != null)
                {
                    return attrRemedy.AsDisplayedValue();
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the alarm code corresponding to the alarm value.
        /// </summary>
        /// <param name="alarmValue">The alarm value.</param>
        /// <returns>Alarm code.</returns>
        private string GetAlarmCodeFromValue(int alarmValue)
        {
            string alarmCode = "";
            // If several codes share the same value, the last one enumerated wins. An unmapped
            // value gives an empty code, and therefore an empty label.
            if (enumAlrIdsAndValues != null && enumAlrIdsAndValues.Count > 0 && enumAlrIdsAndValues.ContainsValue(alarmValue))
            {
                foreach (var item in enumAlrIdsAndValues.Where(p => p.Value == alarmValue).Select(p => p.Key))
                {
                    alarmCode = item;
                }
            }
            return alarmCode;
        }

        /// <summary>
        /// Gets the alarm long label from code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>Long label of alarm code.</returns>
        private string GetAlarmLongLabelFromCode(string code)
        {
            string result = "";
            if (!string.IsNullOrEmpty(code))
            {
                var enumerableAttribute = lalrAttribute as IEnumerableAttribute;
                if (enumerableAttribute != null)
                    result = enumerableAttribute.GetDisplayedValueFromCode(code);
            }
            return result;
        }
    }
}
