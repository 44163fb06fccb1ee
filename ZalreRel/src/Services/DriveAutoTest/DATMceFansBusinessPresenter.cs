/*
 * Runs a fan auto-test on a drive and feeds its results to a sketch-view panel and to the device
 * parameter model. InitializePresenter looks up the device brick, the system device, the parameter
 * model elements and the environment attributes, and subscribes to change events that push
 * EventInfo notifications to the HMI. ReleasePresenter removes those subscriptions.
 * TreatCurrentRequest sends info requests to GetInfoIdValue, the test action to ExecuteAction, the
 * read action to ReadFanSpeed alone, and set-info requests to UpdateCBStatus. ExecuteAction chains
 * drive writes, a fixed wait, sample reads, a status poll and a result read, and in a finally
 * block it writes the exit mode value and clears the in-progress flag.
 */
using System;
using System.Collections.Generic;
using GUIDeviceLibrary.SketchView;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using DriveTransportServices.DriveTransportTypes;
using ParametersManager.Valorizations.Attributes;
using System.Threading;
using ParametersManager.Valorizations.Groups;
using ParametersManager;
using NeraSketchViewCommon;

namespace ZalreRel.Services.DriveAutoTest
{
    public class DATMceFansBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Holds the parameters for exactly one write request. WriteDiagnosticCommand adds a single
        /// entry keyed by address, sends the whole dictionary and clears it in its finally block,
        /// so the dictionary is empty between calls. Dictionary.Add throws on a duplicate key, so
        /// that clear is what allows the same address to be written again and again, as the sample
        /// loops in ReadFanSpeed do.
        /// </summary>
        private readonly Dictionary<ushort,DriveTransportServices.DriveTransportTypes.WriteParamArgs> _writeParams = new Dictionary<ushort, DriveTransportServices.DriveTransportTypes.WriteParamArgs>();

        #region Constants

        const ushort DiacParmAdd = 13702; //Diagnostics ACtuation parameter
        const ushort DiasParmAdd = 13728; //Diagnostics Actuation Status
        const ushort FspdParmAdd = 3263; //FanSpeed
        const ushort FcptParmAdd = 3262; //Operation Time
        const ushort FpbtParmAdd = 3264; //Power ON Time
        /// <summary>
        /// ExecuteAction writes ModeParmAdd twice per test. It writes TpValue to start and OkValue
        /// in its finally block to end, both as 32-bit writes.
        /// </summary>
        const ushort ModeParmAdd = 1500; // Control Mode.
        const ushort DfanParmAdd = 13726; //Flag for Fans
        const ushort OkValue = 0x4F4B; //Ok for Enter to diagnostics and Exit (Received value for the actuation parameter when exit is successful)
        const ushort TpValue = 0x5450; //Test Pass Run test command value
        /// <summary>
        /// ReadFanSpeed writes a sample index to PWBS or BABS. After each write that succeeds, it
        /// reads back PBM9 or BAM6 respectively.
        /// </summary>
        const ushort PBM9 = 0x9A23; //Power of DC BUS.
        const ushort PWBS = 0x99EA; //Internal_power
        const ushort BABS = 0x9A4E; //Input Voltage.
        const ushort BAM6 = 0x9A84;

        /// <summary>
        /// All three values are milliseconds and are measured against Environment.TickCount.
        /// CheckDiagnosticsCompletion polls for up to 30000 ms, and WaitForFanSpeedResult idles for
        /// 10000 ms, both in 100 ms sleeps.
        /// </summary>
        const int WaitTimeForDiagnosticCompletion = 30000;
        const int WaitTimeBetweenDiagnosticCompletionChecks = 100;
        const int WaitTimeForDiagnosticFanSpeedCheck = 10000;

        /// <summary>
        /// Resolved through the environment parameters manager. IsOnline and
        /// SynchronizedAttributeValueChanged compare the Synchronized attribute's string with
        /// SynchronizedAttributeEnumYes.
        /// </summary>
        const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
        const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        const string SynchronizedAttributeEnumYes = "YES";
        const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        #endregion

