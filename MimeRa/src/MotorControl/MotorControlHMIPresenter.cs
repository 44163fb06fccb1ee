using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;

namespace MimeRa.MotorControl
{
    /// <summary>
    ///  MotorControlHMIPresenter. Implements SketchViewBasePresenter.
    /// </summary>
    public class MotorControlHMIPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MotorControlHMIPresenter"/> class.
        /// </summary>
        /// <param name="panelID">Panel ID</param>
        /// <param name="panel">Specific view panel that owns this presenter.</param>
        public MotorControlHMIPresenter(string panelID, MotorControlHMIPanel panel)
			: base(panelID, panel)
		{
			// Keeps the owning panel typed as MotorControlHMIPanel next to the base class copy.
			_motorControlHMIPanel = panel;
		}

        /// <summary>
        /// This method notifies that all requests have been answered.
        /// </summary>
        /// <param name="responseMessages">Array of responses.</param>
        protected override void NotifyAsyncRequestFinish(KernelInterfaces.Techno.UiResponseMessage[] responseMessages)
        {
        }

        /// <summary>
        /// This method Sends a Get Request With Payload to the Kernel Via the Message Bus
        /// This can be used in the following : Sketches
        /// </summary>
        /// <param name="infoId">GetInfo request Id</param>
        /// <returns>The GetInfo response value</returns>
        public virtual object SendGetInfoRequest(string infoId)
        {
            // A null or empty id sends nothing and returns null.
            if (!string.IsNullOrEmpty(infoId))
            {
                UIMessagesLibrary.UISpecificMessages.GetInfoRqst getInfoRequest = new UIMessagesLibrary.UISpecificMessages.GetInfoRqst(this.panelId);
                getInfoRequest.InfoId = infoId;

                // Blocks until the kernel answers.
                KernelInterfaces.Techno.UiResponseMessage[] responses = this.SendRequestsSync(getInfoRequest);

                if ((responses != null) && (responses.Length > 0))
                {
                    // Only the first response is read; any other type or an empty reply gives
                    // null, the same as a missing value.
                    if ((responses[0]) is UIMessagesLibrary.UISpecificMessages.GetInfoRsp)
                    {
                        UIMessagesLibrary.UISpecificMessages.GetInfoRsp response = (UIMessagesLibrary.UISpecificMessages.GetInfoRsp)responses[0];
                        return response.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// This method sends a synchrone request to Perform Action (With Payload) and to receive a result.
        /// This can be used in the following : Motor Control Panel
        /// </summary>
        /// <param name="actionId">Requested action</param>
        /// <param name="arguments">Action parameters</param>
        /// <returns>The result of requested action</returns>
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            // A null or empty action id sends nothing and returns null.
            if (!string.IsNullOrEmpty(actionId))
            {
                UIMessagesLibrary.UISpecificMessages.PerformActionRqst performActionRequest = new UIMessagesLibrary.UISpecificMessages.PerformActionRqst(this.panelId);
                performActionRequest.ActionId = actionId;
                performActionRequest.Arguments = arguments;

                KernelInterfaces.Techno.UiResponseMessage[] responses = this.SendRequestsSync(performActionRequest);

                if ((responses != null) && (responses.Length > 0))
                {
                    // Only a PerformActionRspExt in first place gives a result; anything else
                    // returns null, so callers cannot tell a failed action from a null result.
                    if ((responses[0]) is UIMessagesLibrary.UISpecificMessages.PerformActionRspExt)
                    {
                        UIMessagesLibrary.UISpecificMessages.PerformActionRspExt response = (UIMessagesLibrary.UISpecificMessages.PerformActionRspExt)responses[0];
                        return response.Result;
                    }
                }
            }

            return null;
        }

        #region Private Members
        private MotorControlHMIPanel _motorControlHMIPanel;
        #endregion
    }
}
