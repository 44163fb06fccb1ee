/*
 * Runs the drive's supply voltage auto test for a sketch view panel and answers the panel's
 * queries about it. InitializePresenter looks up the drive device, the system device and the
 * Environment parameters, and subscribes to three attributes whose changes are pushed to the panel
 * as EventInfo messages; ReleasePresenter removes those subscriptions. TreatCurrentRequest routes
 * GetInfoRqst to GetInfoIdValue, PerformActionRqst to ExecuteAction and SetInfoRqst to
 * UpdateCBStatus. ExecuteAction switches the drive's mode parameter, writes two diagnostic
 * commands through WriteDiagnosticCommand, waits on each with CheckDiagnosticsCompletion, reads
 * the supply results with ReadDiagnosticResult and writes them as text into supply control
 * parameters, then restores the mode parameter even when an exception escapes. Every device read
 * or write goes through the device brick's ProtocolsManager and is skipped while it reports a
 * timeout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CommonDtmShared.Services;
using static CommonDtmShared.Services.CommParameterEnums;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using UIMessagesLibrary.UISpecificMessages;
using GetInfoRsp = UIMessagesLibrary.UISpecificMessages.GetInfoRsp;
using PerformActionRspExt = UIMessagesLibrary.UISpecificMessages.PerformActionRspExt;
using UiEventMessage = KernelInterfaces.Techno.UiEventMessage;
using UiRequestMessage = KernelInterfaces.Techno.UiRequestMessage;
using UiResponseMessage = KernelInterfaces.Techno.UiResponseMessage;

namespace ZalreRel.Services.DriveAutoTest
{
    /// <summary>
    /// Keeps the attributes looked up in InitializePresenter until ReleasePresenter; the handlers
    /// and info queries treat a missing attribute as false or empty, while ExecuteAction,
    /// UpdateCBStatus and GetIgbtPrecondition use theirs directly.
    /// </summary>
    public class DriveAutoTestBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Map of address to write arguments handed to WriteParamsNonCons; WriteDiagnosticCommand
        /// fills it with one entry and clears it in its finally block, so it is empty between
        /// calls.
        /// </summary>
        private readonly Dictionary<ushort, WriteParamArgs> _writeParams = new Dictionary<ushort, WriteParamArgs>();

        #region Constants

        /// <summary>
        /// Drive parameter addresses: DiacParmAdd receives the diagnostic command, DiasParmAdd is
        /// polled for completion, and the Sucd, SUP, Supd and Sup addresses are read back for
        /// results.
        /// </summary>
        private const ushort DiacParmAdd = 13702;
        private const ushort DiasParmAdd = 13728;
        private const ushort SucdParmAdd = 13724;
        /// <summary>
        /// ModeParmAdd is written with TpValue before the diagnostic commands and with OkValue in
        /// ExecuteAction's finally block.
        /// </summary>
        private const ushort ModeParmAdd = 1500;
        private const ushort OkValue = 20299;
        private const ushort TpValue = 21584;
        private const ushort Sup1ParamAdd = 13742;
        private const ushort Sup5ParamAdd = 13746;
        private const ushort SUP2ParamAdd = 13743;
        private const ushort SUP3ParamAdd = 13744;
        private const ushort SUP4ParamAdd = 13745;
        private const ushort SupdParmAdd = 13725;
        /// <summary>
        /// Prefixed with the domain id and '#' to find the drive device brick.
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Upper bound in milliseconds for one CheckDiagnosticsCompletion poll loop.
        /// </summary>
        private const int WaitTimeForDiagnosticCompletion = 10000;
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
        /// <summary>
        /// The drive counts as online when this attribute's string value equals
        /// SynchronizedAttributeEnumYes.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
        private const string SynchronizedAttributeEnumYes = "YES";
        /// <summary>
        /// {0} is replaced by the domain id using the invariant culture.
        /// </summary>
        private const string SystemBrickPath = "{0}#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Appended directly to the domain id, so it carries its own leading '#'.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        #endregion Constants

        #region Fields

        private IAttribute _synchronizedAttribute;

        /// <summary>
        /// Sleep in milliseconds between two reads of DiasParmAdd, giving about 100 polls in the
        /// 10000 ms window when each read returns quickly.
        /// </summary>
        private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;

        private IDeviceBrick _deviceBrick;

        private IAttribute testInProgressAttribute;

        /// <summary>
        /// Group holding SupplyTestDone and the supply control result parameters; ExecuteAction and
        /// UpdateTestResultInModel touch it only when it is not null.
        /// </summary>
        private IGroup supplyControlGroup;

        /// <summary>
        /// Maintenance report checkbox value of the device model; written by UpdateCBStatus and
        /// followed by cbCounterAttrib_ValueChanged.
        /// </summary>
        private IAttribute cbCounterAttrib;

        /// <summary>
        /// Environment service password level, compared as text with PasswordLevel.Expert.
        /// </summary>
        private IAttribute passwordLevel;

        /// <summary>
        /// Drive family from the system topology, returned as text by GetFamilyInfo.
        /// </summary>
        private IAttribute familyAttribute;
        #endregion

        #region  Private Methods

        /// <summary>
        /// Pushes the auto test progress flag to the panel as a TestInprogress event; a null
        /// attribute is reported as false.
        /// </summary>
        private void testInProgressAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            bool status = false;

            if(attribute != null)
            {
                status = attribute.AsBoolean();
            }        

            var uiEvent = new EventInfo(panelId)
            {
                InfoId = "TestInprogress",
                Value = status
            };
            NotifyHMIEventOccured(new UiEventMessage[] { uiEvent });
        }

        /// <summary>
        /// Pushes the maintenance report checkbox state as SET_GET_CB_STATUS, false when the
        /// attribute is null.
        /// </summary>
        private void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
        {
            var status = attribute != null && attribute.AsBoolean();

            var uiEvent = new EventInfo(panelId)
            {
                InfoId = "SET_GET_CB_STATUS",
                Value = status
            };
            NotifyHMIEventOccured(new UiEventMessage[] { uiEvent });
        }

        /// <summary>
        /// Finds the drive device, the maintenance report's supply test checkbox, the drive's family (topology)
        /// and the Environment states (synchronized, auto test in progress, service password level); follows the
        /// synchronized state, the test in progress and the checkbox, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // If no element is found the field stays null, and the null checks before each device
            // call then skip the call.
            _deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            // Each null-conditional step leaves cbCounterAttrib null when any level of model,
            // configuration or parameter is missing.
            cbCounterAttrib = _deviceBrick?.ParametersManager?.GetModel(DEVICE_PARAMETERS_MODEL)?.GetConfiguration("MaintenanceReportCfg")
                ?.GetParameter("CBSupplyTest")?.GetAttribute("Value");
            var system = kernel.ElementsProvider.GetElement<IDeviceBrick>(string.Format(CultureInfo.InvariantCulture, SystemBrickPath, kernel.DomainId));
            familyAttribute = system?.ParametersManager?.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Family");
            // Environment states come from the system device's extra data parameter model; a
            // missing brick leaves all three Environment attributes null.
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            testInProgressAttribute = environment?.GetAttribute(TestInProgress);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            // Subscribe only to attributes that were found; ReleasePresenter unsubscribes the same
            // ones so the attributes no longer hold a reference to this presenter.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ValueChanged += testInProgressAttribute_ValueChanged;
            }
            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
            }
            // Base initialization runs after the attributes are set, and its result becomes this
            // method's result.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Removes the three handlers added by InitializePresenter before base release; removing a
        /// .NET event handler that was never added does nothing.
        /// </summary>
        public override bool ReleasePresenter()
        {
            // Release the attributes.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            
            if (testInProgressAttribute != null)
            {
                testInProgressAttribute.ValueChanged -= testInProgressAttribute_ValueChanged;
            }

            if (cbCounterAttrib != null)
            {
                cbCounterAttrib.ValueChanged -= cbCounterAttrib_ValueChanged;
            }
            
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Sends SetTestStatus true only when the attribute reads exactly YES; any other text or a
        /// null attribute sends false.
        /// </summary>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool status = false;

            if (attribute != null)
            {
                status = attribute.AsString() == SynchronizedAttributeEnumYes;
            }

            var uiEvent = new EventInfo(panelId)
            {
                InfoId = "SetTestStatus",
                Value = status
            };
            NotifyHMIEventOccured(new UiEventMessage[] { uiEvent });
        }
        
        /// <summary>
        /// Pull counterpart of SynchronizedAttributeValueChanged, answering GetTestStatus; false
        /// when the attribute was not found.
        /// </summary>
        private bool IsOnline()
        {
            var status = false;
            if (_synchronizedAttribute != null)
            {
                status = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return status;
        }

        private bool IsExpertLevel()
        {
            var status = false;            

            if(passwordLevel != null)
            {
                // Compares the attribute's text with the enum member name, so only text equal to
                // that name, with the same case, gives true.
                status = passwordLevel.AsString().Equals(PasswordLevel.Expert.ToString());
            }

            return status;
        }

        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Handles three request kinds; any other request returns null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            switch (request)
            {
                case GetInfoRqst getInfoRqst:
                    {
                        // A null InfoId matches no branch and leaves response null; IsPS3FDT is
                        // answered by the base presenter and every other id by the override below.
                        if (getInfoRqst.InfoId != null && getInfoRqst.InfoId != "IsPS3FDT")
                        {
                            response = GetInfoIdValue(getInfoRqst.InfoId);
                        }
                        else if (getInfoRqst.InfoId != null && getInfoRqst.InfoId == "IsPS3FDT")
                        {
                            response = base.GetInfoIdValue(getInfoRqst.InfoId);
                        }
                        else if (getInfoRqst.InfoId != null && getInfoRqst.InfoId == "IGBTPreCondition")
                        {
                            response = GetInfoIdValue(getInfoRqst.InfoId);
                        }
                        break;
                    }
        
                // ExecuteAction runs the whole test on the calling thread, so this call can block
                // for up to two completion waits of 10000 ms plus communication time.
                case PerformActionRqst performActionRqst:
                    {
                        response = ExecuteAction(performActionRqst.ActionId, performActionRqst.Arguments);
                        break;
                    }
                case SetInfoRqst setInfo:
                    {
                        response = UpdateCBStatus(setInfo);
                        break;
                    }
            }

            return response;
        }

        /// <summary>
        /// Returns null for a null or empty id; an id not in the switch still returns a GetInfoRsp
        /// with only InfoId set.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var response = new GetInfoRsp(panelId) { InfoId = infoId };

            switch (infoId)
            {
                case "GetTestStatus":
                    {
                        response.Value = IsOnline();
                        break;
                    }
                case "IGBTPreCondition":
                    {
                        response.Value = GetIgbtPrecondition();
                        break;
                    }
                case "IsExpertLevel":
                    {
                        response.Value = IsExpertLevel();
                        break;
                    }
                case "GetFamilyInfo":
                    {
                        response.Value = GetFamilyInfo();
                        break;
                    }
            }

            return response;
        }

        /// <summary>
        /// Returns an empty string when the family attribute was not found.
        /// </summary>
        private string GetFamilyInfo()
        {
            var familyConditon = string.Empty;
            if(familyAttribute != null)
            {
                familyConditon = familyAttribute.AsString();
            }            
            return familyConditon;
        }

        /// <summary>
        /// Acts only on an object array with exactly one element, which is cast to bool and written
        /// into the checkbox attribute found in InitializePresenter; the method always returns
        /// null.
        /// </summary>
        private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
        {           

            if(setInfoRqst.Value is object[] objectArray && objectArray.Length == 1)
            {
                var status = (bool)objectArray[0];
                cbCounterAttrib.ChangeFrom(this, status, true);
            }

            return null;
        }

        /// <summary>
        /// Returns true only when the multimeter test is marked completed and its result is not
        /// NotPassed.
        /// </summary>
        private bool GetIgbtPrecondition()
        {
            bool result = true;

            // Walks the model chain without null checks, so the device brick and every level down
            // to both Value attributes must exist.
            var multimeterTestComplted = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
                                                                       .GetConfiguration("MaintenanceReportCfg")
                                                                       .GetParameter("MultimeterTestCompleted")
                                                                       .GetAttribute("Value");

            var multimeterTestResult = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
                                                                     .GetConfiguration("MaintenanceReportCfg")
                                                                     .GetParameter("MultimeterTestRes")
                                                                     .GetAttribute("Value");
            // The assignment stores the completed flag in result before the comparison: not
            // completed gives false, completed with NotPassed gives false, completed with any
            // other result text keeps true.
            if ((result = multimeterTestComplted.AsBoolean()) && 
                  multimeterTestResult.AsString() == DriveTestResult.NotPassed.ToString())
            {
                result = false;
                return result;
            }
            return result;
        }

        private PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            // testInProgressAttribute must have been found in InitializePresenter, since it is
            // used here without a null check.
            testInProgressAttribute.ChangeFrom(this, true);

            ushort diacValue;

            DiagnosticsInfo diagnosticInfo;            

            // Marks the supply test as done before running it, only if the group and its Value
            // attribute exist.
            if (supplyControlGroup != null)
            {
                var attribute = supplyControlGroup.GetParameter("SupplyTestDone").GetAttribute("Value");
                if(attribute != null)
                {
                    attribute.ChangeFrom(this, true, true);
                }                
            }

            // Success is always true; the test outcome travels in Result as the DiagnosticsInfo.
            var response = new PerformActionRspExt(panelId)
            {
                Success = true
            };


            try
            {
            diacValue = (ushort)DiagnosticCommandCode.Hv24V;

            // The commands are sent only if switching the mode parameter to TpValue succeeded;
            // otherwise the read below still runs and Result keeps the WriteFailure state.
            diagnosticInfo = WriteDiagnosticCommand(eType.W16, ModeParmAdd, TpValue);

            if(diagnosticInfo.State == DiagnosticTestInfo.DiagnosticTestState.Written)
            {
                // First command is Hv24V, then wait until DiasParmAdd reports completion or the
                // 10000 ms window passes.
                diagnosticInfo = WriteDiagnosticCommand(eType.Res, DiacParmAdd, diacValue);

                if (!CheckDiagnosticsCompletion())
                {
                    diagnosticInfo.State = DiagnosticTestInfo.DiagnosticTestState.WriteFailure;
                }

                // Second command is GateCmd, with its own completion wait.
                diacValue = (ushort)DiagnosticCommandCode.GateCmd;

                diagnosticInfo = WriteDiagnosticCommand(eType.Res, DiacParmAdd, diacValue);

                if (!CheckDiagnosticsCompletion())
                {
                    diagnosticInfo.State = DiagnosticTestInfo.DiagnosticTestState.WriteFailure;
                }
            }


            // Results are read and written into the model whatever state the writes ended in.
            diagnosticInfo = ReadDiagnosticResult(diagnosticInfo);

            UpdateTestResultInModel(diagnosticInfo);

            response.Result = diagnosticInfo;
            }
            finally
            {
            // Runs even when an exception escapes the try block, so the mode parameter is set back
            // to OkValue and the progress flag is cleared; the outcome of this write is not
            // checked.
            WriteDiagnosticCommand(eType.W16, ModeParmAdd, OkValue);            

            testInProgressAttribute.ChangeFrom(this, false);
            }

            return response;
        }

        /// <summary>
        /// Writes each supply as 'Status-ValueV' text, for example status Passed with Value24V '24'
        /// gives 'Passed-24V'; nothing is written when the group is missing.
        /// </summary>
        private void UpdateTestResultInModel(DiagnosticsInfo diagInfo)
        {
            if(supplyControlGroup != null)
            {
                // All five parameters must exist in the group, since each GetParameter result is
                // used without a null check.
                var supplycontrol24 = supplyControlGroup.GetParameter("24V Supply Control").GetAttribute("Value");
                var valueToCheckfor = diagInfo.Status24V + "-" + diagInfo.Value24V + "V";
                supplycontrol24.ChangeFrom(this, valueToCheckfor, true);

                valueToCheckfor = string.Empty;
                var supplyControl13 = supplyControlGroup.GetParameter("13V Supply Control").GetAttribute("Value");
                valueToCheckfor = diagInfo.Status13V + "-" + diagInfo.Value13V + "V";
                supplyControl13.ChangeFrom(this, valueToCheckfor, true);

                valueToCheckfor = string.Empty;
                var supplyControl5 = supplyControlGroup.GetParameter("5V Supply Control").GetAttribute("Value");
                valueToCheckfor = diagInfo.Status5V + "-" + diagInfo.Value5V + "V";
                supplyControl5.ChangeFrom(this, valueToCheckfor, true);

                valueToCheckfor = string.Empty;
                var supplycontrolPower = supplyControlGroup.GetParameter("24V Supply Power").GetAttribute("Value");
                valueToCheckfor = diagInfo.Status24VPower + "-" + diagInfo.Value24VPower + "V";
                supplycontrolPower.ChangeFrom(this, valueToCheckfor, true);

                valueToCheckfor = string.Empty;
                var supplyControlCustPower = supplyControlGroup.GetParameter("24V Customer Supply").GetAttribute("Value");
                valueToCheckfor = diagInfo.Status24VCustPower + "-" + diagInfo.Value24VCustomer + "V";
                supplyControlCustPower.ChangeFrom(this, valueToCheckfor, true);
            }

        }

        /// <summary>
        /// Reads SupdParmAdd, Sup1ParamAdd and Sup5ParamAdd and needs at least three results; bit 0
        /// of the first and second results sets the 24V power and customer statuses, a set bit
        /// meaning Failed, and the second and third raw values divided by ten are stored as {
        /// customer, power }.
        /// </summary>
        private DiagnosticsInfo ReadDiagnosticResultSupplyPower(DiagnosticsInfo diagInfo)
        {      
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
                //Response is an array [0] = status and [1] will have the values.
                var response = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", SupdParmAdd, Sup1ParamAdd, Sup5ParamAdd);

                if (response != null && response.Length == 2 && response[0] is bool && (bool)response[0])
                {
                    var paramResults = (ReadParamResult[])response[1];

                    if (paramResults != null && paramResults.Length > 2)
                    {                      
                        var diacResUnit = paramResults[0].value;
                        diagInfo.Status24VPower = (diacResUnit & 0x1) != 0x1 ? DiagnosticTestInfo.TestStatus.Passed : DiagnosticTestInfo.TestStatus.Failed;

                        var diacResUnit2 = paramResults[1].value;
                        diagInfo.Status24VCustPower = (diacResUnit2 & 0x1) != 0x1 ? DiagnosticTestInfo.TestStatus.Passed : DiagnosticTestInfo.TestStatus.Failed;

                        var value24VPower = Convert.ToDouble(paramResults[1].value) / 10.0;
                        var value24VCust = Convert.ToDouble(paramResults[2].value) / 10.0;

                        diagInfo.DiagnosticResult = new object[] { value24VCust, value24VPower };
                    }
                }
            }

            return diagInfo;
        }

        /// <summary>
        /// Reads seven parameters in one ReadParamsNonCons call; on timeout, a false status or
        /// fewer than seven results the DiagnosticsInfo comes back unchanged.
        /// </summary>
        private DiagnosticsInfo ReadDiagnosticResult(DiagnosticsInfo diagInfo)
        {            
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
                //Response is an array [0] = status and [1] will have the values.
                var response = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", SucdParmAdd, SUP2ParamAdd,
                                                                                         SUP3ParamAdd, SUP4ParamAdd, SupdParmAdd,
                                                                                         Sup1ParamAdd, Sup5ParamAdd);

                // The reply must be a two-element array whose first element is a true bool; the
                // second element is then cast to ReadParamResult[].
                if (response != null && response.Length == 2 && response[0] is bool && (bool)response[0])
                {
                    var paramResults = (ReadParamResult[])response[1];

                    if (paramResults != null && paramResults.Length > 6)
                    {
                        
                        // Results are taken in request order; index 0 is a status bit field with
                        // bit 0 for 24V, bit 1 for 13V and bit 2 for 5V, a set bit meaning Failed.
                        // For example raw 0x2 gives 24V Passed, 13V Failed, 5V Passed.
                        var diacResUnit = paramResults[0].value;

                        // Raw values are tenths of a volt: raw 240 becomes 24, formatted with the
                        // current culture, unlike the two power values below, which use the
                        // invariant culture.
                        diagInfo.Value24V = (Convert.ToDouble(paramResults[1].value) / 10.0).ToString();
                        diagInfo.Value13V = (Convert.ToDouble(paramResults[2].value) / 10.0).ToString();
                        diagInfo.Value5V = (Convert.ToDouble(paramResults[3].value) / 10.0).ToString();

                        diagInfo.Status24V = (diacResUnit & 0x1) != 0x1 ? DiagnosticTestInfo.TestStatus.Passed : DiagnosticTestInfo.TestStatus.Failed;
                        diagInfo.Status13V = (diacResUnit & 0x2) != 0x2 ? DiagnosticTestInfo.TestStatus.Passed : DiagnosticTestInfo.TestStatus.Failed;
                        diagInfo.Status5V = (diacResUnit & 0x4) != 0x4 ? DiagnosticTestInfo.TestStatus.Passed : DiagnosticTestInfo.TestStatus.Failed;

                        // Index 4, read from SupdParmAdd, holds the 24V power status in bit 0.
                        var diacResUnit2 = paramResults[4].value;
                        diagInfo.Status24VPower = (diacResUnit2 & 0x1) != 0x1 ? DiagnosticTestInfo.TestStatus.Passed : DiagnosticTestInfo.TestStatus.Failed;

                        // Index 6 (Sup5ParamAdd) is the 24V power value and index 5 (Sup1ParamAdd)
                        // the customer 24V value, both in tenths of a volt.
                        var value24VPower = Convert.ToDouble(paramResults[6].value) / 10.0;
                        var value24VCust = Convert.ToDouble(paramResults[5].value) / 10.0;

                        diagInfo.Value24VPower = value24VPower.ToString(CultureInfo.InvariantCulture);
                        diagInfo.Value24VCustomer = value24VCust.ToString(CultureInfo.InvariantCulture);

                        // Customer supply passes from 18.0 up to but not including 30.5 volts: raw
                        // 180 gives 18.0 and Passed, raw 179 gives 17.9 and OutOfRange, raw 305
                        // gives 30.5 and OutOfRange.
                        diagInfo.Status24VCustPower = (value24VCust >= 30.5 ||
                                                       value24VCust < 18.0) ? DiagnosticTestInfo.TestStatus.OutOfRange 
                                                                                : DiagnosticTestInfo.TestStatus.Passed;
                    }
                }
            }
            return diagInfo;
        }


        /// <summary>
        /// Sends a single write and reports Written only when the service returns true with an
        /// eReadWriteParam[] payload; timeout, a null device brick, an unexpected reply or any
        /// exception gives WriteFailure.
        /// </summary>
        private DiagnosticsInfo WriteDiagnosticCommand(eType type, ushort adress, ushort value)
        {
            var diagnosticsInfo = new DiagnosticsInfo();
            var result = false;

            try
            {               
                // Add throws if the address is already present; clearing the map in finally keeps
                // it empty for the next call.
                _writeParams.Add(adress, new WriteParamArgs()
                {
                    type = type,
                    value = value,
                });

                //Response is an array [0] = status and [1] will have the values.
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    var response = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", _writeParams);
                       
                    if (response != null && response.Length == 2 && response[0] is bool && response[1] is eReadWriteParam[])
                    {
                        result = (bool)response[0];
                    }
                }
            }
            catch (Exception)
            {
               
            }
            finally
            {
                _writeParams.Clear();
                diagnosticsInfo.State = result ? DiagnosticTestInfo.DiagnosticTestState.Written
                                               : DiagnosticTestInfo.DiagnosticTestState.WriteFailure;
            }

            return diagnosticsInfo;
        }

        /// <summary>
        /// Polls DiasParmAdd until its first result equals DiagnosticsStatus.Completed and then
        /// returns true; returns false when the 10000 ms window passes, or at once when the read
        /// service reports false.
        /// </summary>
        private bool CheckDiagnosticsCompletion()
        {
            var result = false;

            var waitTime = WaitTimeForDiagnosticCompletion;
            // Environment.TickCount counts milliseconds, and the subtraction below stays correct
            // across its wraparound in the default unchecked context.
            var start = Environment.TickCount;
            do
            {
                if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    //Response is an array [0] = status and [1] will have the values.
                    var response = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", DiasParmAdd);

                    if (response != null && response.Length == 2 && response[0] is bool)
                    {
                        if ((bool)response[0])
                        {
                            var paramResults = (ReadParamResult[])response[1];
                            if (paramResults != null)
                            {
                                if (paramResults[0].value == (ushort)DiagnosticsStatus.Completed)
                                {
                                    result = true;
                                }

                                // Sleeps only after a successful read that is not yet complete.
                                if (!result)
                                {
                                    Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Remaining time: with 10001 ms elapsed, 10000 - 10001 = -1 ends the loop, while
                // at exactly 10000 ms elapsed one more poll still runs.
                waitTime = WaitTimeForDiagnosticCompletion - (Environment.TickCount - start);
            } while (waitTime >= 0 && !result);
            return result;
        }

        #endregion Public Methods

    }
}
