/*
 * Backs a multimeter test panel for the drive. It answers the panel's info, action and set
 * requests and keeps the drive's parameter model in step with the individual test results the
 * panel sends. InitializePresenter resolves the device parameter model, the environment's
 * expert-level attribute and the drive size and CB counter attributes. It subscribes to the last
 * two so their changes reach the panel as events. Each result write, clear or mark-all-done is
 * followed by recomputing the overall pass and completion flags from the
 * MultimeterTestConfiguration group; write and mark-all-done also send a summary of failed and
 * not-done items. ReleasePresenter removes the subscriptions that InitializePresenter added.
 */
using System;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using System.Collections.Generic;
using CommonDtmShared.Services;
using NeraSketchViewCommon;
using GetInfoRqst = UIMessagesLibrary.UISpecificMessages.GetInfoRqst;
using GetInfoRsp = UIMessagesLibrary.UISpecificMessages.GetInfoRsp;
using PerformActionRqst = UIMessagesLibrary.UISpecificMessages.PerformActionRqst;
using SetInfoRqst = UIMessagesLibrary.UISpecificMessages.SetInfoRqst;
using SetInfoRsp = UIMessagesLibrary.UISpecificMessages.SetInfoRsp;

namespace ZalreRel.Services.DriveAutoTest
{
   public class DATMultimeterTestBusinessPresenter : SketchViewBaseBusinessPresenter
   {
      private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
      private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
      private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
      private const string DEVICE_PARAMETERS_MODEL = "DeviceParameters";
      private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
      private IDeviceBrick _deviceBrick;
      /// <summary>
      /// CBMultiTest Value attribute from MaintenanceReportCfg. It is subscribed in
      /// InitializePresenter, written by UpdateCBStatus and unsubscribed in ReleasePresenter, and
      /// stays null when the kernel or the configuration is missing.
      /// </summary>
      private IAttribute cbCounterAttrib;
      /// <summary>
      /// The environment's ServiceExpertLevel attribute, read by IsExpertLevel. It is null when the
      /// element is absent or is not an IAttribute.
      /// </summary>
      private IAttribute passwordLevel;
      /// <summary>
      /// RAM SIZE value attribute whose number decides whether the panel is told it has a drive 4
      /// size.
      /// </summary>
      private IAttribute driveSizeAttribute;

      /// <summary>
      /// Resolves every attribute the presenter needs before the base initialization runs. With a
      /// null kernel nothing is resolved and the fields stay null, which the event handlers and
      /// getters check for.
      /// </summary>
      public override bool InitializePresenter(string pnlId)
      {
         // panelId is stored first because every event and response built later carries it.
         panelId = pnlId;

         if (kernel != null)
         {
            // Builds the path from the domain id, a '#', then the device path; a domain "D1" gives
            // "D1#DEV#Drive#DeviceModule.DD.Device".
            var deviceBrickPath = string.Format("{0}#{1}", kernel.DomainId, DeviceBrickPath);
            _deviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(deviceBrickPath);

            // Parameter model brick of the device. Both configurations below are read from its
            // DeviceParameters model, while later result writes go through
            // _deviceBrick.ParametersManager.
            var deviceBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            var maintenanceReportCfg = deviceBrick.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("MaintenanceReportCfg");

            if (maintenanceReportCfg != null)
            {
               cbCounterAttrib = maintenanceReportCfg.GetParameter("CBMultiTest").GetAttribute("Value");
               if (cbCounterAttrib != null)
               {
                  // Subscribed here and removed again in ReleasePresenter.
                  cbCounterAttrib.ValueChanged += cbCounterAttrib_ValueChanged;
               }
            }

            var ramConfiguration = deviceBrick.GetModel(DEVICE_PARAMETERS_MODEL).GetConfiguration("RAM");
            if (ramConfiguration != null)
            {
               var driveSizeParameter = ramConfiguration.GetParameter("SIZE");
               if (driveSizeParameter != null)
               {
                  driveSizeAttribute = driveSizeParameter.GetAttribute("Value");
                  if (driveSizeAttribute != null)
                  {
                     driveSizeAttribute.ValueChanged += driveSizeAttribute_ValueChanged;
                  }
               }
            }

            var environment = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            if (environment != null)
            {
               // The as cast yields null when the element is not an attribute, so IsExpertLevel
               // then answers false.
               passwordLevel =
                  environment.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel") as
                  IAttribute;
            }
         }

         return base.InitializePresenter(panelId);
      }

