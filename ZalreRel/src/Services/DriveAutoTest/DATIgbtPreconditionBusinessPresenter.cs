/*
 * Answers the IGBT precondition panel's status query from the drive's maintenance report.
 * InitializePresenter looks up the drive device brick; GetIgbtPrecondition then reads the report's
 * multimeter-test-completed flag and scans every parameter of the multimeter test group. It sorts
 * the parameter ids into failed and not-tested lists and returns them, with summary flags, as the
 * IGBTPreConditionStatus value.
 */
using System;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager;
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using ParametersManager.Valorizations.Groups;

namespace ZalreRel.Services.DriveAutoTest
{
    public class DATIgbtPreconditionBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";

        private DD.SysDev.Architecture.IDeviceBrick _deviceBrick;

        /// <summary>
        /// Initializes the presenter.
        /// </summary>
        /// <param name="paramPanelId">The param panel id.</param>
        /// <returns></returns>
        public override bool InitializePresenter(string paramPanelId)
        {
            bool result = true;
            // panelId is set here, before the base initialization, so it is in place for the
            // responses built later.
            panelId = paramPanelId;
            if (kernel != null)
            {
                string brickBPath = kernel.DomainId + "#" + DeviceBrickPath;
                // Lookup of the concrete DeviceBrick type under the domain-prefixed path; the
                // result is kept in the interface-typed field.
                _deviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(brickBPath);
            }
            else
            {
                result = false;
            }
            // The non-short-circuit & runs base initialization even when kernel is null, so the
            // result is false if either step fails.
            return result & base.InitializePresenter(paramPanelId);
        }

        /// <summary>
        /// Gets info id value.
        /// </summary>
        /// <param name="infoId">The info id.</param>
        /// <returns></returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (String.IsNullOrEmpty(infoId))
            {
                return null;
            }
            var getInfoRsp = new GetInfoRsp(panelId) { InfoId = infoId };

            // Only this id gets a value; any other non-empty id returns a response with Value
            // unset.
            if (infoId == "IGBTPreConditionStatus")
            {
                getInfoRsp.Value = GetIgbtPrecondition();
            }
            
            return getInfoRsp;
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage uiResponseMessage = null;

            if (request != null)
            {
                GetInfoRqst getInfoRqst;
                if ((getInfoRqst = request as GetInfoRqst) != null)
                {
                    // "IsPS3FDT" goes to the base class and every other id, including
                    // IGBTPreConditionStatus, goes to this class's GetInfoIdValue; request types
                    // other than GetInfoRqst get null.
                    if (getInfoRqst.InfoId != "IsPS3FDT")
                    {
                        uiResponseMessage = GetInfoIdValue(getInfoRqst.InfoId);
                    }
                    else if (getInfoRqst.InfoId == "IsPS3FDT")
                    {
                        uiResponseMessage = base.GetInfoIdValue(getInfoRqst.InfoId);
                    }
                    else if (getInfoRqst.InfoId == "IGBTPreCondition")
                    {
                        uiResponseMessage = GetInfoIdValue(getInfoRqst.InfoId);
                    }

                }
            }
            return uiResponseMessage;
        }

        /// <summary>
        /// Gets IGBT Precondtions.
        /// </summary>
        /// <returns></returns>
        private IgbtPreconditionInfo GetIgbtPrecondition()
        {
            var resultPrecondition = new IgbtPreconditionInfo();
            // AllIgbtTestCompleted comes straight from the report flag and does not depend on the
            // per-test scan below.
            bool allIgbtTestCompleted = _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetConfiguration("MaintenanceReportCfg").GetParameter("MultimeterTestCompleted").GetAttribute("Value").AsBoolean();
            resultPrecondition.AllIgbtTestCompleted = allIgbtTestCompleted;
            resultPrecondition.AnyIgbtTestFailed = false;
            resultPrecondition.AnyIgbtTestNotDone = false;
            var igbtTestGroup = _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetGroup("MultimeterTestConfiguration");

            List<string> igbtNotTested = new List<string>();
            List<string> igbtFailed = new List<string>();
            // Each parameter's displayed value is converted back to its code value; parameters
            // whose attribute is not enumerable keep an empty code and end up in neither list.
            foreach (var item in igbtTestGroup.GetParameters())
            {
                IAttribute igbtTestResult = item.GetAttribute("Value");
                var enumAttribute = igbtTestResult as IEnumerableAttribute;
                string igbtTestValue = "";
                if (enumAttribute != null)
                {
                    igbtTestValue = enumAttribute.GetCodeValueFromDisplayedValue(igbtTestResult.AsDisplayedValue());
                }
                // "NotPassed" counts as failed, "NotDone" and "NotRequired" as not tested, and any
                // other code is ignored. Example: codes NotPassed, NotRequired and one other put
                // the first id in IgbtFailed and the second in IgbtNotTested, and set both flags.
                if (igbtTestValue == "NotPassed")
                {
                    igbtFailed.Add(item.Id);
                }
                else if (igbtTestValue == "NotDone" || igbtTestValue == "NotRequired")
                {
                    igbtNotTested.Add(item.Id);
                }
                
            }
            if (igbtFailed.Count>0)
            {
                resultPrecondition.AnyIgbtTestFailed = true;
            }
            if (igbtNotTested.Count>0)
            {
                resultPrecondition.AnyIgbtTestNotDone = true;
            }
            // The lists are kept even when empty, so callers get empty lists rather than null.
            resultPrecondition.IgbtFailed = igbtFailed;
            resultPrecondition.IgbtNotTested = igbtNotTested;
            
            return resultPrecondition;
        }
    }

   
}