        #region Members

        /// <summary>
        /// Every drive read and write first checks this brick for null and its ProtocolsManager for
        /// timeout. If either check fails, the call sends nothing and returns its default result.
        /// </summary>
        DD.SysDev.Architecture.IDeviceBrick _deviceBrick;
        DD.SysDev.Architecture.ISystemDevice systemDevice;
        ParametersManager.Valorizations.Attributes.IAttribute _synchronizedAttribute;
        private ParametersManager.Valorizations.Parameters.IParameter driveIdentParamCurrent;
        private IAttribute testInProgressAttribute;
        /// <summary>
        /// Filled from the drive identification's firmware attribute at initialization and again on
        /// each change of that attribute.
        /// </summary>
        private string currentFirmwareVersion = string.Empty;
        private int firmwareVgpValue;
        private IAttribute cbCounterAttrib;
        private IGroup fanTestGroup;
        private IAttribute passwordLevel;
        private ParametersManager.Valorizations.Configurations.IConfiguration _ramConfiguration;
        private IAttribute sizeAttrribute;
        private ParametersManager.Valorizations.Parameters.IParameter pwicParameter;
        private ParametersManager.Valorizations.Parameters.IParameter pwrcParameter;
        private ParametersManager.Valorizations.Parameters.IParameter bfacParameter;
        /// <summary>
        /// Set by ReadFanSpeed from the FspdParmAdd read. UpdateResultInModel shows it with an
        /// "rpm" suffix. It keeps the last value read until the next read.
        /// </summary>
        private UInt32 fanSpeed;

        private IAttribute brickPosition;
        /// <summary>
        /// Forwards the new brick position string to the HMI as a "RearrangeBrick" event. A null
        /// attribute sends a null value.
        /// </summary>
        private void BrickPosAttributeValueChanged(object sender, IAttribute attribute)
        {
            var updateEventInfo = new EventInfo(panelId) { InfoId = "RearrangeBrick", Value = attribute?.AsString() };
            NotifyHMIEventOccured(updateEventInfo);
        }
        #endregion

        /// <summary>
        /// Any change of the RAM SIZE attribute makes the panel receive the three counters again.
        /// The value is the same string array that "GetBrickValues" returns.
        /// </summary>
        private void sizeAttrribute_ValueChanged(object sender, IAttribute attribute)
        {
            object values=ReadBrickParameters();
            var updateEventInfo = new EventInfo(panelId) { InfoId = "UpdateBrickValues", Value = values};
            NotifyHMIEventOccured(updateEventInfo);
        }

