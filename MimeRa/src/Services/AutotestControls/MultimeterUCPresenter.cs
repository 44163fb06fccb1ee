/*
 * Connects a MultimeterControl to the messaging layer inherited from SketchViewBasePresenter, and
 * every request it builds carries the panel id. Outgoing calls wrap one GetInfoRqst or SetInfoRqst
 * in a single-element array for SendRequestsSync and inspect only the first response. Incoming
 * event batches go to the base class first, and then three InfoId values are routed to the
 * matching update method on the control.
 */
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.AutotestControls
{
    public class MultimeterUCPresenter : SketchViewBasePresenter
    {

        /// <summary>
        /// The panel container passed to the base constructor, kept with its concrete type so event
        /// handling can call its update methods.
        /// </summary>
        private readonly MultimeterControl _multimeterControl;

        public MultimeterUCPresenter(string panelId, MultimeterControl panelContainer)
            : base(panelId, panelContainer)
        {
            _multimeterControl = panelContainer;

        }

        /// <summary>
        /// Gives null for a null or empty infoId without sending anything, and also for a missing,
        /// empty or non-GetInfoRsp response; otherwise it returns that response's Value.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            if (!string.IsNullOrEmpty(infoId))
            {
                GetInfoRqst getInfoRqst = new GetInfoRqst(panelId);
                getInfoRqst.InfoId = infoId;

                UiResponseMessage[] responseMessages = SendRequestsSync(new UiRequestMessage[] { getInfoRqst });

                if ((responseMessages != null) && (responseMessages.Length > 0))
                {
                    GetInfoRsp getInfoRsp = responseMessages[0] as GetInfoRsp;
                    if (getInfoRsp != null)
                    {
                        return getInfoRsp.Value;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// The result is a boxed bool taken from SetInfoRsp.Success, or null when no SetInfoRsp
        /// comes back, so null and false mean different things. When arguments is null, Value is
        /// not set.
        /// </summary>
        public object SendSetInfoRequest(string infoId, object arguments)
        {
            SetInfoRqst setInfoRqst = new SetInfoRqst(panelId);
            setInfoRqst.InfoId = infoId;
            if (arguments != null)
            {
                setInfoRqst.Value = arguments;
            }

            UiResponseMessage[] responseMessages = SendRequestsSync(new UiRequestMessage[] { setInfoRqst });

            if ((responseMessages != null) && (responseMessages.Length > 0))
            {
                SetInfoRsp setInfoRsp = responseMessages[0] as SetInfoRsp;
                if (setInfoRsp != null)
                {
                    return setInfoRsp.Success;
                }
            }

            return null;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // An empty or null batch is ignored entirely, base included. Messages that are not
            // EventInfo, or that have an InfoId not listed below, are skipped by this loop.
            if (eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);

                for (int i = 0; i < eventMessages.Length; i++)
                {
                    EventInfo eventInfo = (eventMessages[i] as EventInfo);

                    if (eventInfo != null)
                    {
                        switch ((string)eventInfo.InfoId)
                        {
                            case "UpdateControlUI":
                                if (_multimeterControl != null)
                                {
                                    _multimeterControl.UpdateControl(eventInfo.Value);
                                }
                                break;
                            // This case and "UpdateImage" unbox Value as bool, so a null or
                            // non-bool payload throws here instead of reaching the control.
                            case "SET_GET_CB_STATUS":
                                if (_multimeterControl != null)
                                {
                                    _multimeterControl.UpdateCbStatus((bool)eventInfo.Value);
                                }
                                break;
                            case "UpdateImage":
                                if (_multimeterControl != null)
                                {
                                    _multimeterControl.UpdateImage((bool)eventInfo.Value);
                                }
                                break;
                        }
                    }
                }

            }
        }

    }
}
