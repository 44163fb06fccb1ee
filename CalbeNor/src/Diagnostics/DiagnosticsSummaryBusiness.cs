/*
 * Builds a diagnostics summary for a panel from a fixed set of parameters in the RAM configuration
 * of the device parameter model, and keeps it current as those parameters change.
 * InitializePresenter finds the parameter manager and the root of the matched device, then loads
 * the RAM configuration. A GetInfoRqst for "GetDiagnosticsSummary" runs GetDiagnosticsSummaryInfo,
 * which subscribes to each parameter's Value attribute and adds any missing entries to the shared
 * summary dictionary. Later changes arrive in AttributeOnValueChanged, which overwrites entries by
 * key and pushes the whole summary as a "DiagnosticsSummaryChange" event. ReleasePresenter drops
 * the subscriptions and empties the summary, and the three methods that touch it share the
 * instance lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ZenvaRio;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Services;
using UIMessagesLibrary.UISpecificMessages;

namespace CalbeNor.Diagnostics
{
    public class DiagnosticsSummaryBusiness : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Appended to kernel.DomainId to form the element id of the ParametersManagerBrick that
        /// InitializePresenter looks up.
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// Model, configuration and attribute names used by every parameter lookup: each id is
        /// resolved in the RAM configuration of this model and read through its Value attribute.
        /// </summary>
        private const string DeviceParametersModel = "DeviceParameters";
        private const string RAM = "RAM";
        private const string VALUE = "Value";

        /// <summary>
        /// Set only when the lookup finds the brick; LoadConfiguration returns false while it is
        /// null.
        /// </summary>
        private ParametersManagerBrick _devicePm;

        /// <summary>
        /// Source of every parameter read and write in this class. If loading failed it stays null,
        /// ReadParameterValueAttribute returns null for every id, and the summary comes back as an
        /// empty list.
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>
        /// Value attributes this presenter is subscribed to, each held once. The build loop walks
        /// them in registration order, and ReleasePresenter unsubscribes each one.
        /// </summary>
        private List<IAttribute> attributes;

        /// <summary>
        /// Name of the internal service that GetDisplayModeValue calls to format a value for
        /// display.
        /// </summary>
        private const string PARAMETER_MANAGER_SERVICE = "ParametersManagerServices";

        /// <summary>
        /// Parameter ids in the RAM configuration. The two fault date and time ids are never
        /// subscribed to; they are written after an online fault read and read back when offline.
        /// </summary>
        private const string LAST_DETECTED_ALARM = "LALR";

        private const string LAST_DETECTED_ALARM_DATE = "LAMD";

        private const string LAST_DETECTED_ALARM_TIME = "LADM";

        private const string ALARM_GROUP_STATUS = "AGS";

        private const string LAST_DETECTED_FAULT = "LFT";

        private const string LAST_DETECTED_FAULT_DATE = "MD0";

        private const string LAST_DETECTED_FAULT_TIME = "DM0";

        private const string DRIVE_STATE = "HMIS";

        private const string DRIVE_RUNNING_TIME = "PTH";

        private const string MOTOR_RUNNING_TIME = "RTH";

        private const string NUMBER_OF_MOTOR_STARTS = "NSM";

        private const string ACTIVE_ELECTRICAL_OUTPUT_POWER_ESTIMATION = "EPRW";

        /// <summary>
        /// Fault date and time text from ConstructDate and ConstructTime. An empty or null value
        /// means there is no usable value, and the last fault entry then gets no suffix.
        /// </summary>
        private string lastDetectedFaultDate;

        private string lastDetectedFaultTime;

        /// <summary>
        /// Alarm text, date and time are kept between calls, so a change to any one of them can be
        /// joined with the last known values of the other two into the LastAlarm entry.
        /// </summary>
        private string lastDetectedAlarm;

        private string lastDetectedAlarmDate;

        private string lastDetectedAlarmTime;

        /// <summary>
        /// Summary entries keyed by the same string as their ID. The first build only adds missing
        /// keys, so after that an entry changes only through AttributeOnValueChanged, until
        /// ReleasePresenter clears the dictionary.
        /// </summary>
        private Dictionary<string, DiagonsticInfo> _diagnosticsSummaryInfo = new Dictionary<string, DiagonsticInfo>();

        /// <summary>
        /// Root of the matched device; its ProtocolsManager performs the online fault object read.
        /// </summary>
        private DeviceBrick _systemBrick;

        /// <summary>
        /// Initializes the presenter.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // A device whose id equals either of these strings is selected.
            const string SYSTEM_DEVICE_ID = "DEV#Drive";
            const string SYSTEM_DEVICE_ID_SIMULATION = "Drive";

            var success = true;
            // With no kernel nothing can be looked up, so this returns false before the base
            // presenter is initialized.
            if (kernel == null)
            {
                return false;
            }
            ParametersManagerBrick parametersManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);

            // The loop keeps the last device whose id matches either constant. If none matches,
            // the new DeviceBrick created here stays selected and GetRootDevice starts from it.
            IList<DeviceBrick> loDevice = kernel.ElementsProvider.GetElements<DeviceBrick>();
            DeviceBrick deviceBrick = new DeviceBrick();
            foreach (DeviceBrick device in loDevice)
            {
                if ((device != null && device.DeviceId == SYSTEM_DEVICE_ID) || (device != null && device.DeviceId == SYSTEM_DEVICE_ID_SIMULATION))
                {
                    deviceBrick = device;
                }
            }
            if (deviceBrick != null)
            {
                // A failure here marks initialization as failed, but the remaining steps still
                // run.
                _systemBrick = GetRootDevice(deviceBrick) as DeviceBrick;
                if (_systemBrick == null)
                {
                    success = false;
                }
            }

            if (parametersManagerBrick != null)
            {
                _devicePm = parametersManagerBrick;
            }
            else
            {
                success = false;
            }

            if (attributes == null)
            {
                attributes = new List<IAttribute>();
            }
            // LoadConfiguration reads _devicePm, so it has to come after the brick is assigned
            // above.
            success &= LoadConfiguration();

            // The non-short-circuit & makes base.InitializePresenter run even when an earlier step
            // failed; the result is true only if every step succeeded.
            return success & base.InitializePresenter(id);
        }

        /// <summary>
        /// Holds the same instance lock as the summary build and the change handler, so no change
        /// event can write to the summary while it is being released.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool ReleasePresenter()
        {
            // Removes the single subscription held on each listed attribute. Clearing the summary
            // forces the next build to recompute every entry.
            if (attributes != null)
            {
                foreach (IAttribute attribute in attributes)
                {
                    if (attribute != null)
                    {
                        attribute.ValueChanged -= AttributeOnValueChanged;
                    }
                }
            }

            if (_diagnosticsSummaryInfo != null)
            {
                _diagnosticsSummaryInfo.Clear();
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Only a GetInfoRqst with a non-null InfoId gets a response; any other request, or a null
        /// id, returns null. The base class answers "IsPS3FDT", and the override below answers
        /// every other id.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            if (request != null)
            {
                var rqst = request as GetInfoRqst;
                if (rqst != null)
                {
                    if (rqst.InfoId != null && rqst.InfoId != "IsPS3FDT")
                    {
                        response = GetInfoIdValue(rqst.InfoId);
                    }
                    else if (rqst.InfoId != null && rqst.InfoId == "IsPS3FDT")
                    {
                        response = base.GetInfoIdValue(rqst.InfoId);
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Follows ParentDevice links upward and stops at the first device that has no parent or is
        /// its own parent.
        /// </summary>
        protected IDeviceBrick GetRootDevice(DeviceBrick deviceBrick)
        {
            IDeviceBrick rootDeviceBrick = deviceBrick;
            while (rootDeviceBrick.ParentDevice != null && rootDeviceBrick.ParentDevice != rootDeviceBrick)
                rootDeviceBrick = rootDeviceBrick.ParentDevice;
            return rootDeviceBrick;
        }

        /// <summary>
        /// Returns true only when the parameter manager is set and its model yields a RAM
        /// configuration.
        /// </summary>
        private bool LoadConfiguration()
        {
            if (_devicePm != null)
            {
                ramConfiguration = _devicePm.GetModel(DeviceParametersModel).GetConfiguration(RAM);
                if (ramConfiguration != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every non-empty id gets a GetInfoRsp for this panel, but only "GetDiagnosticsSummary"
        /// sets its Value, to the list of summary entries.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var response = new GetInfoRsp(panelId) { InfoId = infoId };

            if (infoId == "GetDiagnosticsSummary")
            {
                response.Value = GetDiagnosticsSummaryInfo();
            }

            return response;
        }

        /// <summary>
        /// Takes the instance lock, like AttributeOnValueChanged, so a change event cannot modify
        /// the dictionary while this method fills and copies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private List<DiagonsticInfo> GetDiagnosticsSummaryInfo()
        {
            // Registration order sets the order of the build loop below. "PS30" has no case in
            // that loop, so registering it serves only its change events.
            List<string> lstParameterId = new List<string> { LAST_DETECTED_ALARM,
                                                              LAST_DETECTED_ALARM_DATE,
                                                              LAST_DETECTED_ALARM_TIME,
                                                              ALARM_GROUP_STATUS,
                                                              LAST_DETECTED_FAULT,
                                                              "PS30",
                                                              DRIVE_STATE,
                                                              DRIVE_RUNNING_TIME,
                                                              MOTOR_RUNNING_TIME,
                                                              NUMBER_OF_MOTOR_STARTS,
                                                              ACTIVE_ELECTRICAL_OUTPUT_POWER_ESTIMATION
            };

            foreach (string paramId in lstParameterId)
            {
                // The return value is ignored; the call is made only to register the attribute and
                // hook its change event. Repeated calls keep a single handler subscription per
                // attribute.
                ReadParameterValueAttribute(paramId);
            }

            // Each attribute adds at most one new entry per key, and existing keys are left
            // unchanged. Repeated requests therefore return the cached values until a change event
            // or ReleasePresenter replaces them.
            foreach (IAttribute attribute in attributes)
            {
                string paramId = attribute.Parent.Id;

                switch (paramId)
                {
                    case LAST_DETECTED_FAULT:
                        {
                            // Refreshes the fault date and time fields before they are appended:
                            // from the drive when online, from the RAM parameters when offline.
                            // This runs on every build, even when LastFault already exists.
                            ReadFaultObject();

                            string lastFaultValue = attribute.AsDisplayedValue() + " [" + attribute.AsString() + "]";
                            if (!(_diagnosticsSummaryInfo.ContainsKey("LastFault")))
                            {
                                // The date and time are appended only when both are present, the
                                // persisted value is not "NOF" and the date passes IsValidDate.
                                // The result looks like "<displayed> [<string>]   15/03/24
                                // 08:30".
                                if (!string.IsNullOrEmpty(lastDetectedFaultDate) && !string.IsNullOrEmpty(lastDetectedFaultTime) && !attribute.PersistedValueAsString().Equals("NOF") && IsValidDate(lastDetectedFaultDate))
                                {
                                    lastFaultValue = lastFaultValue + "   " + lastDetectedFaultDate + "   " + lastDetectedFaultTime;
                                }
                                _diagnosticsSummaryInfo.Add("LastFault", new DiagonsticInfo { ID = "LastFault", Value = lastFaultValue });
                            }

                        }
                        break;
                    case LAST_DETECTED_ALARM:
                        {
                            // The alarm text, date and time are only stored here. LastAlarm is
                            // built after the loop, once all three have been read.
                            lastDetectedAlarm = attribute.AsDisplayedValue() + " [" + attribute.AsString() + "]";
                        }
                        break;
                    case LAST_DETECTED_ALARM_DATE:
                        {
                            lastDetectedAlarmDate = GetDate(attribute);
                        }
                        break;
                    case LAST_DETECTED_ALARM_TIME:
                        {
                            lastDetectedAlarmTime = GetTime(attribute);
                        }
                        break;
                    case ALARM_GROUP_STATUS:
                        {
                            // ReadAGSValue returns six strings; entries 0 to 4 become AlarmGroup1
                            // to AlarmGroup5.
                            List<string> agsValues = ReadAGSValue(attribute);
                            if (!_diagnosticsSummaryInfo.ContainsKey("AlarmGroup1"))
                            {
                                _diagnosticsSummaryInfo.Add("AlarmGroup1", new DiagonsticInfo { ID = "AlarmGroup1", Value = agsValues[0] });
                            }

                            if (!_diagnosticsSummaryInfo.ContainsKey("AlarmGroup2"))
                            {
                                _diagnosticsSummaryInfo.Add("AlarmGroup2", new DiagonsticInfo { ID = "AlarmGroup2", Value = agsValues[1] });

                            }

                            if (!_diagnosticsSummaryInfo.ContainsKey("AlarmGroup3"))
                            {
                                _diagnosticsSummaryInfo.Add("AlarmGroup3", new DiagonsticInfo { ID = "AlarmGroup3", Value = agsValues[2] });

                            }

                            if (!_diagnosticsSummaryInfo.ContainsKey("AlarmGroup4"))
                            {
                                _diagnosticsSummaryInfo.Add("AlarmGroup4", new DiagonsticInfo { ID = "AlarmGroup4", Value = agsValues[3] });

                            }

                            if (!_diagnosticsSummaryInfo.ContainsKey("AlarmGroup5"))
                            {
                                _diagnosticsSummaryInfo.Add("AlarmGroup5", new DiagonsticInfo { ID = "AlarmGroup5", Value = agsValues[4] });

                            }
                        }
                        break;
                    case DRIVE_STATE:
                        {
                            // When offline, the state shows "---" instead of the attribute's
                            // displayed value.
                            if (!_diagnosticsSummaryInfo.ContainsKey("DriveState"))
                            {
                                string stateValue = "---";
                                if (IsOnline)
                                {
                                    stateValue = attribute.AsDisplayedValue();
                                }
                                _diagnosticsSummaryInfo.Add("DriveState", new DiagonsticInfo { ID = "DriveState", Value = stateValue });

                            }
                        }
                        break;
                    case DRIVE_RUNNING_TIME:
                        {
                            string runTime;
                            if (!_diagnosticsSummaryInfo.ContainsKey("DriveRunningTime"))
                            {
                                // Convert.ToInt32 expects the displayed value to be integer text
                                // and throws a FormatException on anything else.
                                runTime = SecondsToTime(Convert.ToInt32(attribute.AsDisplayedValue()));
                                _diagnosticsSummaryInfo.Add("DriveRunningTime", new DiagonsticInfo { ID = "DriveRunningTime", Value = runTime });

                            }
                        }
                        break;
                    case MOTOR_RUNNING_TIME:
                        {
                            if (!_diagnosticsSummaryInfo.ContainsKey("MotorRunTime"))
                            {
                                string runTime = SecondsToTime(Convert.ToInt32(attribute.AsDisplayedValue()));
                                _diagnosticsSummaryInfo.Add("MotorRunTime", new DiagonsticInfo { ID = "MotorRunTime", Value = runTime });

                            }
                        }
                        break;
                    case NUMBER_OF_MOTOR_STARTS:
                        {
                            string startValue;
                            if (!_diagnosticsSummaryInfo.ContainsKey("NumberOfMotorStarts"))
                            {
                                // Formatted by the parameter manager service instead of being
                                // taken from AsDisplayedValue.
                                startValue = GetDisplayModeValue(attribute);
                                _diagnosticsSummaryInfo.Add("NumberOfMotorStarts", new DiagonsticInfo { ID = "NumberOfMotorStarts", Value = startValue });

                            }
                        }
                        break;
                    case ACTIVE_ELECTRICAL_OUTPUT_POWER_ESTIMATION:
                        {
                            if (!_diagnosticsSummaryInfo.ContainsKey("ActiveElectricalOpPowerEstmation"))
                            {
                                string power = GetDisplayModeValue(attribute);
                                _diagnosticsSummaryInfo.Add("ActiveElectricalOpPowerEstmation", new DiagonsticInfo { ID = "ActiveElectricalOpPowerEstmation", Value = power });

                            }
                        }
                        break;
                }
            }

            // LastAlarm is added only when the alarm text is non-empty. The date and time are
            // appended only when both are present and the date passes IsValidDate.
            if (!string.IsNullOrEmpty(lastDetectedAlarm))
            {
                string lastAlarmValue = lastDetectedAlarm;
                if (!string.IsNullOrEmpty(lastDetectedAlarmDate) && !string.IsNullOrEmpty(lastDetectedAlarmTime) && IsValidDate(lastDetectedAlarmDate))
                {
                    lastAlarmValue = lastDetectedAlarm + "   " + lastDetectedAlarmDate + "   " + lastDetectedAlarmTime;
                }
                if (!_diagnosticsSummaryInfo.ContainsKey("LastAlarm"))
                {
                    _diagnosticsSummaryInfo.Add("LastAlarm", new DiagonsticInfo { ID = "LastAlarm", Value = lastAlarmValue });

                }
            }

            // Returns a new list of the dictionary's current values; the entries in it are the
            // same objects the dictionary holds.
            return _diagnosticsSummaryInfo.Values.ToList();
        }

        /// <summary>
        /// Returns the Value attribute of a RAM parameter, or null when the id is empty, the
        /// configuration is not loaded, or the parameter or attribute is missing. As a side effect,
        /// a found attribute is subscribed and recorded in attributes.
        /// </summary>
        private IAttribute ReadParameterValueAttribute(string paramId)
        {
            IAttribute valueAttribute = null;

            if (string.IsNullOrEmpty(paramId))
            {
                return null;
            }

            if (ramConfiguration != null)
            {
                var param = ramConfiguration.GetParameter(paramId);

                if (param != null)
                {
                    valueAttribute = param.GetAttribute(VALUE);
                    if (valueAttribute != null)
                    {
                        valueAttribute.ValueChanged -= AttributeOnValueChanged;
                        valueAttribute.ValueChanged += AttributeOnValueChanged;

                        // Contains keeps each attribute in the list once, matching its single
                        // subscription, so ReleasePresenter unsubscribes each one exactly once.
                        if (attributes != null && !attributes.Contains(valueAttribute))
                        {
                            attributes.Add(valueAttribute);
                        }
                    }
                }
            }

            return valueAttribute;
        }

        /// <summary>
        /// Sets lastDetectedFaultDate and lastDetectedFaultTime. Online, it reads the object
        /// numbered OBJECT from the device. Offline, it rebuilds both from the RAM parameters that
        /// an earlier online read wrote through UpdateFaultDateAndTimeParameters.
        /// </summary>
        private void ReadFaultObject()
        {
            const ushort OBJECT = 0x1200;
            if (IsOnline)
            {
                object[] ParamObject = new object[] { OBJECT };

                // The null-conditional chain yields null when the root device or its protocols
                // manager is missing. The update below is then skipped and the previous date and
                // time stay.
                object[] retValue = _systemBrick?.ProtocolsManager?.ExecuteCommunicationService("ReadObjects", ParamObject);

                // Only a two-element reply holding a bool and an array of exactly one
                // ReadObjectResult is used; any other shape leaves both fields unchanged.
                if (retValue != null && retValue.Length == 2 && retValue[0] is bool && retValue[1] is DriveTransportServices.DriveTransportTypes.ReadObjectResult[])
                {
                    var operationResultList = (DriveTransportServices.DriveTransportTypes.ReadObjectResult[])retValue[1];
                    if (operationResultList != null && operationResultList.Length == 1)
                    {
                        GetObjectValue(operationResultList[0]);
                    }
                }
            }
            else
            {
                lastDetectedFaultDate = GetDate();
                lastDetectedFaultTime = GetTime();
         
            }
        }

        /// <summary>
        /// Offline source of the fault date. It parses the stored date parameter's string as a
        /// decimal number and formats it with ConstructDate; a missing parameter or empty value
        /// gives an empty string.
        /// </summary>
        private string GetDate()
        {
            string formattedDate = string.Empty;
            var param = ramConfiguration?.GetParameter(LAST_DETECTED_FAULT_DATE);

            if (param != null)
            {
                var attribute = param.GetAttribute(VALUE);
                if (!string.IsNullOrEmpty(attribute?.AsString()))
                {
                    ushort dateValue = Convert.ToUInt16(attribute.AsString());
                    formattedDate = ConstructDate(dateValue);
                }
            }
            return formattedDate;
        }

        /// <summary>
        /// Offline source of the fault time. On a little-endian machine, BitConverter.GetBytes
        /// undoes the packing done in GetObjectValue: a stored 2078 (0x081E) gives the bytes {30,
        /// 8}, which ConstructTime prints as "08:30", the same text the online read produced.
        /// </summary>
        private string GetTime()
        {
            string formattedTime = string.Empty;
            var param = ramConfiguration.GetParameter(LAST_DETECTED_FAULT_TIME);
            if (param != null)
            {
                var attribute = param.GetAttribute(VALUE);
                if (!string.IsNullOrEmpty(attribute?.AsString()))
                {
                    byte[] getValue = BitConverter.GetBytes(Convert.ToUInt16(attribute.AsString()));
                    formattedTime = ConstructTime(getValue);
                }
            }
            return formattedTime;
        }

        /// <summary>
        /// Resets both fault strings first. A failed or short result therefore leaves them empty,
        /// and the last fault is shown without a date or time.
        /// </summary>
        private void GetObjectValue(DriveTransportServices.DriveTransportTypes.ReadObjectResult readObjectResult)
        {
            lastDetectedFaultDate = "";
            lastDetectedFaultTime = "";

            // Requires a successful read with at least 12 bytes; the bytes used are at indexes 3,
            // 4, 8 and 9.
            if (readObjectResult.result == DriveTransportServices.DriveTransportTypes.eReadWriteObj.f_impError_success && readObjectResult.value != null && readObjectResult.length >= 12)
            {
                byte[] driveValue = readObjectResult.value;

                // The two bytes are swapped before BitConverter, so on a little-endian machine
                // byte 3 becomes the high byte and byte 4 the low byte. Example: byte 3 = 0x30 and
                // byte 4 = 0x6F give 0x306F = 12399, which ConstructDate formats as "15/03/24".
                ushort dateValue = BitConverter.ToUInt16(new byte[] { driveValue[4], driveValue[3] }, 0);
                ushort timeValue = BitConverter.ToUInt16(new byte[] { driveValue[9], driveValue[8] }, 0);

                lastDetectedFaultDate = ConstructDate(dateValue);
                // The same byte pair, in the same order as for timeValue, goes to ConstructTime,
                // so the text matches the stored value: byte 8 = 8 and byte 9 = 30 give "08:30".
                lastDetectedFaultTime = ConstructTime(new[] { driveValue[9], driveValue[8] });

                // Stores the raw numbers in the RAM parameters, so the offline branch of
                // ReadFaultObject can rebuild the same strings.
                UpdateFaultDateAndTimeParameters(dateValue, timeValue);
            }
        }

        /// <summary>
        /// Index 0 writes the date value and index 1 the time value; a parameter or Value attribute
        /// that cannot be found is skipped.
        /// </summary>
        private void UpdateFaultDateAndTimeParameters(ushort faultDateValue, ushort faultTimeValue)
        {
            string[] lstFaultDetails = new string[] { LAST_DETECTED_FAULT_DATE, LAST_DETECTED_FAULT_TIME };
            for (int idx = 0; idx < lstFaultDetails.Length; idx++)
            {
                // This class never subscribes to these two parameters, so these writes do not call
                // back into AttributeOnValueChanged through its own handler.
                var faultParameter = ramConfiguration?.GetParameter(lstFaultDetails[idx]);
                var IFaultValue = faultParameter?.GetAttribute(VALUE);
                if (IFaultValue == null)
                {
                    continue;
                }
                IFaultValue.ChangeFrom(this, (idx == 0 ? faultDateValue : faultTimeValue), true);
            }
        }

        /// <summary>
        /// Asks the internal parameter manager service for the display form of the attribute and
        /// returns the first reply element as text. A null attribute, or an empty reply or null
        /// first element, gives an empty string.
        /// </summary>
        protected string GetDisplayModeValue(ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            if (attribute != null)
            {
                object[] args = kernel.ServicesManager.ExecuteInternalService(PARAMETER_MANAGER_SERVICE, new object[] { PMServicesType.GET_F_X_FOR_DISPLAY, attribute });

                if (args != null && args.Length != 0 && args[0] != null)
                {
                    return args[0].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Decodes the alarm group status word into six ACTIVE or INACTIVE resource strings, one
        /// per tested bit. Bits 0 to 4 map to entries 0 to 4, and bit 15 maps to entry 5. Example:
        /// 5 (binary 101) sets entries 0 and 2 to ACTIVE.
        /// </summary>
        private List<string> ReadAGSValue(IAttribute agsValueAttribute)
        {
            List<string> agsValues = new List<string> { CalbeNor.Properties.Resources.INACTIVE,
                                                        CalbeNor.Properties.Resources.INACTIVE,
                                                        CalbeNor.Properties.Resources.INACTIVE,
                                                        CalbeNor.Properties.Resources.INACTIVE,
                                                        CalbeNor.Properties.Resources.INACTIVE,
                                                        CalbeNor.Properties.Resources.INACTIVE
                                                        };

            if (agsValueAttribute != null)
            {
                // Convert.ToUInt16 parses the attribute's string form and throws on text that is
                // not a number from 0 to 65535.
                ushort readAGSValue = Convert.ToUInt16(agsValueAttribute.AsString());

                if (readAGSValue == 0)
                {
                    return agsValues;
                }

                agsValues[0] = ((readAGSValue & 1) == 1) ? CalbeNor.Properties.Resources.ACTIVE : CalbeNor.Properties.Resources.INACTIVE;
                agsValues[1] = ((readAGSValue >> 1 & 1) == 1) ? CalbeNor.Properties.Resources.ACTIVE : CalbeNor.Properties.Resources.INACTIVE;
                agsValues[2] = ((readAGSValue >> 2 & 1) == 1) ? CalbeNor.Properties.Resources.ACTIVE : CalbeNor.Properties.Resources.INACTIVE;
                agsValues[3] = ((readAGSValue >> 3 & 1) == 1) ? CalbeNor.Properties.Resources.ACTIVE : CalbeNor.Properties.Resources.INACTIVE;
                agsValues[4] = ((readAGSValue >> 4 & 1) == 1) ? CalbeNor.Properties.Resources.ACTIVE : CalbeNor.Properties.Resources.INACTIVE;
                agsValues[5] = ((readAGSValue >> 15 & 1) == 1) ? CalbeNor.Properties.Resources.ACTIVE : CalbeNor.Properties.Resources.INACTIVE;
            }
            return agsValues;
        }

        /// <summary>
        /// Alarm date: parses the displayed value as an unsigned 16-bit number. Text that does not
        /// parse, or the value 0, gives an empty string.
        /// </summary>
        private string GetDate(IAttribute attribute)
        {
            ushort dateValue;
            var lastDetectedAlarmDate = "";

            if (ushort.TryParse(attribute.AsDisplayedValue(), out dateValue))
            {
                lastDetectedAlarmDate = ConstructDate(dateValue);
            }
            return lastDetectedAlarmDate;
        }

        /// <summary>
        /// Accepts only text that parses exactly as two-digit fields separated by slashes, using
        /// the invariant culture. "15/03/24" passes, while an empty string fails, and so does a
        /// ConstructDate result with day 00 such as "00/03/24".
        /// </summary>
        private bool IsValidDate(String date)
        {
            DateTime goodDate = new DateTime();

            if (DateTime.TryParseExact(date, "dd'/'mm'/'yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out goodDate))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unpacks a date word: bits 0 to 4 are the day, bits 5 to 8 the month and bits 9 to 15 the
        /// year, each printed with two digits. Example: 12399 (0x306F) gives day 15, month 3 and
        /// year 24, so "15/03/24". Zero gives an empty string, which callers treat as no date.
        /// </summary>
        private string ConstructDate(ushort dateValue)
        {
            string formattedDate = "";

            if (dateValue != 0)
            {
                ushort day = (ushort)(dateValue & 0x001f);
                ushort month = (ushort)((dateValue >> 5) & 0x000f);
                ushort year = (ushort)((dateValue >> 9) & 0x007f);
                formattedDate = $"{day:00}/{month:00}/{year:00}";
            }
            return formattedDate;
        }

        /// <summary>
        /// Alarm time: passes the attribute's raw bytes to ConstructTime, so only a two-byte value
        /// produces text.
        /// </summary>
        private string GetTime(IAttribute attribute)
        {
            byte[] timeValue = attribute.AsBytes();
            return ConstructTime(timeValue);
        }

        /// <summary>
        /// Prints the second byte first, each as two decimal digits: {30, 8} gives "08:30". A null
        /// array, or one that is not exactly two bytes long, gives an empty string.
        /// </summary>
        private string ConstructTime(byte[] timeBytes)
        {
            string formattedTime = "";
            if (timeBytes != null && timeBytes.Length == 2)
            {
                var numHour = Convert.ToUInt16(timeBytes[0].ToString(), 10);
                var numMin = Convert.ToUInt16(timeBytes[1].ToString(), 10);
                formattedTime = $"{numMin:00}:{numHour:00}";
            }
            return formattedTime;
        }

        /// <summary>
        /// Hours are total hours and do not wrap at 24: 90061 seconds is 1 day, 1 h, 1 min and 1 s,
        /// which gives "25:01:01".
        /// </summary>
        private string SecondsToTime(int seconds)
        {
            TimeSpan timeSpan = new TimeSpan(0, 0, seconds);
            return $"{(int)timeSpan.TotalHours:0}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
        }

        /// <summary>
        /// Called by the parameter manager whenever a watched value changes. It also calls itself
        /// for "PS30". It overwrites the matching summary entries by key, then always pushes the
        /// whole summary to the panel, even for parameter ids it does not handle. The values change on the
        /// threads that read the drive (states, monitoring): the summary and its attributes are used by
        /// one thread at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void AttributeOnValueChanged(object sender, IAttribute attribute)
        {
            // Starts with an empty ID and Value. Each case fills it or builds its own entries, and
            // the indexer writes add a key that is missing.
            string paramId = attribute.Parent.Id;
            DiagonsticInfo diagonsticInfo = new DiagonsticInfo { ID = string.Empty, Value = string.Empty };

            switch (paramId)
            {
                // A change of "PS30" triggers a refresh of the last fault entry by handling the
                // fault attribute as if it had changed. Looking that attribute up keeps a single
                // handler subscription.
                case "PS30":
                    {
                        var faultValueAttribute = ReadParameterValueAttribute(LAST_DETECTED_FAULT);
                        if (faultValueAttribute == null)
                        {
                            break;
                        }
                        AttributeOnValueChanged(this, faultValueAttribute);
                    }
                    break;
                case LAST_DETECTED_FAULT:
                    {
                        // Unlike the first build, the date and time are appended whenever both are
                        // non-empty, without the "NOF" or IsValidDate checks.
                        ReadFaultObject();
                        string lastFaultValue = attribute.AsDisplayedValue() + " [" + attribute.AsString() + "]";
                        if (!string.IsNullOrEmpty(lastDetectedFaultDate) && !string.IsNullOrEmpty(lastDetectedFaultTime))
                        {
                            lastFaultValue = lastFaultValue + "   " + lastDetectedFaultDate + "   " + lastDetectedFaultTime;
                        }

                        diagonsticInfo.ID = "LastFault";
                        diagonsticInfo.Value = lastFaultValue;
                        _diagnosticsSummaryInfo["LastFault"] = diagonsticInfo;
                    }
                    break;
                case LAST_DETECTED_ALARM:
                    {
                        // Any date and time appended here go only into the shown value;
                        // lastDetectedAlarm keeps the bare alarm text.
                        lastDetectedAlarm = attribute.AsDisplayedValue() + " [" + attribute.AsString() + "]";
                        var alarmValue = lastDetectedAlarm;
                        if (!string.IsNullOrEmpty(lastDetectedAlarmDate) && !string.IsNullOrEmpty(lastDetectedAlarmTime))
                        {
                            alarmValue = lastDetectedAlarm + "   " + lastDetectedAlarmDate + "   " + lastDetectedAlarmTime;
                        }

                        diagonsticInfo.ID = "LastAlarm";
                        diagonsticInfo.Value = alarmValue;
                        _diagnosticsSummaryInfo["LastAlarm"] = diagonsticInfo;
                    }
                    break;
                case LAST_DETECTED_ALARM_DATE:
                    {
                        // Rebuilds LastAlarm from the stored alarm text and time and appends them
                        // even when either is empty. With no alarm text yet, a null concatenates
                        // as empty, so the value starts with the three spaces, as in "   15/03/24
                        // ".
                        lastDetectedAlarmDate = GetDate(attribute);
                        var alarmValue = lastDetectedAlarm + "   " + lastDetectedAlarmDate + "   " + lastDetectedAlarmTime;

                        diagonsticInfo.ID = "LastAlarm";
                        diagonsticInfo.Value = alarmValue;
                        _diagnosticsSummaryInfo["LastAlarm"] = diagonsticInfo;
                    }
                    break;
                case LAST_DETECTED_ALARM_TIME:
                    {
                        // Same as the date case, but with the new time.
                        lastDetectedAlarmTime = GetTime(attribute);
                        var alarmValue = lastDetectedAlarm + "   " + lastDetectedAlarmDate + "   " + lastDetectedAlarmTime;

                        diagonsticInfo.ID = "LastAlarm";
                        diagonsticInfo.Value = alarmValue;
                        _diagnosticsSummaryInfo["LastAlarm"] = diagonsticInfo;
                    }
                    break;
                case ALARM_GROUP_STATUS:
                    // Only entries 0 to 4 of the decoded list are stored, and AlarmGroup1 to
                    // AlarmGroup5 are overwritten on every change.
                    List<string> agsValues = ReadAGSValue(attribute);
                    _diagnosticsSummaryInfo["AlarmGroup1"] = GetDiagonsticInfoObject("AlarmGroup1", agsValues[0]);
                    _diagnosticsSummaryInfo["AlarmGroup2"] = GetDiagonsticInfoObject("AlarmGroup2", agsValues[1]);
                    _diagnosticsSummaryInfo["AlarmGroup3"] = GetDiagonsticInfoObject("AlarmGroup3", agsValues[2]);
                    _diagnosticsSummaryInfo["AlarmGroup4"] = GetDiagonsticInfoObject("AlarmGroup4", agsValues[3]);
                    _diagnosticsSummaryInfo["AlarmGroup5"] = GetDiagonsticInfoObject("AlarmGroup5", agsValues[4]);
                    break;
                case DRIVE_STATE:
                    // Here the displayed state is used whether online or not, unlike the "---"
                    // that the first build shows when offline.
                    diagonsticInfo.ID = "DriveState";
                    diagonsticInfo.Value = attribute.AsDisplayedValue();
                    _diagnosticsSummaryInfo["DriveState"] = diagonsticInfo;
                    break;
                case DRIVE_RUNNING_TIME:
                    // Same integer conversion as in the first build; text that is not an integer
                    // throws before the summary is pushed.
                    string driveRunningTime = SecondsToTime(Convert.ToInt32(attribute.AsDisplayedValue()));
                    diagonsticInfo.ID = "DriveRunningTime";
                    diagonsticInfo.Value = driveRunningTime;
                    _diagnosticsSummaryInfo["DriveRunningTime"] = diagonsticInfo;
                    break;
                case MOTOR_RUNNING_TIME:
                    string motorRunTime = SecondsToTime(Convert.ToInt32(attribute.AsDisplayedValue()));
                    diagonsticInfo.ID = "MotorRunTime";
                    diagonsticInfo.Value = motorRunTime;
                    _diagnosticsSummaryInfo["MotorRunTime"] = diagonsticInfo;
                    break;
                case NUMBER_OF_MOTOR_STARTS:
                    // Uses AsDisplayedValue here, while the first build formats this value with
                    // GetDisplayModeValue.
                    diagonsticInfo.ID = "NumberOfMotorStarts";
                    diagonsticInfo.Value = attribute.AsDisplayedValue();
                    _diagnosticsSummaryInfo["NumberOfMotorStarts"] = diagonsticInfo;
                    break;
                case ACTIVE_ELECTRICAL_OUTPUT_POWER_ESTIMATION:
                    diagonsticInfo.ID = "ActiveElectricalOpPowerEstmation";
                    diagonsticInfo.Value = GetDisplayModeValue(attribute);
                    _diagnosticsSummaryInfo["ActiveElectricalOpPowerEstmation"] = diagonsticInfo;
                    break;
            }

            // For "PS30", the inner call has already sent the summary, so the panel receives it
            // twice. ToList sends a new list, so later dictionary writes do not change which
            // entries it contains.
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "DiagnosticsSummaryChange", _diagnosticsSummaryInfo.Values.ToList()));

        }

        /// <summary>
        /// Builds a new entry on every call, so a change replaces the object in the dictionary and
        /// lists pushed earlier keep the old one.
        /// </summary>
        private DiagonsticInfo GetDiagonsticInfoObject(string id, string value)
        {
            return new DiagonsticInfo { ID = id, Value = value };
        }
    }
}
