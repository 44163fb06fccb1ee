/*
 * Turns panel requests into UI request messages for the PresetSettingPg1 panel and hands incoming
 * event messages to the base presenter unchanged. Each send method builds a single request tagged
 * with panelId and passes it to the inherited SendRequestsSync. It then reads only the first
 * response and unwraps its payload. A null or empty id, an empty or null response array, or a
 * first response of another type all give a null result, so callers must handle null.
 */
using UIMessagesLibrary;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;


namespace MimeRa.Services.PresetSetting
{
    internal class PresetSettingPg1HMIPresenter : HMIDeviceLibrary.SketchView.SketchViewBasePresenter
    {

        #region Private Fields
        /// <summary>
        /// The container passed to the constructor, typed as PresetSettingPg1; it stays null when
        /// another container type is given.
        /// </summary>
        private PresetSettingPg1 presetSettingPg1;
        #endregion
        #region Public Constructors

        public PresetSettingPg1HMIPresenter(string panelId, GUILibraryInterfaces.BaseClassContainer.PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            // The `as` cast gives null instead of throwing when the container is not a
            // PresetSettingPg1.
            presetSettingPg1 = panelContainer as PresetSettingPg1;
        }
        #endregion
        #region Public Methods
        #region Send User request
        /// <summary>
        /// Returns the Result of a PerformActionRspExt reply to the named action; arguments go
        /// through untouched and may be null.
        /// </summary>
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            object result = null;
            // A null or empty actionId sends nothing and returns null.
            if (!string.IsNullOrEmpty(actionId))
            {
                var performActionRqst = new PerformActionRqst(panelId);
                performActionRqst.ActionId = actionId;
                performActionRqst.Arguments = arguments;
                var responses = SendRequestsSync(new UiRequestMessage[] { performActionRqst });
                // Any responses after the first are ignored.
                if (responses != null && responses.Length > 0)
                {
                    PerformActionRspExt performActionRspExt = responses[0] as PerformActionRspExt;
                    if (performActionRspExt != null)
                    {
                        result = performActionRspExt.Result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Asks for a named value and returns the Value of a GetInfoRsp reply, or null under the
        /// same conditions as SendPerformActionRequest.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            object result = null;
            if (!string.IsNullOrEmpty(infoId))
            {
                var GetInfoRqst = new GetInfoRqst(panelId);
                GetInfoRqst.InfoId = infoId;
               
                var responses = SendRequestsSync(new UiRequestMessage[] { GetInfoRqst });
                if (responses != null && responses.Length > 0)
                {
                   // A first response of any other type leaves result null.
                   GetInfoRsp GetInfoRsp = responses[0] as GetInfoRsp;
                    if (GetInfoRsp != null)
                    {
                        result = GetInfoRsp.Value;
                    }
                }
            }

            return result;
        }
        #endregion
        /**
       * Gives event messages from external to the panel for it's resposibility. This is UI reverse part of message flow.
       * @param  eventMessages Messages given to the panel
       * @return
       */
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // No event ids are handled here, in contrast to the Pg2 presenter, which reacts to
            // status events after calling the base.
            base.SetMessagesFromExternal(eventMessages);
        }
        #endregion

        #region protected Methods
        #endregion


    }
}
