// Stand-in for the maker's DTM framework: the HMI presenter of a parameter panel (SketchViewCommonPanel): it sends the panel's
// requests and gives the "SetControlValue" (and "SynchronizedStateChanged") events its business presenter pushes to the panel's (or dialog's) controls.
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using CommonDtmShared.Common;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPanels.Common
{
    public class SketchViewCommonHMIPresenter : SketchViewBasePresenter
    {
        public const string SetControlValueEvent = "SetControlValue";

        public const string SynchronizedStateEvent = "SynchronizedStateChanged";

        public SketchViewCommonHMIPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        public virtual object SendGetInfoRequest(string infoId)
        {
            return string.IsNullOrEmpty(infoId) ? null : GetInfo(infoId);
        }

        public virtual object SendSetInfoRequest(string infoId, object arguments)
        {
            return string.IsNullOrEmpty(infoId) ? null : SetInfo(infoId, arguments);
        }

        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            return string.IsNullOrEmpty(actionId) ? null : PerformAction(actionId, arguments);
        }

        /// <summary>"SetControlValue" events (EventInfo or HMIEventMessage with a SketchviewControlInfo) go to the panel.</summary>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            var panel = Panel as SketchViewCommonPanel;
            var dialog = Panel as SketchViewCommonDialog;
            if ((panel == null && dialog == null) || eventMessages == null)
            {
                return;
            }
            foreach (var message in eventMessages)
            {
                var eventInfo = message as EventInfo;
                var hmiEvent = message as HMIEventMessage;
                var id = eventInfo != null ? eventInfo.InfoId : hmiEvent?.HmiEvent;
                var value = eventInfo != null ? eventInfo.Value : hmiEvent?.Value;
                var controlInfo = value as SketchviewControlInfo;
                if (id == SynchronizedStateEvent && value is bool && panel != null)
                {
                    panel.SynchronizedStateChanged((bool)value);
                }
                else if (id == SetControlValueEvent && controlInfo != null)
                {
                    if (panel != null) panel.SetControlValue(controlInfo);
                    else dialog.SetControlValue(controlInfo);
                }
            }
        }
    }
}
