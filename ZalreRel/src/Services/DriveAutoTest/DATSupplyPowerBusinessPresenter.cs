/*
 * Runs the drive's power-supply diagnostic on request and reports the environment's synchronized
 * state to the panel. ExecuteAction raises the auto-test-in-progress flag, writes the mode
 * parameter and starts the diagnostic. It then polls the status parameter until completion or
 * until 10 seconds pass, and reads the supply parameters into a DiagnosticsInfo. Finally it
 * restores the mode and clears the flag. Every write goes through the shared _writeParams
 * dictionary, which WriteDiagnosticCommand fills with one entry and empties again. Changes of the
 * synchronized attribute are pushed as SetTestStatus events, and GetTestStatus answers the same
 * test on demand.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommonDtmShared.Services;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.Services.DriveAutoTest
{
   public class DATSupplyPowerBusinessPresenter : SketchViewBaseBusinessPresenter
   {
      private const ushort DiacParmAdd = 13702;
      private const ushort DiasParmAdd = 13728;
      private const ushort SupdParmAdd = 13725;
      private const ushort ModeParmAdd = 1500;
      private const ushort Sup1ParamAdd = 13742;
      private const ushort Sup5ParamAdd = 13746;

      private const ushort OkValue = 0x4F4B;
      private const ushort TpValue = 0x5450;
      private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
      private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
      /// <summary>
      /// Polling budget: up to 10000 ms in total, checked every
      /// WaitTimeBetweenDiagnosticCompletionChecks ms.
      /// </summary>
      private const int WaitTimeForDiagnosticCompletion = 10000;
      private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

      private const string TestInProgress = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress";
      private const string SynchronizedAttributeEnumYes = "YES";
      private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
      private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
      private IAttribute _synchronizedAttribute;

      /// <summary>
      /// Holds the single address and value of the write in progress. WriteDiagnosticCommand clears
      /// it in finally, so a later write to the same address does not hit a duplicate key.
      /// </summary>
      private readonly Dictionary<ushort, WriteParamArgs> _writeParams = new Dictionary<ushort, WriteParamArgs>();
      private const int WaitTimeBetweenDiagnosticCompletionChecks = 100;
      private IDeviceBrick _deviceBrick;

      private IAttribute testInProgressAttribute;
      private ParametersManager.Valorizations.Groups.IGroup supplyControlGroup;
      /// <summary>
      /// Sends SetTestStatus true only when the synchronized attribute reads exactly "YES";
      /// anything else, or a null attribute, sends false.
      /// </summary>
      private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
      {
         var val = false;
         if (attribute != null)
         {
            val = attribute.AsString() == SynchronizedAttributeEnumYes;
         }

         var eventInfo = new EventInfo(panelId) { InfoId = "SetTestStatus", Value = val };
         NotifyHMIEventOccured(new[] { eventInfo });
      }

      private bool IsOnline()
      {
         var val = false;
         if (_synchronizedAttribute != null)
         {
            val = _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
         }
         return val;
      }

      /// <summary>
      /// Finds the drive device and the Environment states (synchronized, auto test in progress) and
      /// follows the synchronized state.
      /// </summary>
      public override bool InitializePresenter(string id)
      {
         _deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
         var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
         // The null-conditional leaves both attributes null when the environment brick is missing.
         // Then nothing is subscribed and IsOnline answers false.
         _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
         testInProgressAttribute = environment?.GetAttribute(TestInProgress);
         if (_synchronizedAttribute != null)
         {
            _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
         }
         return base.InitializePresenter(id);
      }

      /// <summary>
      /// GetInfo returns at once, with IsPS3FDT handled by the base class. PerformAction runs the
      /// diagnostic. Any other request type, including SetInfo, returns null.
      /// </summary>
      public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
      {
         UiResponseMessage response = null;

         if (request != null)
         {
            var getInfoRequest = request as UIMessagesLibrary.UISpecificMessages.GetInfoRqst;
            if (getInfoRequest != null)
            {
               // Exception for the Expert Level. Should not be moved because hybrid device
               // include also multi_test_widget in ps3. The const string defined local for the moment, not modified in UITypeEnumeration
               // because of the delivered nof files and necessity of Autotest Maintenance Report for all TFDT Engineering devices.
               if (getInfoRequest.InfoId != null && getInfoRequest.InfoId == "IsPS3FDT")
               {
                  response = base.GetInfoIdValue(getInfoRequest.InfoId);
               }
               else
               {
                  response = GetInfoIdValue(getInfoRequest.InfoId);
               }
               return response;
            }

            var performActionRequest = request as PerformActionRqst;
            if (performActionRequest != null)
            {
               response = ExecuteAction(performActionRequest.ActionId, performActionRequest.Arguments);
            }
         }
         return response;
      }


      /// <summary>
      /// Only GetTestStatus gets a value; other non-empty ids return a response with Value
      /// unassigned.
      /// </summary>
      protected override UiResponseMessage GetInfoIdValue(string infoId)
      {
         if (string.IsNullOrEmpty(infoId))
         {
            return null;
         }

         var getInfoResponse = new UIMessagesLibrary.UISpecificMessages.GetInfoRsp(panelId) { InfoId = infoId };

         if (infoId.Equals("GetTestStatus"))
         {
            getInfoResponse.Value = IsOnline();
         }

         return getInfoResponse;
      }

      private PerformActionRspExt ExecuteAction(string actionId, object arguments)
      {
         // The test-in-progress flag is set before any write and cleared in finally, so it drops
         // even if a step throws.
         testInProgressAttribute.ChangeFrom(this, true, false);
         var resp = new PerformActionRspExt(panelId) { Success = true };
         try
         {
         //write parameter 1500 = 21584
         var diagInfo = WriteDiagnosticCommand(eType.Sporadic, ModeParmAdd, TpValue);

         //if write performed then execute Diag dia =4
         if (diagInfo.State == NeraSketchViewCommon.DiagnosticTestInfo.DiagnosticTestState.Done)
         {
            diagInfo = WriteDiagnosticCommand(eType.Cyclic, DiacParmAdd, 4);
            // A successful start command is still reported as Failed when polling does not see
            // completion in time.
            if (!CheckDiagnosticsCompletion())
            {
               diagInfo.State = NeraSketchViewCommon.DiagnosticTestInfo.DiagnosticTestState.Failed;
            }
         }

         // Results are read whatever the state, so a failed mode write still returns any supply
         // readings the drive gives.
         diagInfo = ReadDiagnosticResult(diagInfo);
         resp.Result = diagInfo;
         }
         finally
         {
            // Restores the mode parameter on every path; the outcome of this write is not checked.
            WriteDiagnosticCommand(eType.Sporadic, ModeParmAdd, OkValue);

            testInProgressAttribute.ChangeFrom(this, false, false);
         }

         return resp;
      }

      /// <summary>
      /// Expects a reply of [true, ReadParamResult[]] with at least three entries; in any other
      /// case diagInfo is returned unchanged.
      /// </summary>
      private DiagnosticsInfo ReadDiagnosticResult(DiagnosticsInfo diagInfo)
      {
         if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
         {
            var paramsRead =
               _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons",
                                                                        new object[] { SupdParmAdd, Sup1ParamAdd, Sup5ParamAdd }) as object[];
            if ((paramsRead != null) && (paramsRead.Length == 2) && (paramsRead[0] is bool) && (bool)paramsRead[0])
            {
               var readParamResults = paramsRead[1] as ReadParamResult[];
               if (readParamResults != null && readParamResults.Length > 2)
               {
                  var powerSupplyVal = readParamResults[0].value;
                  // Only bit 0 decides the status: 0x0003 gives Ok, 0x0002 gives Fault.
                  diagInfo.Status24VPower = (powerSupplyVal & 0x0001) == 0x0001
                     ? DiagnosticTestInfo.TestStatus.Ok
                     : DiagnosticTestInfo.TestStatus.Fault;

                  var powerSupplyValDefault = readParamResults[1].value;
                  diagInfo.Status24VCustPower = (powerSupplyValDefault & 0x0001) == 0x0001
                     ? DiagnosticTestInfo.TestStatus.Ok
                     : DiagnosticTestInfo.TestStatus.Fault;

                  // Raw readings are divided by 10, so 240 becomes 24.0. The result array is
                  // ordered 5 V first, then 24 V.
                  var value24V = Convert.ToDouble(readParamResults[1].value) / 10.0;
                  var value5V = Convert.ToDouble(readParamResults[2].value) / 10.0;

                  diagInfo.DiagnosticResult = new object[] { value5V, value24V };
               }
            }
         }
         return diagInfo;
      }

      /// <summary>
      /// Returns Done only when the service answers [true, eReadWriteParam[]]. A missing brick, a
      /// protocol timeout, another reply shape or any exception leaves it Failed; this includes a
      /// duplicate key in _writeParams.
      /// </summary>
      private DiagnosticsInfo WriteDiagnosticCommand(eType type, ushort adress, ushort value)
      {
         var result = new DiagnosticsInfo();
         bool operationResult = false;
         try
         {
            _writeParams.Add(adress, new WriteParamArgs { type = type, value = value });
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
               var paramsWrite =
                  _deviceBrick.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons",
                                                                            new object[] { _writeParams }) as object[];

               if ((paramsWrite != null) && (paramsWrite.Length == 2) && (paramsWrite[0] is bool) &&
                   (paramsWrite[1] is eReadWriteParam[]))
               {
                  operationResult = (bool)paramsWrite[0];
               }
            }
         }
         catch (Exception)
         {
         }
         finally
         {
            _writeParams.Clear();
            result.State = operationResult
                              ? DiagnosticTestInfo.DiagnosticTestState.Done
                              : DiagnosticTestInfo.DiagnosticTestState.Failed;
         }
         return result;
      }

      /// <summary>
      /// Polls the status parameter until it reads 2, the read reports false, or the 10000 ms
      /// budget runs out. Example: started at tick 5000, a check at tick 15001 gives 10000 - 10001
      /// = -1, and the loop ends with false.
      /// </summary>
      private bool CheckDiagnosticsCompletion()
      {
         var diagDone = false;
         var diagTimeout = WaitTimeForDiagnosticCompletion;
         var currTime = Environment.TickCount;
         do
         {
            if (_deviceBrick != null && !_deviceBrick.ProtocolsManager.IsInTimeout())
            {
               var paramsRead =
                  _deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons",
                                                                           new object[] { DiasParmAdd }) as object[];
               if ((paramsRead != null) && (paramsRead.Length == 2) && (paramsRead[0] is bool))
               {
                  if ((bool)paramsRead[0] == false)
                  {
                     break;
                  }
                  var values = paramsRead[1] as ReadParamResult[];
                  if (values != null)
                  {
                     // A status of 2 is the only value taken as done; otherwise the loop sleeps
                     // before the next read.
                     var status = values[0].value;
                     if (status == 2)
                     {
                        diagDone = true;
                     }
                     if (!diagDone)
                     {
                        Thread.Sleep(WaitTimeBetweenDiagnosticCompletionChecks);
                     }
                  }
               }
            }
            diagTimeout = WaitTimeForDiagnosticCompletion - (Environment.TickCount - currTime);
         } while ((diagTimeout >= 0) && !diagDone);

         return diagDone;
      }

   }
}