        /// <summary>
        /// A null attribute is reported to the HMI as unchecked.
        /// </summary>
        private void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            var isChecked= attribute!=null ? attribute.AsBoolean() : false;
            var updateEventInfo = new EventInfo(panelId) {InfoId="SET_GET_CB_STATUS",Value=isChecked};
            NotifyHMIEventOccured(updateEventInfo);
        }

        /// <summary>
        /// A null attribute leaves the last known version in place. InitializePresenter also calls
        /// this directly, so the field is filled before any change event arrives.
        /// </summary>
        private void driveFirmWareAtb_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                currentFirmwareVersion= attribute.AsString();
            }
        }
        private IAttribute driveFirmWareAtb;

        /// <summary>
        /// Finds the drive device, its RAM brick counters (PWIC, PWRC, BAFC) and size, the drive's identification
        /// (topology), the drive report's fan test group and checkbox, and the Environment states (synchronized,
        /// test in progress, password level, brick position); follows them until ReleasePresenter.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // The device brick path is prefixed with the kernel domain and a "#" separator, while
            // the system device path is used as it stands.
            _deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            systemDevice = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.ISystemDevice>(SystemBrickPath);
            // If the system device or its parameters manager is missing, the identification stays
            // null. ReadFanSpeed then skips all of its sample loops.
            driveIdentParamCurrent = systemDevice?.ParametersManager?.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification") as ParametersManager.Valorizations.Parameters.IParameter;
            // Each lookup below is null-conditional, so a missing model, configuration or
            // parameter leaves the field null instead of throwing.
            var model = _deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            fanTestGroup = model?.GetGroup("FAN Test");
            cbCounterAttrib = model?.GetConfiguration("MaintenanceReportCfg")?.GetParameter("CBFANTest")?.GetAttribute("Value");
            _ramConfiguration = model?.GetConfiguration("RAM");
            // ReadBrickParameters uses these cached references. ReadFanSpeed looks them up again
            // from _ramConfiguration at each call.
            pwicParameter = _ramConfiguration?.GetParameter("PWIC");
            pwrcParameter = _ramConfiguration?.GetParameter("PWRC");
            bfacParameter = _ramConfiguration?.GetParameter("BAFC");
            sizeAttrribute = _ramConfiguration?.GetParameter("SIZE")?.GetAttribute("Value");
            // Concatenated without a separator because EnvironmentModuleElementId already starts
            // with "#".
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            brickPosition = environment?.GetAttribute(DiagnosticParameterInfo.BrickPositionPath);
            driveFirmWareAtb = driveIdentParamCurrent?.GetAttribute("Drive_Firmware Version");
            // Called directly so currentFirmwareVersion holds the present value before the handler
            // is subscribed below.
            driveFirmWareAtb_ValueChanged(this, driveFirmWareAtb);
            // Each subscription is guarded by a null check and mirrored in ReleasePresenter. A
            // handler added here but not removed there would keep this presenter referenced by the
            // attribute after release.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
            }
            if (sizeAttrribute != null)
            {
                sizeAttrribute.ValueChanged += sizeAttrribute_ValueChanged;
            }
            if (brickPosition != null)
            {
                brickPosition.ValueChanged += BrickPosAttributeValueChanged;
            }
            if (driveFirmWareAtb != null)
            {
                driveFirmWareAtb.ValueChanged += driveFirmWareAtb_ValueChanged;
            }
            // The base initialization runs only after every lookup and subscription is in place.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Removes the same five handlers that InitializePresenter added, with the same null
        /// guards, before the base release.
        /// </summary>
        public override bool ReleasePresenter()
        {
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }

            if(cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged -= cbCounterAttrib_ValueChanged;
            }

            if (sizeAttrribute != null)
            {
                sizeAttrribute.ValueChanged -= sizeAttrribute_ValueChanged;
            }
            if (brickPosition != null)
            {
                brickPosition.ValueChanged -= BrickPosAttributeValueChanged;
            }
            if (driveFirmWareAtb != null)
            {
                driveFirmWareAtb.ValueChanged -= driveFirmWareAtb_ValueChanged;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// The event value is true only when the new string is exactly "YES". The panel gets the
        /// same flag that "GetTestStatus" returns through IsOnline.
        /// </summary>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool testInProgress = false;
            if (attribute != null)
            {
                testInProgress = attribute.AsString() == SynchronizedAttributeEnumYes;
            }
            EventInfo retEventInfo = new EventInfo(panelId) { InfoId = "SetTestStatus", Value = testInProgress };
            NotifyHMIEventOccured(retEventInfo);
        }

        /// <summary>
        /// Reads the attribute's current value on demand. A missing attribute counts as not
        /// synchronized.
        /// </summary>
        private bool IsOnline()
        {
            var isOnline = false;
            if (_synchronizedAttribute != null)
            {
                isOnline = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return isOnline;
        }

        #region Public methods.
        /// <summary>
        /// Returns null when nothing matches: a GetInfoRqst with a null InfoId, an action id other
        /// than the two handled below, or any SetInfoRqst, because UpdateCBStatus always returns
        /// null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;
            var rqst = request as GetInfoRqst;
            if (rqst != null)
            {
                // "IsPS3FDT" is answered by the base class. Every other non-null id goes to this
                // class's override, which builds a response even for ids it does not know, without
                // assigning a Value.
                if (rqst.InfoId != null && rqst.InfoId != "IsPS3FDT")
                {
                    response = GetInfoIdValue(rqst.InfoId);
                }
                else if(rqst.InfoId!=null && rqst.InfoId=="IsPS3FDT")
                {
                    response= base.GetInfoIdValue(rqst.InfoId);
                }
            }
            else if (request is PerformActionRqst)
            {
                PerformActionRqst performActionRqst = (PerformActionRqst)request;
                if (performActionRqst.ActionId.Equals("LaunchTestAction"))
                {
                    response = ExecuteAction(performActionRqst.ActionId, performActionRqst.Arguments);
                }
                else if (performActionRqst.ActionId.Equals("LaunchReadAction"))
                {
                    // The read action only reads counters and values. It does not enter
                    // diagnostics mode or evaluate the test, and it always reports Success with
                    // ReadFanSpeed's DiagnosticsInfo as the Result.
                    var returnMessage = new PerformActionRspExt(panelId) { Success = true };
                    var diagInfo = new DiagnosticsInfo();

                    var updatedDiagInfo = ReadFanSpeed(diagInfo);
                    returnMessage.Result = updatedDiagInfo;
                    response = returnMessage;                   
                }
            }
            else if (request is SetInfoRqst)
            {
                var setInforRqst= (SetInfoRqst)request;
                response= UpdateCBStatus(setInforRqst);
            }
                return response;
        }

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // An empty or null id gives a null response instead of a GetInfoRsp.
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }
            var responseMessage = new GetInfoRsp(panelId) { InfoId = infoId };
            switch (infoId)
            {
                case "GetTestStatus":
                    responseMessage.Value = IsOnline();
                    break;
                case "IsExpertLevel":
                    responseMessage.Value = IsExpertLevel();
                    break;
                case "GetBrickValues":
                    responseMessage.Value = ReadBrickParameters();
                    break;
                case "IsBrickLeft":
                    // Returns the brick position string. This case needs the attribute to have
                    // been found during initialization.
                    responseMessage.Value = brickPosition.AsString();
                    break;
            }
            return responseMessage;
        }

        /// <summary>
        /// Compares the password attribute's string with the name of the Expert enum member. A
        /// missing attribute gives false.
        /// </summary>
        private bool IsExpertLevel()
        {
            bool isExpertLevel= false;
            if (passwordLevel != null)
            {
                isExpertLevel = passwordLevel.AsString().Equals(CommonDtmShared.Services.CommParameterEnums.PasswordLevel.Expert.ToString());
            }
            return isExpertLevel;
        }

        /// <summary>
        /// Expects Value to be an object array holding one bool. Any other shape leaves the
        /// checkbox attribute untouched.
        /// </summary>
        private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {
            var valueObjects= setInfoRqst.Value as object[];
            if (valueObjects !=null && valueObjects.Length == 1)
            {
                bool isChecked=(bool) valueObjects[0];
                cbCounterAttrib.ChangeFrom(this, isChecked, true);
            }

            return null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sequence: set the in-progress flag and FANTestDone, then write TpValue to the mode
        /// parameter. Only if that write succeeds does it write 3 to the actuation parameter, wait
        /// about 10 s, read the samples and poll the status for up to 30 s. It then reads the
        /// result bits, stores them in the model and, in the finally block, writes OkValue.
        /// </summary>
        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ChangeFrom(this, true, true);
            }

            if (fanTestGroup != null)
            {
                var fanStoppedTest = fanTestGroup.GetParameter("FANTestDone").GetAttribute("Value") as IExtendedAttribute;
                if (fanStoppedTest != null)
                {
                    fanStoppedTest.ChangeFrom(this, true, true);
                }
            }
            var diagInfo = new NeraSketchViewCommon.DiagnosticsInfo();

            var returnMessage = new PerformActionRspExt(panelId) { Success = true };
            try
            {
            //Launch Diagnostics.

            diagInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType._32bit, ModeParmAdd, TpValue);

            // If entering test mode fails, the command, the wait and the sample reads are skipped.
            // The result bits are still read and written to the model.
            if (diagInfo.State == DiagnosticTestInfo.DiagnosticTestState.OK_1C0B)
            {
                // Write the command.
                diagInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType._16bit, DiacParmAdd, 3);
                // Blocks the calling thread for about ten seconds, whatever the drive is doing.
                WaitForFanSpeedResult();

                // Read the fan speed.
                diagInfo = ReadFanSpeed(diagInfo);
                if (!CheckDiagnosticsCompletion())
                {
                    diagInfo.State = DiagnosticTestInfo.DiagnosticTestState.KO_1C0C;
                }


            }
            // Read the diagnostic result.
            diagInfo = ReadDiagnosticResult(diagInfo);

            // Success stays true whatever the diagnostic outcome. The outcome travels only inside
            // Result.
            returnMessage.Result = diagInfo;
            UpdateResultInModel(diagInfo);
            }
            finally
            {
            //Brushless changes: Write the END COMMAND after everything is done.
            WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType._32bit, ModeParmAdd, OkValue);

            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ChangeFrom(this, false, true);
            }
            }
            return returnMessage;
        }

        /// <summary>
        /// Takes the fan speed and the operation time ([0]) that ReadFanSpeed read; both stay empty
        /// when it did not run. It also assumes every named parameter exists in the fan test group.
        /// </summary>
        private void UpdateResultInModel(NeraSketchViewCommon.DiagnosticsInfo diagInfo)
        {
            if (fanTestGroup != null)
            {
                string value = string.Empty;
                IExtendedAttribute fanRunningAttribute = fanTestGroup.GetParameter("FAN Running Test").GetAttribute("Value") as IExtendedAttribute;
                // Each entry is converted with ToString and written as a string, so the model
                // holds the TestStatus member names and the formatted numbers.
                value = diagInfo.FanrunningTest.ToString();
                fanRunningAttribute.ChangeFrom(this, value, true);

                value = string.Empty;
                IExtendedAttribute fanStoppedAttribute = fanTestGroup.GetParameter("FAN Stopped Test").GetAttribute("Value") as IExtendedAttribute;              
                value = diagInfo.FanstoppedTest.ToString();
                fanStoppedAttribute.ChangeFrom(this, value, true);

                value = string.Empty;
                IExtendedAttribute fanSpeedAttribute = fanTestGroup.GetParameter("FAN Speed").GetAttribute("Value") as IExtendedAttribute;
                object[] diagResult = diagInfo.DiagnosticResult as object[];
                // diagResult is an array whenever ReadFanSpeed ran, because it always sets four
                // elements. A fan speed of 2400, for example, becomes "2400rpm".
                value = diagResult != null ? fanSpeed.ToString() + "rpm" : string.Empty;
                fanSpeedAttribute.ChangeFrom(this, value, true);

                value = string.Empty;
                IExtendedAttribute fanTestResultAttribute = fanTestGroup.GetParameter("FAN Test Result").GetAttribute("Value") as IExtendedAttribute;
                value = diagInfo.FanTestResult.ToString();
                fanTestResultAttribute.ChangeFrom(this, value, true);

                value = string.Empty;
                IExtendedAttribute fanOperationTimeAttribute = fanTestGroup.GetParameter("FAN Operation Time").GetAttribute("Value") as IExtendedAttribute;
                // Element 0 is the value ReadFanSpeed read from FpbtParmAdd. For example, 1234
                // becomes "1234h".
                value = diagResult != null ? diagResult[0].ToString() + "h" : string.Empty;
                fanOperationTimeAttribute.ChangeFrom(this, value, true);
            }
        }
        /// <summary>
        /// Sends the addresses through the "ReadParamsNonCons" service and expects back [bool
        /// success, ReadParamResult[]]. The loop leaves value holding the result at the last
        /// argument's index, which is the only result because every caller passes one address. It
        /// returns 0 when the brick is missing or in timeout or the read fails, so a 0 cannot be
        /// told apart from a failed read.
        /// </summary>
        private UInt32 ReadFromDrive(object[] argumnets)
        {
            UInt32 value = 0;
            if (_deviceBrick != null)
            {
                if (_deviceBrick.ProtocolsManager.IsInTimeout() == false)
                {
                    object[] readValues = null;
                    readValues = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", argumnets);

                    if (readValues != null && readValues.Length == 2)
                    {
                        if (readValues[0] is bool && ((bool)readValues[0]) == true)
                        {//read is OK
                            DriveTransportServices.DriveTransportTypes.ReadParamResult[] res = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])readValues[1];
                            if (res != null)
                            {
                                // args is only sized to bound the loop and is never filled.
                                object[] args = new object[argumnets.Length];
                                for (int i = 0; i < args.Length; i++)
                                {
                                    value = res[i].value;
                                }
                            }
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Reads the three sample counts from the RAM configuration, then the power-on time and the
        /// fan speed. Then, for each sample index, it writes the index to a command address and
        /// reads one value back, collecting the values into lists returned in DiagnosticResult.
        /// </summary>
        private DiagnosticsInfo ReadFanSpeed(DiagnosticsInfo diagInfo)
        {
            List<uint> pwbsValues=new List<uint>();
            List<uint> babsValues=new List<uint>();
            List<uint> pbm9Values=new List<uint>();

            UInt16 pwicNumOfSamples = 0;
            UInt16 pwrcNumOfSamples = 0;
            UInt16 bafcNumOfSamples = 0;

            pwicParameter = _ramConfiguration.GetParameter("PWIC");
            if (pwicParameter != null && pwicParameter.GetAttribute("Value") != null)
            {
                // The cast unboxes the attribute's object, so it needs the attribute to hold
                // exactly a UInt16.
                pwicNumOfSamples = (UInt16)pwicParameter.GetAttribute("Value").AsObject();
            }
            pwrcParameter = _ramConfiguration.GetParameter("PWRC");
            if (pwrcParameter != null && pwrcParameter.GetAttribute("Value") != null)
            {
                pwrcNumOfSamples = (UInt16)pwrcParameter.GetAttribute("Value").AsObject();
            }
            bfacParameter = _ramConfiguration.GetParameter("BAFC");
            if (bfacParameter != null && bfacParameter.GetAttribute("Value") != null)
            {
                bafcNumOfSamples = (UInt16)bfacParameter.GetAttribute("Value").AsObject();
            }

            #region Read PowerOn Time
            object[] readArguments = new object[1] { FpbtParmAdd};
            UInt32 powerOn = ReadFromDrive(readArguments);
            fanSpeed = ReadFromDrive(new object[1] { FspdParmAdd });
            #endregion

            #region PBM9.

            //Write and read 9A23 (DC BUS power sensor) for teh NeraMCEHD brushless Drive based on NUmber of samples.

            bool isBrushless = false;
            if (driveIdentParamCurrent != null)
            {
                var drive_family = driveIdentParamCurrent.GetAttribute("Drive_Family");
                if (drive_family != null)
                {
                    object[] arguments = new object[1] { PBM9 };
                    // A family display value of exactly "MCELHD", or one containing "LowHarmonic",
                    // runs both the power loop and the voltage loop. Any other family runs only
                    // the power loop.
                    if (drive_family.AsDisplayedValue().Equals("MCELHD") || drive_family.AsDisplayedValue().Contains("LowHarmonic"))
                    {
                        //1 Write DC Bus power Command.
                        for (UInt16 i = pwicNumOfSamples; i > 0; i--)
                        {
                            if (WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType._32bit, PWBS, i).State == DiagnosticTestInfo.DiagnosticTestState.OK_1C0B)
                            {
                                // 2. Read PBM9
                                var pbm9Value = ReadFromDrive(arguments);
                                pbm9Values.Add(pbm9Value);
                            }
                        }

                        object[] bafcArguments = new object[1] { BAM6 };
                        //1 Write DC Bus Voltage Command.
                        for (UInt16 i = bafcNumOfSamples; i > 0; i--)
                        {
                            if (WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType._32bit, BABS, i).State == DiagnosticTestInfo.DiagnosticTestState.OK_1C0B)
                            {
                                //2.Read the DC Bus Voltage.
                                var babsValue = ReadFromDrive(bafcArguments);
                                babsValues.Add(babsValue);
                            }
                        }
                    }
                    else
                    {
                        //1 Write DC Bus power Command.
                        for (UInt16 i = pwicNumOfSamples; i > 0; i--)
                        {
                            if (WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType._32bit, PWBS, i).State == DiagnosticTestInfo.DiagnosticTestState.OK_1C0B)
                            {
                                //// 2. Read PBM9
                                var pbm9Value = ReadFromDrive(arguments);
                                pbm9Values.Add(pbm9Value);
                            }
                        }
                    }
                }

            }
            #endregion


            //Return the value array.
            diagInfo.DiagnosticResult = new object[] { powerOn, pbm9Values,babsValues,pwbsValues};
            return diagInfo;
        }

        /// <summary>
        /// Reads DfanParmAdd and maps bit 0 to the running test and bit 2 to the stopped test, with
        /// a set bit meaning Pass. The overall result passes if either one passes. For example,
        /// 0b101 passes both, 0b100 fails running but passes overall, and 0b010 fails all three. A
        /// failed read leaves the fields unchanged.
        /// </summary>
        private DiagnosticsInfo ReadDiagnosticResult(DiagnosticsInfo diagInfo)
        {
            if (_deviceBrick != null)
            {
                if (_deviceBrick.ProtocolsManager.IsInTimeout() == false)
                {
                    //Read the result as 16 bit.
                    object[] readValues = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", new object[] { DfanParmAdd });
                    if (readValues != null && readValues.Length == 2)
                    {
                        if (readValues[0] is bool && ((bool)readValues[0]) == true)
                        {//read is OK
                            DriveTransportServices.DriveTransportTypes.ReadParamResult[] res = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])readValues[1];
                            if (res != null)
                            {
                                var result = res[0].value;
                                diagInfo.FanrunningTest = ((result & 0b001) != 0b001) ? NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.Fail : NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.Pass;
                                diagInfo.FanstoppedTest = ((result & 0b100)) != 0b100 ? NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.Fail : NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.Pass;
                                if (diagInfo.FanrunningTest == DiagnosticTestInfo.TestStatus.Pass)
                                {
                                    diagInfo.FanTestResult = DiagnosticTestInfo.TestStatus.Pass;
                                }
                                else if (diagInfo.FanstoppedTest == DiagnosticTestInfo.TestStatus.Pass)
                                {
                                    diagInfo.FanTestResult = DiagnosticTestInfo.TestStatus.Pass;
                                }
                                else
                                {
                                    diagInfo.FanTestResult = DiagnosticTestInfo.TestStatus.Fail;
                                }
                            }
                        }
                    }
                }
            }
            return diagInfo;
        }

        /// <summary>
        /// Returns a new DiagnosticsInfo with only State set. State is OK_1C0B when the service
        /// answers [bool, eReadWriteParam[]] with true in the first element. A missing brick, a
        /// timeout, an unexpected reply or a swallowed exception gives KO_1C0C.
        /// </summary>
        private DiagnosticsInfo WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType type, ushort adress, ushort value)
        {
            var diagInfo = new DiagnosticsInfo();

            bool writeSucceded = false;

            try//For Brushless Write parameters in denanded order(sequence)
            {
                _writeParams.Add(adress, new WriteParamArgs() { type = type, value = value }); //Added for BrusHless PBM9 and BABS
                if (_deviceBrick != null)
                {
                    if (_deviceBrick.ProtocolsManager.IsInTimeout() == false)
                    {
                        // The dictionary itself is passed as the single service argument, so it
                        // carries this one address and its value.
                        var ret = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] { _writeParams });

                        if (ret != null
                           && ret.Length == 2
                           && ret[0] is bool
                           && ret[1] is DriveTransportServices.DriveTransportTypes.eReadWriteParam[])
                        {
                            writeSucceded = (bool)ret[0];
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing in finally keeps the dictionary empty after an exception too. Otherwise
                // the next Add of the same address would throw, and every later write to it would
                // report KO_1C0C.
                _writeParams.Clear();
                diagInfo.State = writeSucceded ? DiagnosticTestInfo.DiagnosticTestState.OK_1C0B : DiagnosticTestInfo.DiagnosticTestState.KO_1C0C;
            }


            return diagInfo;
        }
        /// <summary>
        /// The loop ends only once the elapsed time exceeds 10000 ms, and the last check is
        /// followed by one more 100 ms sleep. It therefore returns slightly more than ten seconds
        /// after the start.
        /// </summary>
        private void WaitForFanSpeedResult()
        {
            int remainingWaitTime;
            int waitingStartTime = System.Environment.TickCount;
            do
            {
                remainingWaitTime = WaitTimeForDiagnosticFanSpeedCheck - (System.Environment.TickCount - waitingStartTime);
                Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
            }
            while (remainingWaitTime >= 0);       
        }

        /// <summary>
        /// Returns the PWIC, PWRC and BAFC values as strings in that order, using "0" for any that
        /// cannot be read. It reads the references cached at initialization, which ReadFanSpeed
        /// refreshes.
        /// </summary>
        private object ReadBrickParameters()
        {
            string pwic = "0";
            string pwrc="0";
            string bafc="0";
            
            if (_ramConfiguration != null)
            {
                if (pwicParameter != null && pwicParameter.GetAttribute("Value") != null)
                {
                    pwic = pwicParameter.GetAttribute("Value").AsString();
                }
                if (pwrcParameter != null && pwrcParameter.GetAttribute("Value") != null)
                {
                    pwrc = pwrcParameter.GetAttribute("Value").AsString();
                }
                if (bfacParameter != null && bfacParameter.GetAttribute("Value") != null)
                {
                    bafc = bfacParameter.GetAttribute("Value").AsString();
                }            
            }
            object[] value = { pwic, pwrc, bafc };
            return value;
        }

        /// <summary>
        /// Polls DiasParmAdd until it reads 0x2 or the 30 s budget runs out. A reply whose success
        /// flag is false stops polling at once and returns false. If the brick is missing or in
        /// timeout, nothing is read and the loop runs until the budget is spent.
        /// </summary>
        private bool CheckDiagnosticsCompletion()
        {
            bool diagnosticsCompleted = false;
            int remainingWaitTime = WaitTimeForDiagnosticCompletion;
            int waitingStartTime = System.Environment.TickCount;
            do
            {
                remainingWaitTime = WaitTimeForDiagnosticCompletion - (System.Environment.TickCount - waitingStartTime);
                if (_deviceBrick != null)
                {
                    if (_deviceBrick.ProtocolsManager.IsInTimeout() == false)
                    {
                        object[] readValues = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", new object[] { DiasParmAdd });
                        if (readValues != null && readValues.Length == 2 && readValues[0] is bool)
                        {
                            if (((bool)readValues[0]) == false)
                            {
                                break;
                            }
                            DriveTransportServices.DriveTransportTypes.ReadParamResult[] res = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])readValues[1];
                            if (res != null)
                            {
                                if (res[0].value == 0x2)
                                {
                                    diagnosticsCompleted = true;
                                }
                                // Recomputed after the read, so the time a slow read takes counts
                                // against the budget before the loop condition is tested.
                                remainingWaitTime = WaitTimeForDiagnosticCompletion - (System.Environment.TickCount - waitingStartTime);
                                if (diagnosticsCompleted == false)
                                {
                                    Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                                }
                            }
                        }
                    }
                }
            }
            while (remainingWaitTime >= 0 && diagnosticsCompleted == false);

            return diagnosticsCompleted;
        }
        #endregion
    }
}
