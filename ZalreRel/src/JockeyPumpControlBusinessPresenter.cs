/*
 * Answers the "InitData" info request itself, collecting the Value attribute of every parameter in
 * the device model's "JockeyPump" group into writableParameters; every other request, action,
 * initialization and release goes to the common base. Release clears the collected attributes.
 */
using System.Collections.Generic;
using CommonDtmPresenter.Common;
using CommonDtmShared.Common;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel
{
    public class JockeyPumpControlBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        /// <summary>
        /// Maps parameter Id to its Value attribute and is filled only by GetInitialData; an Id
        /// already present keeps its first attribute.
        /// </summary>
        readonly Dictionary<string, IAttribute> writableParameters = new Dictionary<string, IAttribute>();

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage uiResponse;
            var rqst = request as GetInfoRqst;
            if (rqst != null)
            {
                // Only "InitData" is handled here; other get-info ids go to the base.
                uiResponse = rqst.InfoId == "InitData" ? GetInfoIdValue(rqst.InfoId) : base.TreatCurrentRequest(request);
            }
            else
            {
                uiResponse = base.TreatCurrentRequest(request);
            }
            return uiResponse;
        }

        public override bool InitializePresenter(string pnlId)
        {
            return base.InitializePresenter(pnlId);
        }

        public override bool ReleasePresenter()
        {
            writableParameters.Clear();
            return base.ReleasePresenter();
        }

        public override PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRsp rspMsg = new PerformActionRspExt(panelId) { Success = true };

            return base.ExecuteAction(actionId, arguments);
        }

        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            GetInfoRsp rsp = new GetInfoRsp(panelId) { InfoId = infoId };

            if (infoId == "InitData")
            {
                rsp.Value = GetInitialData();
            }

            return rsp;
        }

        /// <summary>
        /// Returns boxed false when the group has no parameters, and true otherwise, even if none
        /// had a Value attribute. Repeated calls add only Ids not collected yet.
        /// </summary>
        private object GetInitialData()
        {
            var parameters = DeviceModel.GetGroup("JockeyPump").GetParameters();
            if (parameters.Count == 0)
            {
                return false;
            }

            foreach (var parameter in parameters)
            {
                var attr = parameter.GetAttribute("Value");
                if (attr != null && !writableParameters.ContainsKey(parameter.Id))
                {
                    writableParameters.Add(parameter.Id, attr);
                }
            }

            return true;
        }
        
    }
}
