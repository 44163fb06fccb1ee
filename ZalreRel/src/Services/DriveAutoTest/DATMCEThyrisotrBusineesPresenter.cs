/*
 * A presenter for a sketch-view panel that runs a thyristor test on the drive's cells and reports
 * the results. It reads drive and environment attributes found in InitializePresenter, and it
 * pushes their changes to the panel as EventInfo messages. TreatCurrentRequest sends panel
 * requests to GetInfoIdValue, ExecuteAction or UpdateCBStatus. A test launch writes a short
 * sequence of diagnostic parameters through the device's protocol manager, polls until the drive
 * reports completion, then reads one result word per cell into brickDataInfo. Because every
 * diagnostic write goes through the shared _writeParams dictionary, writes are expected one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using System.Threading;
using UIMessagesLibrary.UISpecificMessages;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Parameters;
using DriveTransportServices.DriveTransportTypes;
using GUIDeviceLibrary.SketchView;
using ParametersManager.Valorizations.Configurations;

namespace ZalreRel.Services.DriveAutoTest
{
    public class DATMCEThyrisotrBusineesPresenter : SketchViewBaseBusinessPresenter
    {
		#region CONSTS
        /// <summary>
        /// Drive parameter addresses used by the test sequence. Mode, DPBS, DIAC and PWBS are
        /// written, DIAS is polled for completion, and PBM8 is read to get each cell's result word.
        /// PWR1 is declared here but not used in this class.
        /// </summary>
        private const UInt16 DiacParmAdd = 13702;
        private const UInt16 DiasParmAdd = 13728;
        private const UInt16 PWR1ParmAdd = 13729;
        private const UInt16 ModeParmAdd = 1500;
        private const UInt16 DPBSParmAdd = 13708;
        private const UInt16 PWBSParmAdd = 39402;
        private const UInt16 PBM8ParmAdd = 39458;
        /// <summary>
        /// Values written to the mode parameter: TpValue before the test sequence and OkValue in
        /// the finally block after it.
        /// </summary>
        private const UInt16 OkValue = 20299;
        private const UInt16 TpValue = 21584;

        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        /// <summary>
        /// Path to the synchronized attribute, whose string value is compared with
        /// SynchronizedAttributeEnumYes to decide whether the drive is online.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SystemBrickPath = "NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
        private const string SynchronizedAttributeEnumYes = "YES";
        #endregion

        #region CONST FIELDS
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        #endregion

        #region METHODS
        /// <summary>
        /// Forwards the new brick position to the panel as "RearrangeBrick", sending the
        /// attribute's string or null if the attribute is null.
        /// </summary>
        void BrickPosAttributeValueChanged(object sender, IAttribute attribute)
        {
            EventInfo rearrangeBrickInfo = new EventInfo(panelId);
            rearrangeBrickInfo.InfoId = "RearrangeBrick";
            rearrangeBrickInfo.Value = attribute == null ? null : attribute.AsString();
            NotifyHMIEventOccured(new UiEventMessage[] { rearrangeBrickInfo });
        }
        /// <summary>
        /// Sends "SetTestStatus" with the same rule that GetInfoIdValue uses for "GetTestStatus":
        /// true only when synchronization reads "YES" and IsValidSize accepts the drive.
        /// </summary>
        void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool testStatus = false;
            if (attribute != null)
            {
                testStatus = (((attribute.AsString() == SynchronizedAttributeEnumYes) && IsValidSize()));
            }
            EventInfo testStatusInfo = new EventInfo(panelId);
            testStatusInfo.InfoId = "SetTestStatus";
            testStatusInfo.Value = testStatus;
            NotifyHMIEventOccured(new UiEventMessage[] { testStatusInfo });
        }
        /// <summary>
        /// Whenever the drive size changes, re-reads the three RAM counters and pushes them as
        /// "UpdateBrickValues", so the panel does not have to ask.
        /// </summary>
        void driveSizeAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            object result = ReadBrickParameters();
            EventInfo testStatusInfo = new EventInfo(panelId);
            testStatusInfo.InfoId = "UpdateBrickValues";
            testStatusInfo.Value = result;
            NotifyHMIEventOccured(new UiEventMessage[] { testStatusInfo });
        }
        /// <summary>
        /// Returns an object[] of three strings in the fixed order PWIC, PWRC, BAFC. Each one
        /// defaults to "0" when its parameter or Value attribute is missing, and all three stay "0"
        /// when the RAM configuration was not found.
        /// </summary>
        object ReadBrickParameters()
        {
            string pwic = "0", pwrc = "0", bfac = "0";
            if (ramConfiguration != null)
            {
                if (pwicParameter != null && pwicParameter.GetAttribute("Value") != null)
                {
                    pwic = ((IAttribute)pwicParameter.GetAttribute("Value")).AsString();
                }
                if (pwrcParameter != null && pwrcParameter.GetAttribute("Value") != null)
                {
                    pwrc = ((IAttribute)pwrcParameter.GetAttribute("Value")).AsString();
                }
                if (bfacParameter != null && bfacParameter.GetAttribute("Value") != null)
                {
                    bfac = ((IAttribute)bfacParameter.GetAttribute("Value")).AsString();
                }
            }
            return new object[] { pwic, pwrc, bfac };
        }
        bool IsOnline()
        {
            bool isOnline = false;
            if (_synchronizedAttribute != null)
            {
                isOnline = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return isOnline;
        }
		
		/// <summary>
		/// The level counts as expert only when the attribute's string equals the name of the
		/// LEVEL_SCODE enum member; a missing attribute gives false.
		/// </summary>
		bool IsExpertLevel()
        {
            bool isExpertLevel = false;
            if (passwordLevel != null)
            {
                isExpertLevel = passwordLevel.AsString().Equals(CommonDtmShared.Services.CommParameterEnums.PasswordLevel.LEVEL_SCODE.ToString());                
            }
            return isExpertLevel;
        }
        /// <summary>
        /// Finds the drive device, its RAM brick counters (PWIC, PWRC, BAFC) and size, the drive's identification
        /// (topology), the drive report's thyristor test group and checkbox, and the Environment states
        /// (synchronized, test in progress, password level, brick position); follows them until ReleasePresenter.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // The device brick path is prefixed with the domain id, while the system device is
            // looked up by its bare path. Every later lookup uses null-conditional access, so a
            // missing element leaves the dependent fields null instead of throwing.
            _deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            systemDevice = kernel.ElementsProvider.GetElement<ISystemDevice>(SystemBrickPath);
            driveIdentParam = systemDevice?.ParametersManager?.GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification") as IParameter;
            var model = _deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL);
            thyristorGroup = model?.GetGroup("Thyristor Test");
            cbCounterAttrib = model?.GetConfiguration("MaintenanceReportCfg")?.GetParameter("CBTHYTest")?.GetAttribute("Value");
            ramConfiguration = model?.GetConfiguration("RAM");
            pwicParameter = ramConfiguration?.GetParameter("PWIC");
            pwrcParameter = ramConfiguration?.GetParameter("PWRC");
            bfacParameter = ramConfiguration?.GetParameter("BAFC");
            driveSizeAttribute = ramConfiguration?.GetParameter("SIZE")?.GetAttribute("Value");
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            brickPosition = environment?.GetAttribute(DiagnosticParameterInfo.BrickPositionPath);
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
            }
            if (driveSizeAttribute != null)
            {
                driveSizeAttribute.ValueChanged += driveSizeAttribute_ValueChanged;
            }
            if (brickPosition != null)
            {
                brickPosition.ValueChanged += BrickPosAttributeValueChanged;
            }
            // All four handlers are attached before the base initialization, and ReleasePresenter
            // detaches the same four.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Detaches exactly the handlers attached in InitializePresenter, so the attributes stop
        /// calling back into this presenter after release.
        /// </summary>
        public override bool ReleasePresenter()
        {
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged -= cbCounterAttrib_ValueChanged;
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (driveSizeAttribute != null)
            {
                driveSizeAttribute.ValueChanged -= driveSizeAttribute_ValueChanged;
            }
            if (brickPosition != null)
            {
                brickPosition.ValueChanged -= BrickPosAttributeValueChanged;
            }
            return base.ReleasePresenter();
        }
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Any request type not handled below, and any GetInfoRqst with a null InfoId, yields a
            // null response.
            UiResponseMessage responseMessage = null;
            var infoRequest = request as GetInfoRqst;
            if (request != null)
            {
                if (infoRequest != null)
                {
                    // "IsPS3FDT" bypasses this class's GetInfoIdValue override and is answered by
                    // the base implementation; every other id goes to the override.
                    if (infoRequest.InfoId != null && infoRequest.InfoId != "IsPS3FDT")
                    {
                        responseMessage = GetInfoIdValue(infoRequest.InfoId);
                    }
                    else if(infoRequest.InfoId != null && infoRequest.InfoId == "IsPS3FDT")
                    {
                        responseMessage = base.GetInfoIdValue(infoRequest.InfoId);
                    }
                }
                else
                {
                    var invokeCommandRequest = request as PerformActionRqst;
                    if (invokeCommandRequest != null)
                    {
                        responseMessage = ExecuteAction(invokeCommandRequest.ActionId, invokeCommandRequest.Arguments);
                    }
                    else
                    {
                        var setInfoRqst = request as SetInfoRqst;
                        if (setInfoRqst != null)
                        {
                            responseMessage = UpdateCBStatus(setInfoRqst);
                        }
                    }
                }
            }
            return responseMessage;
        }

        /// <summary>
        /// Pushes the checkbox value to the panel as "SET_GET_CB_STATUS"; a null attribute is
        /// reported as false.
        /// </summary>
        void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            bool isSetGetEnabled = attribute != null && attribute.AsBoolean();
            EventInfo synchInfo = new EventInfo(panelId);
            synchInfo.InfoId = "SET_GET_CB_STATUS";
            synchInfo.Value = isSetGetEnabled;
            NotifyHMIEventOccured(new UiEventMessage[] { synchInfo });
        }
        /// <summary>
        /// Returns null for a null or empty id. An id not listed in the switch still gets a
        /// GetInfoRsp, with its Value left unset.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            GetInfoRsp infoRsp = new GetInfoRsp(panelId);
            infoRsp.InfoId = infoId;

            switch (infoId)
            {
                case "GetTestStatus":
                    // Testing is offered only when the drive is synchronized and IsValidSize
                    // accepts it.
                    infoRsp.Value = IsOnline() && IsValidSize();
                    break;
                case "IsExpertLevel":
                    infoRsp.Value = IsExpertLevel();
                    break;
                case "GetBrickValues":
                    infoRsp.Value = ReadBrickParameters();
                    break;
                case "IsBrickLeft":
                    infoRsp.Value = brickPosition.AsString();
                    break;
            }
            return infoRsp;
        }
        /// <summary>
        /// Expects the request value to be an object[] holding exactly one bool, which is written
        /// to the checkbox attribute. Any other shape is ignored, and the method always returns
        /// null.
        /// </summary>
        UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {
            var values = setInfoRqst.Value as object[];
            if (values != null && values.Length == 1)
            {
                bool status = (bool)values[0];
                cbCounterAttrib.ChangeFrom(this, status, true);
            }
            return null;
        }
        /// <summary>
        /// Reads Drive_NCV as a ushort; if parsing fails, num stays 0 and the drive is rejected.
        /// For example, VCAL "4" with NCV 19 is valid, VCAL "3" with NCV 19 is not, and NCV 22 is
        /// valid whatever VCAL is.
        /// </summary>
        bool IsValidSize()
        {
            bool isValidDrive = false;
            if (driveIdentParam != null)
            {
                IExtendedAttribute config = driveIdentParam.GetAttribute("Drive_NCV") as IExtendedAttribute;
                IExtendedAttribute vcalConfig = driveIdentParam.GetAttribute("Drive_VCAL") as IExtendedAttribute;
                if (config != null && vcalConfig != null)
                {
                    ushort num;
                    UInt16.TryParse(((IAttribute)config).AsString(), out num);
                    
                    if (((IAttribute)vcalConfig).AsString().Equals("4") && num > 18)
                    {
                        isValidDrive = true;
                    }
                    else if (num > 21)
                    {
                        isValidDrive = true;
                    }
                }
            }
            return isValidDrive;
        }
        /// <summary>
        /// Both actions first set ThyristorTestDone to true, and both always answer with Success =
        /// true. A failed step shows only in the contents of Result.
        /// </summary>
        PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRspExt rsp;
            if (thyristorGroup != null)
            {
                var testDone = thyristorGroup.GetParameter("ThyristorTestDone").GetAttribute("Value");
                if (testDone != null)
                {
                    ((IAttribute)testDone).ChangeFrom(this, true, true);
                }
            }
            rsp = new PerformActionRspExt(panelId) { Success = true };
            // Arguments are expected as object[] { int controlSelection, int numberOfCells }. With
            // any other shape both stay 0, so no cell is read and the wait time becomes 0.
            if (actionId == "LaunchTestAction")
            {
                if (testInProgressAttribute != null)
                {
                    testInProgressAttribute.ChangeFrom(this, true, true);
                }
                DiagnosticsInfo diagInfo;
                int numberOfCells = 0;
                int controlSelection = 0;
                var valuesObj = arguments as object[];
                if (valuesObj != null && valuesObj.Length == 2)
                {
                    controlSelection = (int)valuesObj[0];
                    numberOfCells = (int)valuesObj[1];
                }
                try
                {
                // The steps run in order: switch the mode to TpValue, write the selection mask to
                // DPBS, write 7 to DIAC, then poll DIAS. Each later step runs only if the previous
                // write completed.
                diagInfo = WriteDiagnosticCommand(eType.Unsigned, ModeParmAdd, TpValue);
                if (diagInfo.State == DiagnosticTestInfo.DiagnosticTestState.Completed)
                {
                    diagInfo = WriteDiagnosticCommand(eType.Unsigned, DPBSParmAdd, (ushort)controlSelection);
                    if (diagInfo.State == DiagnosticTestInfo.DiagnosticTestState.Completed)
                    {
                        diagInfo = WriteDiagnosticCommand(eType.Signed, DiacParmAdd, 7);
                        // The timeout grows with the number of cells; for example, 4 cells give
                        // 120000 ms. It overwrites the field's initial 60000 on every launch.
                        WaitTimeForDiagnosticCompletion = 30000 * numberOfCells;
                        if (!CheckDiagnosticsCompletion())
                        {
                            diagInfo.State = DiagnosticTestInfo.DiagnosticTestState.Error;
                        }
                    }
                }
                // The per-cell readout runs whether or not the steps above completed. Cells are
                // read from numberOfCells down to 1, and a cell is stored only when its own PWBS
                // write completed.
                for (int cellCounter = numberOfCells; cellCounter > 0; cellCounter--)
                {
                    diagInfo = WriteDiagnosticCommand(eType.Unsigned, PWBSParmAdd, (ushort)cellCounter);
                    if (diagInfo.State == DiagnosticTestInfo.DiagnosticTestState.Completed)
                    {
                        uint readData = ReadDiagnosticResult();
                        UpdateBrickExtendedResult(cellCounter, readData, controlSelection);
                    }
                }
                rsp.Result = brickDataInfo;
                }
                finally
                {
                // Runs even if the sequence throws, so the drive is always sent OkValue and the
                // test-in-progress flag is cleared.
                WriteDiagnosticCommand(eType.Unsigned, ModeParmAdd, OkValue);
                if (testInProgressAttribute != null)
                {
                    testInProgressAttribute.ChangeFrom(this, false, true);
                }
                }
            }
            else if (actionId == "GetBrickStatus")
            {
                // Expects a single ushort brick id and looks it up by its decimal string, which is
                // the same key format UpdateBrickExtendedResult uses. An unknown id gives the
                // default result.
                var brickIdObj = arguments as object[];
                if (brickIdObj != null && brickIdObj.Length == 1)
                {
                    ushort brickId = (ushort)brickIdObj[0];
                    string id = brickId.ToString();
                    ThyristorResultInfo resultInfo;
                    brickDataInfo.TryGetValue(id, out resultInfo);
                    rsp.Result = resultInfo;
                }
            }

            return rsp;
        }
        /// <summary>
        /// Updates the result object stored under the cell number in brickDataInfo. Both masks are
        /// written in binary, padded to 16 characters and reversed, so index n holds bit n; cell
        /// numbers are therefore expected to be 1 to 16.
        /// </summary>
        void UpdateBrickExtendedResult(int brickId, uint readData,int brickSelection)
        {
            string id = string.Empty;
            id = brickId.ToString();
            if (brickDataInfo != null)
            {
                ThyristorResultInfo brickInfo = new ThyristorResultInfo();
                brickDataInfo.TryGetValue(id, out brickInfo);
                // For example, readData 19 is "10011", so bits 0, 1 and 4 are set. Bit 4 takes
                // priority and the cell is reported as discharging failed.
                char[] bitMask = Convert.ToString(readData, 2).PadLeft(16, '0').ToCharArray();
                Array.Reverse(bitMask);
                char[] brickSelectionMask = Convert.ToString(brickSelection, 2).PadLeft(16, '0').ToCharArray();
                Array.Reverse(brickSelectionMask);
                if (brickInfo != null && brickSelectionMask[brickId - 1] != '1')
                {
                    // With bit 4 clear, bit 0 gives the overall result and bits 1 to 3 give T1 to
                    // T3. For example, readData 6 (binary 110) gives OK, OPEN, OPEN, OK.
                    if (bitMask[4] == '1')
                    {
                        brickInfo.BrickResult = "Discharging Failed - Check Motor Connection";
                        brickInfo.T1 = "Test Not possible (Discharging Failed)";
                        brickInfo.T2 = "Test Not possible (Discharging Failed)";
                        brickInfo.T3 = "Test Not possible (Discharging Failed)";
                    }
                    else
                    {
                        brickInfo.BrickResult = bitMask[0] == '0' ? "OK" : "NOK";
                        brickInfo.T1 = bitMask[1] == '0' ? "OK" : "OPEN";
                        brickInfo.T2 = bitMask[2] == '0' ? "OK" : "OPEN";
                        brickInfo.T3 = bitMask[3] == '0' ? "OK" : "OPEN";
                    }
                }
                else if (brickInfo != null && brickSelectionMask[brickId - 1] == '1')
                {
                    brickInfo.BrickResult = "Not Tested";
                    brickInfo.T1 = "Not Tested";
                    brickInfo.T2 = "Not Tested";
                    brickInfo.T3 = "Not Tested";
                }
            }
        }
        /// <summary>
        /// Copies the overall result and the three thyristor values of a DiagnosticsInfo into the
        /// model group's parameters as strings, writing each one through ChangeFrom.
        /// </summary>
        void UpdateResultInModel(DiagnosticsInfo diagInfo)
        {
            if (thyristorGroup != null)
            {
                IExtendedAttribute exValue = thyristorGroup.GetParameter("Thyristor Test Result").GetAttribute("Value");
                string result = diagInfo.TestResult.ToString();
                ((IAttribute)exValue).ChangeFrom(this, result, true);

                result = string.Empty;
                exValue = thyristorGroup.GetParameter("Thyristor 1").GetAttribute("Value");
                result = diagInfo.Thyristor1.ToString();
                ((IAttribute)exValue).ChangeFrom(this, result, true);

                result = string.Empty;
                exValue = thyristorGroup.GetParameter("Thyristor 2").GetAttribute("Value");
                result = diagInfo.Thyristor2.ToString();
                ((IAttribute)exValue).ChangeFrom(this, result, true);

                result = string.Empty;
                exValue = thyristorGroup.GetParameter("Thyristor 3").GetAttribute("Value");
                result = diagInfo.Thyristor3.ToString();
                ((IAttribute)exValue).ChangeFrom(this, result, true);
            }
        }
        /// <summary>
        /// Reads PBM8 in one non-consistent read. It returns 0 when the device is missing or in
        /// timeout, when the read reports failure, or when no record comes back; 0 is the same
        /// value as a result word with no bits set.
        /// </summary>
        uint ReadDiagnosticResult()
        {
            uint value = 0;
            // Check device state and protocol error.
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
                var parameters = new object[] { PBM8ParmAdd };
                // Read if the error is raised.
                object[] result = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(
                    "ReadParamsNonCons", parameters);
                if (result != null && result.Length == 2)
                {
                    if (result[0] is bool && (bool)result[0])
                    {
                        var dataRecord = (ReadParamResult[])result[1];
                        if (dataRecord != null && dataRecord.Length > 0)
                        {
                            value = dataRecord[0].value;
                        }
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Adds one entry to the shared _writeParams, sends it, and clears the dictionary in
        /// finally, so each call sends only its own parameter and a repeated address never hits a
        /// duplicate key. Exceptions are swallowed and reported as Error state.
        /// </summary>
        DiagnosticsInfo WriteDiagnosticCommand(eType type, UInt16 adress, UInt16 value)
        {
            DiagnosticsInfo info = new DiagnosticsInfo();
            bool writeCompleted = false;
            try
            {
                _writeParams.Add(adress, new WriteParamArgs { type = type, value = value });
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] result = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(
                        "WriteParamsNonCons", new object[] { _writeParams });
                    if (result != null && result.Length == 2)
                    {
                        // The write counts as completed only when the reply holds a bool flag and
                        // an eReadWriteParam[] and the flag is true; a device in timeout also
                        // leaves it at Error.
                        if (result[0] is bool && result[1] is eReadWriteParam[])
                        {
                            // write command is completed only when no error occurs
                            writeCompleted = (bool)result[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _writeParams.Clear();
                info.State = writeCompleted
                    ? DiagnosticTestInfo.DiagnosticTestState.Completed
                    : DiagnosticTestInfo.DiagnosticTestState.Error;
            }
            return info;
        }
        /// <summary>
        /// Polls DIAS every WaitTimeBetweenDiagnosticCompletionChecks ms until it reads 2 or
        /// WaitTimeForDiagnosticCompletion ms have passed. It stops early when a read reports a
        /// protocol error. Because this is a do-while, a zero wait time still polls at least once.
        /// </summary>
        bool CheckDiagnosticsCompletion()
        {
            bool isCompleted = false;

            int timeRemaining = WaitTimeForDiagnosticCompletion;
            var start = Environment.TickCount;

            // Check if the diagnostics command is completed or if it already timed out.
            do
            {
                // Check device state and protocol error.
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    object[] parameters = new object[] { DiasParmAdd };
                    // Read if the error is raised.
                    object[] result = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(
                        "ReadParamsNonCons", parameters);
                    if (result != null && result.Length == 2 && result[0] is bool)
                    {
                        if (!(bool)result[0])
                        {
                            // protocol error is set, breaking from waiting
                            break;
                        }
                        var dataRecord = (ReadParamResult[])result[1];
                        if (dataRecord != null)
                        {
                            var resultValue = dataRecord[0].value;
                            // The drive parameter indicates Completed state.
                            if (resultValue == 2)
                            {
                                isCompleted = true;
                            }
                        }
                    }
                }
                // Elapsed time comes from Environment.TickCount deltas. Subtracting start keeps
                // the difference correct across tick-count wrap-around, as long as the wait is
                // shorter than the wrap period.
                timeRemaining = WaitTimeForDiagnosticCompletion - (Environment.TickCount - start);
                if (!isCompleted)
                {
                    Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                }
            } while ((timeRemaining >= 0) && !isCompleted);

            return isCompleted;
        }
        #endregion

        #region FIELDS
        private IAttribute _synchronizedAttribute;
        /// <summary>
        /// A scratch buffer shared by every WriteDiagnosticCommand call; it holds at most one entry
        /// and is emptied after each write.
        /// </summary>
        private readonly Dictionary<ushort, WriteParamArgs> _writeParams = new Dictionary<ushort, WriteParamArgs>();
        /// <summary>
        /// Completion timeout in milliseconds, reset to 30000 per cell at each launch.
        /// </summary>
        private int WaitTimeForDiagnosticCompletion = 60000;
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;

        private IDeviceBrick _deviceBrick;
        private ISystemDevice systemDevice;
        private IParameter driveIdentParam;
        private IAttribute testInProgressAttribute;
        private IAttribute cbCounterAttrib;
        private IGroup thyristorGroup;
        private IAttribute passwordLevel;
        private IParameter pwicParameter;
        private IParameter pwrcParameter;
        private IParameter bfacParameter;
        private IConfiguration ramConfiguration;
        IAttribute driveSizeAttribute;
        /// <summary>
        /// Thyristor results keyed by cell number as a decimal string, filled by
        /// UpdateBrickExtendedResult and returned whole as a launch's Result.
        /// </summary>
        private Dictionary<string, ThyristorResultInfo> brickDataInfo;

        private IAttribute brickPosition;

        #endregion Fields
    }
}
