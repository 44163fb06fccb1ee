#region USING_DIRECTIVES

using System.Collections.Generic;
using CommonDtmPresenter.Common;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;

#endregion

namespace ZalreRel
{
    /// <summary>
    /// Panel presenter for pipe fill. It records the writable parameters of the "PipeFill" group
    /// and answers whether a parameter belongs to them.
    /// </summary>
    public class PipeFillBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        /// <summary>
        /// Filled by GetInitialData and keyed by parameter id. A second load never replaces an
        /// entry, and ReleasePresenter clears the map.
        /// </summary>
        private readonly Dictionary<string, IAttribute> writableParameters = new Dictionary<string, IAttribute>();

        /// <summary>
        /// Access to value attribute of the TOCT Parameter.
        /// </summary>
        private IAttribute toctAttribute;

        /// <summary>
        /// Access to value attribute of the PIF Parameter.
        /// </summary>
        private IAttribute pifAttribute;

        /// <summary>
        /// Overriden of KernelInterfaces.Techno.IPresenter
        /// </summary>
        /// <param name="request"> Request Message </param>
        /// <returns>the response Message</returns>
        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(
               KernelInterfaces.Techno.UiRequestMessage request)
        {
            KernelInterfaces.Techno.UiResponseMessage responddedRequest = null;

            var getInfoRequest = request as GetInfoRqst;
            var performActionRequest = request as PerformActionRqst;
            // Used only by the "IsParameterSupported" branch. Its Success stays false even though
            // Result carries the answer.
            var performActionResponse = new PerformActionRspExt(panelId) { Success = false };

            if (getInfoRequest != null)
            {
                switch (getInfoRequest.InfoId)
                {
                    case "InitData":
                        responddedRequest = this.GetInfoIdValue(getInfoRequest.InfoId);
                        break;
                    case "PipeFillAccessible":
                        responddedRequest = this.GetInfoIdValue(getInfoRequest.InfoId);
                        break;
                    default:
                        responddedRequest = base.TreatCurrentRequest(request);
                        break;
                }
            }
            else if (performActionRequest != null)
            {
                // Arguments is cast to a string, so a non-string argument gives a null id.
                // ContainsKey throws on a null key.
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
                 responddedRequest =  base.TreatCurrentRequest(request);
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
        /// Release the panel.
        /// </summary>
        public override bool ReleasePresenter()
        {
            // Unsubscribes only the attributes that IsPipeFillAccessible captured. Both fields
            // stay null when TOCT or PIF is missing.
            writableParameters.Clear();
            if (toctAttribute != null)
            {
                toctAttribute.ValueChanged -= this.OnAttributeValueChanged;
            }

            if (pifAttribute != null)
            {
                pifAttribute.ValueChanged -= this.OnAttributeValueChanged;
            }

            return base.ReleasePresenter();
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
        /// Executes the specified action
        /// </summary>
        /// <param name="actionId"> Action identifier. </param>
        /// <param name="arguments"> Action's arguments. </param>
        /// <returns> Action response. </returns>
        public override PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            var response = new PerformActionRspExt(panelId);
            response.Success = true;
            // The response built above is thrown away, and the base result is returned unchanged.
            return base.ExecuteAction(actionId, arguments);
        }

        /// <summary>
        /// Get the value of the InfoId.
        /// </summary>
        /// <param name="infoId">InfoId to process.</param>
        /// <returns>Response</returns>
        private KernelInterfaces.Techno.UiResponseMessage GetInfoIdValue(string infoId)
        {
            var response = new GetInfoRsp(panelId) { InfoId = infoId };

            switch (infoId)
            {
                case "InitData":
                    response.Value = this.GetInitialData();
                    break;

                case "PipeFillAccessible":
                    response.Value = this.IsPipeFillAccessible();
                    break;
            }

            return response;
        }

        /// <summary>
        /// Retrieves the value attributes of the TOCT and PIF parameters when both exist.
        /// </summary>
        /// <returns>Always true</returns>
        private object IsPipeFillAccessible()
        {
            // Throws if the "RAM" configuration is absent, because its result is dereferenced
            // directly.
            var toctParameter = DeviceModel.GetConfiguration("RAM").GetParameter("TOCT");
            var pifParameter = DeviceModel.GetConfiguration("RAM").GetParameter("PIF");

            if (toctParameter != null && pifParameter != null)
            {
                this.toctAttribute = toctParameter.GetAttribute("Value");
                this.pifAttribute = pifParameter.GetAttribute("Value");
                this.toctAttribute.ValueChanged += this.OnAttributeValueChanged;
                this.pifAttribute.ValueChanged += this.OnAttributeValueChanged;
            }

            return true;
        }

        /// <summary>
        /// on attribute value changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="attribute">attribute</param>
        private void OnAttributeValueChanged(object sender, ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            // The event always reports access as enabled, whatever value changed.
            bool pifAccessEnabled = true;
            var eventInfoPipeFillAccess = new EventInfo(panelId) { InfoId = "PipeFillAccessible", Value = pifAccessEnabled };
            this.NotifyHMIEventOccured(new[] { eventInfoPipeFillAccess });
        }

        /// <summary>
        /// Function is used to return the Initial Data to the Panels during Loaded event of the panel.
        /// </summary>
        /// <returns>returns InitData </returns>
        private object GetInitialData()
        {
            var parameters = this.DeviceModel.GetGroup("PipeFill").GetParameters();
            // An empty group gives false and leaves the map untouched.
            if (parameters.Count == 0)
            {
                return false;
            }

            foreach (var parameter in parameters)
            {
                var attribute = parameter.GetAttribute("Value");

                if (attribute != null)
                {
                    // The guard keeps a repeated InitData request from throwing on a duplicate
                    // key.
                    if (!this.writableParameters.ContainsKey(parameter.Id))
                    {
                        this.writableParameters.Add(parameter.Id, attribute);
                    }
                }
            }

            return true;
        }     
    }
}
