namespace ZalreRel
{
    using CommonDtmPresenter.Common;
    using CommonDtmShared.Common;
    using KernelInterfaces.Techno;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Parameters;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// This class implements the BusinessPresenter for the LevelControlDisplay
    /// </summary>
    internal class LevelControlDisplayBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        /// <summary>
        ///  Represents the device parameters manager brick.
        /// </summary>
        private ParametersManagerBrick devicePmBrick;

        /// <summary>
        ///  Level control configuration.
        /// </summary>
        private IConfiguration levelControlConfiguration;

        /// <summary>
        ///  The LCM_Monitoring parameter.
        /// </summary>
        private IParameter lcm_monitoringParameter;

        /// <summary>
        /// Attribute used for LCM_Monitoring Param.
        /// </summary>
        private IExtendedAttribute lcm_monitoringAttrValue;

        /// <summary>
        /// Initializes this presenter.
        /// </summary>
        /// <param name="id">The identifier of the panel associated to this presenter.</param>
        /// <returns>True if the initialization succeed.</returns>
        public override bool InitializePresenter(string id)
        {
            this.devicePmBrick = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ParameterModel");

            if (this.devicePmBrick != null)
            {
                this.levelControlConfiguration = this.devicePmBrick.GetModel("DeviceParameters").GetConfiguration("LevelControlConfig");

                if (this.levelControlConfiguration != null)
                {
                    this.lcm_monitoringParameter = this.levelControlConfiguration.GetParameter("LCM_Monitoring");

                    if (this.lcm_monitoringParameter != null)
                    {
                        this.lcm_monitoringAttrValue = this.lcm_monitoringParameter.GetAttribute("Value");
                        if (this.lcm_monitoringAttrValue != null)
                        {
                            this.lcm_monitoringAttrValue.ValueChanged += this.UpdatePumpApplicationNodes;
                        }
                    }
                }
            }

            bool success = base.InitializePresenter(id);

            return success;
        }

        /// <summary>
        /// Manages a group of variables
        /// </summary>
        /// <param name="request">Server request</param>
        /// <returns>Value required</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            if (request is GetInfoRqst getGetInfoRqst && getGetInfoRqst.InfoId == "LCM_Monitoring_CustomParam")
            {
                return this.GetInfoIdValue(getGetInfoRqst.InfoId);
            }

            return base.TreatCurrentRequest(request);
        }

        /// <summary>Releases this presenter.</summary>
        /// <returns>True if the release succeed.</returns>
        public override bool ReleasePresenter()
        {
            if (this.lcm_monitoringAttrValue != null)
            {
                this.lcm_monitoringAttrValue.ValueChanged -= this.UpdatePumpApplicationNodes;
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Manages a group of variables
        /// </summary>
        /// <param name="infoId">Server request Info Id</param>
        /// <returns>Value required</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            var responseMessage = new GetInfoRsp(this.panelId) { InfoId = infoId };

            if (infoId == "LCM_Monitoring_CustomParam")
            {
                responseMessage.Value = this.LoadCustomParamLCMValue();
                return responseMessage;
            }

            return base.GetInfoIdValue(infoId);
        }

        /// <summary>
        /// Method to Load infoid value for a perticular resquest
        /// </summary>
        /// <returns> value for LCM_Monitoring custom param </returns>
        private object LoadCustomParamLCMValue()
        {
            // The configuration is looked up again on every request so the latest parameter model
            // is used.
            this.levelControlConfiguration = this.devicePmBrick?.GetModel("DeviceParameters").GetConfiguration("LevelControlConfig");

            if (this.levelControlConfiguration != null)
            {
                this.lcm_monitoringParameter = this.levelControlConfiguration.GetParameter("LCM_Monitoring");

                if (this.lcm_monitoringParameter != null)
                {
                    this.lcm_monitoringAttrValue = this.lcm_monitoringParameter.GetAttribute("Value");
                    this.lcm_monitoringAttrValue?.AsDisplayedValue();
                }
            }

            // Returns null when the parameter or its value attribute could not be found.
            return this.lcm_monitoringAttrValue?.AsDisplayedValue();
        }

        /// <summary>
        /// Notifies the HMI when the LCM_Monitoring value changes.
        /// </summary>
        /// <param name="sender">sender value</param>
        /// <param name="attributevalChged">Attribute value</param>
        private void UpdatePumpApplicationNodes(object sender, IAttribute attributevalChged)
        {
            // Only changes raised by the LCM_Monitoring parameter are forwarded to the HMI.
            if (attributevalChged.Parent.Id == "LCM_Monitoring")
            {
                this.SendInfoToHMI("LCM_Monitor_ParameterChanged", this.lcm_monitoringAttrValue.AsDisplayedValue());
            }
        }

        /// <summary>
        /// Method to send info to Sketchview.
        /// </summary>
        /// <param name="objectId">object id and value changed parameter</param>
        /// <param name="newValue">value which is to be changed</param>
        private void SendInfoToHMI(string objectId, object newValue)
        {
            EventInfo levelControlMonitorParamInfo = new EventInfo(this.panelId) { InfoId = objectId, Value = newValue };
            // The HMI is notified with a single event carrying the new displayed value.
            KernelInterfaces.Techno.UiEventMessage[] eventMessage = new EventInfo[] { levelControlMonitorParamInfo };
            this.NotifyHMIEventOccured(eventMessage);
        }
    }
}
