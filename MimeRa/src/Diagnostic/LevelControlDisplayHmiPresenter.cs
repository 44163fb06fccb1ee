/*
 * Routes events pushed to the level control display's presenter. A monitor-parameter change goes
 * straight to the LevelControlDisplay given at construction. Every other EventInfo goes on to the
 * base presenter, one entry per call, in the incoming order.
 */
namespace MimeRa.Diagnostic
{
    using CommonDtmPanels.Common;
    using UIMessagesLibrary.UISpecificMessages;

    public class LevelControlDisplayHmiPresenter : SketchViewCommonHMIPresenter
    {
        readonly private LevelControlDisplay _LevelControlDisplay;

        public LevelControlDisplayHmiPresenter(string panelId, LevelControlDisplay panelContainer)
            : base(panelId, panelContainer)
        {
            _LevelControlDisplay = panelContainer;
        }

        public override void SetMessagesFromExternal(KernelInterfaces.Techno.UiEventMessage[] eventMessages)
        {
            for (int i = 0; i < eventMessages.Length; i++)
            {
                // Entries that are not EventInfo are dropped and reach neither the display nor the
                // base presenter.
                var eventInfo = eventMessages[i] as EventInfo;


                if (eventInfo != null)
                {
                    string infoId = eventInfo.InfoId;
                    object value = eventInfo.Value;


                    switch (infoId)
                    {
                        case "LCM_Monitor_ParameterChanged":
                            {
                                // The event value is passed to the display as it arrived, with no
                                // conversion here.
                                _LevelControlDisplay.SetLCM_MonitorControl(value);
                                break;
                            }

                        default:
                            // Any other event hands only this entry to the shared handling.
                            base.SetMessagesFromExternal(new[] { eventMessages[i] });
                            break;
                    }
                }
            }
        }
    }
}
