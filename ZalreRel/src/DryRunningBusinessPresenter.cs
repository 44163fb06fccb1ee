namespace ZalreRel
{
    using System.Collections.Generic;
    using ArchitectureLayer.Services;
    using CommonDtmPresenter.Common;
    using DD.SysDev.Architecture;
    using KernelInterfaces.Techno;
    using static NeraSketchViewCommon.MessageIds.Actions;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Parameters;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// This class implements the BusinessPresenter for the DryRunning
    /// </summary>
    public class DryRunningBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        /// <summary>
        /// This dictionary containes the dry running parameter value attributes.
        /// </summary>
        private readonly Dictionary<string, IAttribute> writableParameters = new Dictionary<string, IAttribute>();

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Return a response.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            if (request is GetInfoRqst getInfoRqst)
            {
                if (getInfoRqst.InfoId == "InitData")
                {
                    response = this.GetInfoIdValue(getInfoRqst.InfoId);
                }
                else
                {
                    response = base.TreatCurrentRequest(request);
                }
            }
            else
            {
                response = base.TreatCurrentRequest(request);
            }

            return response;
        }

        /// <summary>Initializes this presenter.</summary>
        /// <param name="pnlId">The pnlId.</param>
        /// <returns>True if the initialization succeed.</returns>
        public override bool InitializePresenter(string pnlId)
        {
            return base.InitializePresenter(pnlId);
        }

        /// <summary>Releases this presenter.</summary>
        /// <returns>True if the release succeed.</returns>
        public override bool ReleasePresenter()
        {
            // Clearing the tracked attributes means a later ExecuteAction finds nothing to apply
            // or cancel until InitData is requested again.
            this.writableParameters.Clear();
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Gets the parameters whose value has been modified.
        /// </summary>
        /// <returns>
        /// The list of modified parameters.
        /// </returns>
        private IList<IParameter> GetModifiedParameters()
        {
            IList<IParameter> modifiedparameters = new List<IParameter>();
            foreach (KeyValuePair<string, IAttribute> kvp in this.writableParameters)
            {
                if (kvp.Value != null && kvp.Value.Modified)
                {
                    var parameter = kvp.Value.Parent as IParameter;
                    if (parameter != null)
                    {
                        modifiedparameters.Add(parameter);
                    }
                }
            }

            return modifiedparameters;
        }

        /// <summary>
        /// Performs a specific action requested by the HMI and sends a response message with the result communicated from the
        /// service.
        /// </summary>
        /// <param name="actionId">Action identifier</param>
        /// <param name="arguments">Action arguments</param>
        /// <returns>The response message.</returns>
        public override PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            PerformActionRspExt response = new PerformActionRspExt(this.panelId) { Success = true };
            // Modified parameters are collected before any action so that Apply writes them before
            // the attributes' change state is reset below.
            IList<IParameter> modifiedparameters = this.GetModifiedParameters();
            bool sendToDevice = false;

            if (actionId == "ExecuteGlobalAction")
            {
                // Throws if arguments is not a GlobalActions value.
                GlobalActions actionRequested = (GlobalActions)arguments;

                // Ignore
                if (actionRequested == GlobalActions.Ignore)
                {
                    sendToDevice = false;
                    response.Success = true;
                }
                else if (actionRequested == GlobalActions.Apply)
                {
                    sendToDevice = true;
                    // Apply with nothing modified returns false, so the response reports failure
                    // even though nothing was attempted.
                    response.Success = this.ExecuteApplyAction(modifiedparameters);
                }

                // In all case : Apply,Cancel,Ignore, we have to execute this treatment
                foreach (KeyValuePair<string, IAttribute> kvp in this.writableParameters)
                {
                    IAttribute attribute = kvp.Value;

                    if (attribute != null)
                    {
                        if (sendToDevice)
                        {
                            if (response.Success)
                            {
                                attribute.ApplyChanges();
                            }
                        }
                        else
                        {
                            attribute.CancelChanges();
                        }
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the modified parameters to the device.
        /// </summary>
        /// <param name="modifiedParameters">
        /// modifiedParameters
        /// List of modified parameters if any</param>
        /// <returns>
        /// True in case of success Execute excution.
        /// False in case of failure Execute excution
        /// </returns>
        private bool ExecuteApplyAction(IList<IParameter> modifiedParameters)
        {
            bool status = false;
            if (modifiedParameters.Count > 0)
            {
                IDeviceBrick driveDevice = this.kernel?.ElementsProvider?.GetElement<DeviceBrick>(this.kernel?.DomainId + "#DEV#Drive#DeviceModule.DD.Device");

                // write the parameter in the device's ram
                object[] result = this.kernel?.ServicesManager?.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)driveDevice, new object[] { modifiedParameters });

                // Only a first result element of true counts as a successful write; a null or
                // empty result array or a non-boolean first element fails or throws.
                if (result != null && (bool)result[0])
                {
                    status = true;
                    string systemDeviceBrickId = this.kernel?.DomainId + "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
                    DeviceBrick systemDeviceBrick = this.kernel?.ElementsProvider?.GetElement<DeviceBrick>(systemDeviceBrickId);
                    IAttribute isEditingAttr = systemDeviceBrick?.extraDataParametersManager?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEditing");
                    // After a successful write, the system's IsEditing state is cleared; if it was
                    // not set, the apply is reported as failed.
                    if (isEditingAttr != null && isEditingAttr.AsBoolean())
                    {
                        status = isEditingAttr.ChangeFrom(this, false);
                    }
                    else
                    {
                        status = false;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Method to send infoid value for a perticular resquest
        /// </summary>
        /// <param name="infoId">infoid value which is requeted from server </param>
        /// <returns>response message with infoid value </returns>
        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            var response = new GetInfoRsp(this.panelId) { InfoId = infoId };
            if (infoId == "InitData")
            {
                response.Value = this.GetInitialData();
            }

            return response;
        }

        /// <summary>
        /// This method collects the dry running parameters to be tracked.
        /// </summary>
        /// <returns>
        /// True if dry running parameters exist, false otherwise.
        /// </returns>
        private object GetInitialData()
        {
            // Throws if the device model has no "DryRunning" group; an empty group returns false
            // and tracks nothing.
            IList<IParameter> drParameterList = this.DeviceModel.GetGroup("DryRunning").GetParameters();
            if (drParameterList.Count == 0)
            {
                return false;
            }

            foreach (IParameter parameter in drParameterList)
            {
                IAttribute attribute = parameter.GetAttribute("Value");

                // Repeated InitData requests keep the first attribute registered per parameter id
                // instead of adding duplicates.
                if (attribute != null && !this.writableParameters.ContainsKey(parameter.Id))
                {
                    this.writableParameters.Add(parameter.Id, attribute);
                }
            }

            return true;
        }
    }
}
