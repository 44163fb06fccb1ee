/*
 * Links the PresetSettingPg2 panel to the message flow in both directions. Incoming event messages
 * go to the base presenter first. Three status event ids are then mapped to the panel's
 * UpdateControl, where a true "busy" value disables the supply button and enables export. Outgoing
 * button commands are sent as named actions, and the payload of a single PerformActionRspExt reply
 * is returned.
 */
using UIMessagesLibrary;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;


namespace MimeRa.Services.PresetSetting
{
    internal class PresetSettingPg2HMIPresenter : HMIDeviceLibrary.SketchView.SketchViewBasePresenter
    {

        #region Private Fields
        /// <summary>
        /// The owning panel, or null when the container is of another type; each event case checks
        /// it before use.
        /// </summary>
        private PresetSettingPg2 presetSettingPg2;
        #endregion
        #region Public Constructors

        public PresetSettingPg2HMIPresenter(string panelId, GUILibraryInterfaces.BaseClassContainer.PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            presetSettingPg2 = panelContainer as PresetSettingPg2;
        }
        #endregion
        #region Public Methods
        #region Send User request
        
        #endregion
        /**
       * Gives event messages from external to the panel for it's resposibility. This is UI reverse part of message flow.
       * @param  eventMessages Messages given to the panel
       * @return
       */
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty array is dropped entirely, and the base is not called for it.
            if (eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);
                for (int i = 0; i < eventMessages.Length; i++)
                {

                    EventInfo eventInfo = eventMessages[i] as EventInfo;
                    if (eventInfo != null)
                    {
                        string key = eventInfo.InfoId;
                        
                        // Ids not listed here are left to the base handling only.
                        switch (key)
                        {
                            case "MotorRunning":
                                if (presetSettingPg2 != null)
                                {
                                    bool result = false;
                                    result = (bool)eventInfo.Value;
                                    // A running motor (true) calls UpdateControl(false), which
                                    // disables supply and enables export.
                                    presetSettingPg2.UpdateControl(!result);
                                }
                                break;
                            case "GetPresetStatus":
                                if (presetSettingPg2 != null)
                                {
                                    bool result = false;
                                    result = (bool)eventInfo.Value;
                                    // Uses the same mapping as the status query made in
                                    // BuildLayout.
                                    presetSettingPg2.UpdateControl(!result);
                                }
                                break;
                            case "ConfigurationActive":
                                if (presetSettingPg2 != null)
                                {
                                    bool result = false;
                                    var res = eventInfo.Value as object[];
                                    if(res != null && res.Length==4)
                                    {
                                        // The value is four flags. If any of the first three is
                                        // true, the result is true. Otherwise the fourth flag
                                        // decides, so {false,false,false,false} gives false and
                                        // enables supply.
                                        result = (!(bool)res[0] && !(bool)res[1] && !(bool)res[2]) ? (bool)res[3] : true;
                                    }
                                    // A value that is not a four-element array leaves result
                                    // false, so supply is enabled.
                                    presetSettingPg2.UpdateControl(!result);
                                }
                                break;
                        }
                            

                    }
                }
            }
        }

        /// <summary>
        /// Unlike the Pg1 presenter, this one does not check actionId. It returns a payload only
        /// when there is exactly one response; zero responses or two or more give null.
        /// </summary>
        public object SendPerformActionRequest(string actionId, object arguments)
        {
            var performActionRqst = new PerformActionRqst(panelId);
            performActionRqst.ActionId = actionId;
            performActionRqst.Arguments = arguments;
            var responses = SendRequestsSync(new UiRequestMessage[] { performActionRqst });
            if (responses != null && responses.Length == 1)
            {
                PerformActionRspExt performActionRspExt = responses[0] as PerformActionRspExt;
                if (performActionRspExt != null)
                {
                    return performActionRspExt.Result;
                }
            }

            return null;
        }
        #endregion

        #region Private Fields
        #endregion
    }
}