      /// <summary>
      /// Pushes an UpdateImage event that is true when the new size is above 3. It uses the same
      /// test as IsDrive4Size, so the pushed value matches what GetDriveSize answers.
      /// </summary>
      private void driveSizeAttribute_ValueChanged(object sender, IAttribute attribute)
      {
         bool val = false;
         if (attribute != null)
         {
            ushort value = 0;
            // A failed parse leaves value at 0. For example, "4" gives true, "3" gives false, and
            // "abc" or "-1" fail to parse and give false.
            ushort.TryParse(attribute.AsObject().ToString(), out value);
            if (value > 3)
            {
               //its Drive 4 size
               val = true;
            }
         }

         var eventInfo = new EventInfo(panelId) { InfoId = "UpdateImage", Value = val };
         NotifyHMIEventOccured(new[] { eventInfo });
      }

      /// <summary>
      /// Routes by request type. GetInfo returns at once and PerformAction goes to ExecuteAction.
      /// SetInfo goes to UpdateCBStatus for SET_GET_CB_STATUS and to SetInfoValue otherwise. A null
      /// or other request yields null.
      /// </summary>
      public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
      {
         UiResponseMessage response = null;

         if (request != null)
         {
            var getInfoRequest = request as GetInfoRqst;
            if (getInfoRequest != null)
            {
               // Exception for the Expert Level. Should not be moved because hybrid device
               // include also multi_test_widget in ps3. The const string defined local for the moment, not modified in UITypeEnumeration
               // because of the delivered nof files and necessity of Autotest Maintenance Report for all TFDT Engineering devices.
               if (getInfoRequest.InfoId != null && getInfoRequest.InfoId == "IsPS3FDT")
               {
                  // IsPS3FDT bypasses this class's override and is answered by the base class.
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
            else
            {
               var setInfoRequest = request as SetInfoRqst;
               if (setInfoRequest != null)
               {
                  if (setInfoRequest.InfoId == "SET_GET_CB_STATUS")
                  {
                     response = UpdateCBStatus(setInfoRequest);
                  }
                  else
                  {
                     // The as cast passes null when Value is not an IgbtMultimeterTestsInfo. That
                     // makes UpdateTestResult fail, while the clear and mark-all-done ids still
                     // succeed.
                     response = SetInfoValue(setInfoRequest.InfoId, setInfoRequest.Value as IgbtMultimeterTestsInfo);
                  }
               }
            }
         }
         return response;
      }

      /// <summary>
      /// A null or empty id returns null; unknown ids return a response with InfoId set and Value
      /// left unassigned.
      /// </summary>
      protected override UiResponseMessage GetInfoIdValue(string infoId)
      {
         if (string.IsNullOrEmpty(infoId))
         {
            return null;
         }

         var getInfoResponse = new GetInfoRsp(panelId) { InfoId = infoId };

         switch (infoId)
         {
            case "IsExpertLevel":
               getInfoResponse.Value = IsExpertLevel();
               break;
            case "GetDriveSize":
               getInfoResponse.Value = IsDrive4Size();
               break;
         }

         return getInfoResponse;
      }

      /// <summary>
      /// Answers GetDriveSize from the current drive size; without a resolved attribute the answer
      /// is false.
      /// </summary>
      private bool IsDrive4Size()
      {
         bool val = false;
         if (driveSizeAttribute != null)
         {
            ushort value = 0;
            ushort.TryParse(driveSizeAttribute.AsObject().ToString(), out value);
            if (value > 3)
            {
               //its Drive 4 size
               val = true;
            }
         }

         return val;
      }

      /// <summary>
      /// The three ids are checked independently. Success stays false for any other id, and for
      /// UpdateTestResult when no test info was passed.
      /// </summary>
      private SetInfoRsp SetInfoValue(string infoId, IgbtMultimeterTestsInfo infoTest)
      {
         var rsp = new SetInfoRsp(panelId) { Success = false };
         if (infoId == "UpdateTestResult" && infoTest != null)
         {
            UpdateTestResToModel(infoTest);
            rsp.Success = true;
         }

         if (infoId == "UpdateClearTestResult")
         {
            UpdateClearTestResult();
            rsp.Success = true;
         }

         if (infoId == "UpdateAllTestResult")
         {
            UpdateAllDoneTestResult();
            rsp.Success = true;
         }

         return rsp;
      }

      /// <summary>
      /// Forwards CB counter changes to the panel under the same SET_GET_CB_STATUS id the panel
      /// uses to write it; a null attribute is sent as false.
      /// </summary>
      private void cbCounterAttrib_ValueChanged(object sender, IAttribute attribute)
      {
         var val = attribute != null && attribute.AsBoolean();
         var eventInfo = new EventInfo(panelId) { InfoId = "SET_GET_CB_STATUS", Value = val };
         NotifyHMIEventOccured(new[] { eventInfo });
      }

      /// <summary>
      /// Accepts only an object[] with exactly one element, which must be a boxed bool or the cast
      /// throws; any other shape is ignored. It always returns null, so the panel gets no response
      /// message.
      /// </summary>
      private UiResponseMessage UpdateCBStatus(SetInfoRqst setInfoRqst)
      {
         if (setInfoRqst.Value is object[] &&
            (setInfoRqst.Value as object[]).Length == 1)
         {
            var cbStatus = (bool)(setInfoRqst.Value as object[])[0];
            cbCounterAttrib.ChangeFrom(this, cbStatus, true);
         }
         return null;
      }

      private bool IsExpertLevel()
      {
         var val = false;
         if (passwordLevel != null)
         {
            // Compares the attribute's text with the name of the LevelExpert enum member, so only
            // an exact name match counts as expert.
            val = passwordLevel.AsString().Equals(CommParameterEnums.PasswordLevel.LevelExpert.ToString());
         }
         return val;
      }

      /// <summary>
      /// Detaches both handlers so the attributes stop calling into this presenter after release.
      /// </summary>
      public override bool ReleasePresenter()
      {
         if (cbCounterAttrib != null)
         {
            cbCounterAttrib.ValueChanged -= cbCounterAttrib_ValueChanged;
         }

         if (driveSizeAttribute != null)
         {
            driveSizeAttribute.ValueChanged -= driveSizeAttribute_ValueChanged;
         }

         return base.ReleasePresenter();
      }

      /// <summary>
      /// Marks every result in the MultimeterTestConfiguration group as NotDone, then recomputes
      /// the summary flags. Unlike the other update paths, it sends no UpdateControlUI event.
      /// </summary>
      private void UpdateClearTestResult()
      {
         var configs = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");

         foreach (IParameter parameter in configs.GetParameters())
         {
            var igbtTestResAttrib = parameter.GetAttribute("Value");
            if (igbtTestResAttrib != null)
            {
               igbtTestResAttrib.ChangeFromString(this, "NotDone", true);
            }
         }

         // Both summaries read the group values just written, so they must run after the loop.
         UpdateMultimeterTestRes();
         UpdateMultimeterTestCompleted();
      }

      /// <summary>
      /// Writes false to every result, the same value UpdateTestResToModel writes for a passing
      /// TestResult. It then recomputes the summaries and refreshes the panel.
      /// </summary>
      private void UpdateAllDoneTestResult()
      {
         var configs = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");

         foreach (IParameter parameter in configs.GetParameters())
         {
            var igbtTestResAttrib = parameter.GetAttribute("Value");
            if (igbtTestResAttrib != null)
            {
               igbtTestResAttrib.ChangeFrom(this, false, true);
            }
         }

         UpdateMultimeterTestRes();
         UpdateMultimeterTestCompleted();
         UpdateUILabel();
      }

      /// <summary>
      /// Every action is answered with Success false and the caller's ActionId.
      /// </summary>
      private PerformActionRspExt ExecuteAction(string actionId, object arguments)
      {
         return new PerformActionRspExt(panelId) { Success = false, ActionId = actionId };
      }

      /// <summary>
      /// Maps the tested component name to its result parameter by appending "Res", for the twelve
      /// names SCR1 to SCR3, D1 to D3 and T1 to T6. An unknown name leaves the key empty, and
      /// nothing is written or recomputed.
      /// </summary>
      private void UpdateTestResToModel(IgbtMultimeterTestsInfo igbtMultimeterTestsInfo)
      {
         if (igbtMultimeterTestsInfo != null)
         {
            string igbtSelected = igbtMultimeterTestsInfo.IgbtTested;
            bool notTested = igbtMultimeterTestsInfo.NotTested;
            string configKeyName = "";

            switch (igbtSelected)
            {

               case "SCR1":
                  configKeyName = "SCR1Res";
                  break;
               case "SCR2":
                  configKeyName = "SCR2Res";
                  break;
               case "SCR3":
                  configKeyName = "SCR3Res";
                  break;
               case "D1":
                  configKeyName = "D1Res";
                  break;
               case "D2":
                  configKeyName = "D2Res";
                  break;
               case "D3":
                  configKeyName = "D3Res";
                  break;
               case "T1":
                  configKeyName = "T1Res";
                  break;
               case "T2":
                  configKeyName = "T2Res";
                  break;
               case "T3":
                  configKeyName = "T3Res";
                  break;
               case "T4":
                  configKeyName = "T4Res";
                  break;
               case "T5":
                  configKeyName = "T5Res";
                  break;
               case "T6":
                  configKeyName = "T6Res";
                  break;

            }

            if (configKeyName != "")
            {
               var igbtTestResAttrib = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
                  .GetConfiguration("MaintenanceReportCfg").GetParameter(configKeyName)
                  .GetAttribute("Value");

               // The stored value is the inverse of TestResult: true writes false and false writes
               // true. When NotTested is set, NotDone is written instead.
               var igbtTestResult = igbtMultimeterTestsInfo.TestResult;

               if (igbtTestResAttrib != null && !notTested)
               {
                  igbtTestResAttrib.ChangeFrom(this, !igbtTestResult, true);
               }
               else if (igbtTestResAttrib != null)
               {
                  igbtTestResAttrib.ChangeFromString(this, "NotDone", true);
               }

               // Summaries are recomputed even when the result attribute was missing.
               // UpdateUILabel comes last because it reads the MultimeterTestCompleted value
               // written just before.
               UpdateMultimeterTestRes();
               UpdateMultimeterTestCompleted();
               UpdateUILabel();
            }
         }
      }

      /// <summary>
      /// Builds the UpdateControlUI payload. Completion comes from MultimeterTestCompleted, and
      /// each group parameter's code sorts its id into the failed list for NotPassed or the
      /// not-tested list for NotDone and NotRequired. Other codes, and non-enumeration attributes
      /// (code ""), land in neither list. For example, one NotPassed and one NotDone parameter set
      /// both flags true, with one id in each list.
      /// </summary>
      private void UpdateUILabel()
      {
         var igbtPreconditionInfo = new IgbtPreconditionInfo();
         var AllIgbtTestCompleted = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
            .GetConfiguration("MaintenanceReportCfg").GetParameter(("MultimeterTestCompleted")).GetAttribute("Value").AsBoolean();

         igbtPreconditionInfo.AllIgbtTestCompleted = AllIgbtTestCompleted;
         igbtPreconditionInfo.AnyIgbtTestFailed = false;
         igbtPreconditionInfo.AnyIgbtTestNotDone = false;

         var configs = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
         var igbtNotTested = new List<string>();
         var igbtFailed = new List<string>();

         foreach (IParameter parameter in configs.GetParameters())
         {
            var igbtTestResAttrib = parameter.GetAttribute("Value");
            var enumerableIgbtTestResAttrib = igbtTestResAttrib as IEnumerableAttribute;
            var testResultCode = "";
            if (enumerableIgbtTestResAttrib != null)
            {
               // Converts the displayed text back to its enumeration code, so the comparisons
               // below use codes rather than display text.
               testResultCode = enumerableIgbtTestResAttrib.GetCodeValueFromDisplayedValue(igbtTestResAttrib.AsDisplayedValue());
            }

            if (testResultCode == "NotPassed")
            {
               igbtFailed.Add(parameter.Id);
            }
            else if (testResultCode == "NotDone" || testResultCode == "NotRequired")
            {
               igbtNotTested.Add(parameter.Id);
            }
         }

         if (igbtFailed.Count > 0)
         {
            igbtPreconditionInfo.AnyIgbtTestFailed = true;
         }

         if (igbtNotTested.Count > 0)
         {
            igbtPreconditionInfo.AnyIgbtTestNotDone = true;
         }

         igbtPreconditionInfo.IgbtFailed = igbtFailed;
         igbtPreconditionInfo.IgbtNotTested = igbtNotTested;

         var eventInfo = new EventInfo(panelId) { InfoId = "UpdateControlUI", Value = igbtPreconditionInfo };
         NotifyHMIEventOccured(new[] { eventInfo });
      }

      /// <summary>
      /// Completion is true unless some group result's code is NotDone, stopping at the first one
      /// found. An empty group counts as complete, and NotRequired does not clear completion here.
      /// </summary>
      private void UpdateMultimeterTestCompleted()
      {
         bool multimeterTestCompleted = true;

         var configs = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
         foreach (IParameter parameter in configs.GetParameters())
         {
            var igbtTestResAttrib = parameter.GetAttribute("Value");
            var enumerableIgbtTestResAttrib = igbtTestResAttrib as IEnumerableAttribute;
            var val = "";
            if (enumerableIgbtTestResAttrib != null)
            {
               val = enumerableIgbtTestResAttrib.GetCodeValueFromDisplayedValue(igbtTestResAttrib.AsDisplayedValue());
            }
            if (val == "NotDone")
            {
               multimeterTestCompleted = false;
               break;
            }
         }
         var attribute = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
            .GetConfiguration("MaintenanceReportCfg").GetParameter("MultimeterTestCompleted").GetAttribute("Value");

         if (attribute != null)
         {
            attribute.ChangeFrom(this, multimeterTestCompleted, true);
         }
      }

      /// <summary>
      /// Stores the inverse of the overall pass state, matching the per-result convention. No
      /// NotPassed code writes false; any NotPassed writes true.
      /// </summary>
      private void UpdateMultimeterTestRes()
      {
         bool multimeterTestPassed = true;

         var configs = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL).GetGroup("MultimeterTestConfiguration");
         foreach (IParameter parameter in configs.GetParameters())
         {
            var igbtTestResAttrib = parameter.GetAttribute("Value");
            var enumerableIgbtTestResAttrib = igbtTestResAttrib as IEnumerableAttribute;
            var ctrlVal = "";
            if (enumerableIgbtTestResAttrib != null)
            {
               ctrlVal = enumerableIgbtTestResAttrib.GetCodeValueFromDisplayedValue(igbtTestResAttrib.AsDisplayedValue());
            }
            if (ctrlVal == "NotPassed")
            {
               multimeterTestPassed = false;
               break;
            }
         }
         var attribute = _deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS_MODEL)
            .GetConfiguration("MaintenanceReportCfg").GetParameter("MultimeterTestRes").GetAttribute("Value");

         if (attribute != null)
         {
            attribute.ChangeFrom(this, !multimeterTestPassed, true);
         }
      }
   }
}
