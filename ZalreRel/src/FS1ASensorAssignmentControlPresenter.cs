namespace ZalreRel
{
    using System;
    using CommonDtmPresenter.Common;
    using KernelInterfaces.Techno;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Configurations;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// This class implements the BusinessPresenter for the FS1A Sensor Assignment Control
    /// </summary>
    internal class FS1ASensorAssignmentControlPresenter : SketchViewCommonDialogPresenter
    {
        /// <summary>
        /// ram config
        /// </summary>
        private IConfiguration ramConfiguration;

        /// <summary>Initializes this presenter.</summary>
        /// <param name="id">The identifier of the panel associated to this presenter.</param>
        /// <returns>True if the initialization succeed.</returns>
        public override bool InitializePresenter(string id)
        {
            ParametersManager.Architecture.ParametersManagerBrick deviceModuleParameterManager = this.kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>(this.kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel");
            if (deviceModuleParameterManager != null)
            {
                this.ramConfiguration = deviceModuleParameterManager.GetModel("DeviceParameters").GetConfiguration("RAM");
            }

            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Used to Treat the current request</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage responseMessage = null;
            // Any exception is swallowed and the HMI receives a null response.
            try
            {
                if (request is GetInfoRqst getRequest)
                {
                    responseMessage = this.GetInfoIdValue(getRequest.InfoId);
                }
                else
                {
                    responseMessage = base.TreatCurrentRequest(request);
                }
            }
            catch (Exception)
            {
            }

            return responseMessage;
        }

        /// <summary>
        /// Method to send infoid value for a perticular resquest
        /// </summary>
        /// <param name="infoId">infoid value which is requeted from server </param>
        /// <returns>response message with infoid value </returns>
        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            var response = new GetInfoRsp(this.panelId) { InfoId = infoId };
            // Any other InfoId returns a response with no value set.
            if (infoId == "GetFS1AValue")
            {
                response.Value = this.GetFs1AValue("FS1A");
            }

            return response;
        }

        /// <summary>
        /// Gets the fs1 a value.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>This method used to get the fs1 a value</returns>
        private string GetFs1AValue(string parameterName)
        {
            string attributeValue = string.Empty;
            if (this.ramConfiguration != null)
            {
                // GetParameter is dereferenced directly, so a missing FS1A parameter throws and is
                // absorbed by TreatCurrentRequest, giving a null response.
                IAttribute attribute = this.ramConfiguration.GetParameter(parameterName).GetAttribute("Value");
                if (attribute != null)
                {
                    attributeValue = attribute.AsString();
                }
            }

            // An empty string is returned when the RAM configuration or the value attribute is
            // unavailable.
            return attributeValue;
        }
    }
}
