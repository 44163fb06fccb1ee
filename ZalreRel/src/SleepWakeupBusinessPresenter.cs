#region USING_DIRECTIVES

using System.Collections.Generic;
using CommonDtmPresenter.Common;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Valorizations.Groups;

#endregion

namespace ZalreRel
{
    /// <summary>
    /// Panel presenter for sleep/wake-up. It collects writable parameters from the "SleepWakeUp"
    /// group and its subgroups.
    /// </summary>
    public class SleepWakeupBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        private readonly Dictionary<string, IAttribute> writableParameters = new Dictionary<string, IAttribute>();

        /// <summary>
        /// Overriden of KernelInterfaces.Techno.IPresenter
        /// </summary>
        /// <param name="request"> Request Message </param>
        /// <returns>the response Message</returns>
        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(KernelInterfaces.Techno.UiRequestMessage request)
        {
            KernelInterfaces.Techno.UiResponseMessage responddedRequest = null;
            var getInfoRequest = request as GetInfoRqst;
            var performActionRequest = request as PerformActionRqst;
            var performActionResponse = new PerformActionRspExt(panelId) { Success = false };

            if (getInfoRequest != null)
            {
                if (getInfoRequest.InfoId == "InitData")
                {
                    responddedRequest = this.GetInfoIdValue(getInfoRequest.InfoId);
                }
                else
                {
                    responddedRequest = base.TreatCurrentRequest(request);
                }
            }
            else if (performActionRequest != null)
            {
                // Arguments is cast to a string, so a null id makes ContainsKey throw.
                if ("IsParameterSupported" == performActionRequest.ActionId)
                {
                    var parameterId = performActionRequest.Arguments as string;
                    performActionResponse.Result = this.IsParameterSupported(parameterId);
                    return performActionResponse;
                }
                else
                {
                    responddedRequest = base.TreatCurrentRequest(request);
                }
            }
            else
            {
                responddedRequest = base.TreatCurrentRequest(request);
            }

            return responddedRequest;
        }
        /// <summary>
        /// To initialize the panel 
        /// </summary>
        public override bool InitializePresenter(string paramPanelId)
        {
            return base.InitializePresenter(paramPanelId);
        }

        /// <summary>
        /// Releases all the resources of the presenter.
        /// </summary>
        public override bool ReleasePresenter()
        {
            writableParameters.Clear();      
            return base.ReleasePresenter();
        }
        /// <summary>
        /// Executes the specified action
        /// </summary>
        /// <param name="actionId"> Action identifier. </param>
        /// <param name="arguments"> Action's arguments. </param>
        /// <returns> Action response. </returns>
        public override PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            var response = new PerformActionRspExt(panelId);
            response.Success = true;
            // The local response is unused, and the base result is returned.
            return base.ExecuteAction(actionId, arguments);
        }

        /// <summary>
        /// Given the InfoId returned the values.
        /// </summary>
        /// <param name="infoId">The infoId.</param>
        private KernelInterfaces.Techno.UiResponseMessage GetInfoIdValue(string infoId)
        {
            var response = new GetInfoRsp(panelId) { InfoId = infoId };

            if (infoId == "InitData")
            {
                response.Value = this.GetInitialData();
            }

            return response;
        }

        /// <summary>
        /// Check if the parameter is supported or not by the business class.
        /// </summary>
        /// <param name="parameterId"> Parameter Identifier. </param>
        /// <returns> True when supported or else false. </returns>
        private bool IsParameterSupported(string parameterId)
        {
            return this.writableParameters.ContainsKey(parameterId);
        }

        /// <summary>
        /// This function is used to add the values of the parameters in group.
        /// </summary>
        /// <param name="group">group</param>
        private void AddParametersInAGroup(IGroup group)
        {
            // Parameters without a "Value" attribute are skipped. An id already present keeps its
            // first attribute.
            foreach (var parameter in group.GetParameters())
            {
                var attribute = parameter.GetAttribute("Value");

                if (attribute != null)
                {
                    if (!this.writableParameters.ContainsKey(parameter.Id))
                    {
                        this.writableParameters.Add(parameter.Id, attribute);
                    }
                }
            }
        }
       /// <summary>
        /// Function is used to return the Initial Data to the Panels during Loaded event of the panel.
        /// </summary>
        /// <returns>returns InitData </returns>
        private object GetInitialData()
        {
            var parentGroup = this.DeviceModel.GetGroup("SleepWakeUp");

            if (parentGroup != null)
            {
                // Only direct subgroups are read. Below them, only a nested subgroup named
                // "SleepBoostType" is added, and any other deeper subgroups are ignored.
                foreach (var subgroup in parentGroup.GetSubgroups())
                {
                    if (subgroup.GetSubgroups().Count == 0)
                    {
                        if (subgroup.GetParameters().Count > 0)
                        {
                            this.AddParametersInAGroup(subgroup);
                        }
                    }
                    else
                    {
                        if (subgroup.GetParameters().Count > 0)
                        {
                            this.AddParametersInAGroup(subgroup);
                        }

                        var nestedGroup = subgroup.GetSubgroup("SleepBoostType");
                        if (nestedGroup != null)
                        {
                            this.AddParametersInAGroup(nestedGroup);
                        }
                    }
                }
            }       
            // Always true, even when the "SleepWakeUp" group is absent.
            return true;
        }  
    }
}
