/*
 * Connects a MultiMeterMCEControl to the messaging layer it inherits from SketchViewBasePresenter,
 * and every request it builds carries the panel id. SendGetInfoRequest and SendSetInfoRequest each
 * put one request in a single-element array, pass it to SendRequestsSync and read only the first
 * response. SetMessagesFromExternal handles the reverse direction: it lets the base class process
 * incoming events, then pushes "UpdateBrickValues" payloads into the control.
 */
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.BaseClassContainer;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;

namespace MimeRa.Services.AutotestControls
{
    public class MultimeterMCEPresenter : SketchViewBasePresenter
    {

        /// <summary>
        /// The same object given to the base constructor as the panel container, kept with its
        /// concrete type so events can call UpdateBrickControl on it.
        /// </summary>
        private readonly MultiMeterMCEControl _multimeterControl;

        public MultimeterMCEPresenter(string panelId, MultiMeterMCEControl panelContainer)
            : base(panelId, panelContainer)
        {
            _multimeterControl = panelContainer;

        }

        /// <summary>
        /// Returns the first response's Value when that response is a GetInfoRsp. Returns null with
        /// no request sent for a null or empty infoId, and also returns null for a null or empty
        /// response array or a response of another type.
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
        /// Returns the first response's boxed Success flag when it is a SetInfoRsp, otherwise null,
        /// so callers must tell null apart from false. A null arguments leaves Value unset.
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
            // A null or empty batch is dropped without reaching the base. Otherwise the base sees
            // the whole batch before any "UpdateBrickValues" event is forwarded.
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
                            case "UpdateBrickValues":
                                if (_multimeterControl != null)
                                {
                                    _multimeterControl.UpdateBrickControl(eventInfo.Value);
                                }
                                break;
                        }
                    }
                }

            }
        }

    }
}
