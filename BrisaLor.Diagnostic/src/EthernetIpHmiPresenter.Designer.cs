namespace BrisaLor.Diagnostic
{
    public class EthernetIpHmiPresenter : HMIDeviceLibrary.SketchView.SketchViewBasePresenter
    {
        private readonly EthernetIp panelControl;

        public EthernetIpHmiPresenter(string panelId, GUILibraryInterfaces.BaseClassContainer.PanelContainer panel)
            : base(panelId, panel)
        {
            this.panelControl = panel as EthernetIp;
        }

        public override void SetMessagesFromExternal(KernelInterfaces.Techno.UiEventMessage[] eventMessages)
        {
            if ((eventMessages != null) && (panelControl != null) && (eventMessages.Length != 0))
            {
                base.SetMessagesFromExternal(eventMessages);

                foreach (var eventMessage in eventMessages)
                {
                    var eventInfo = eventMessage as UIMessagesLibrary.UISpecificMessages.EventInfo;

                    if (eventInfo != null)
                    {
                        if (eventInfo.Value is string)
                        {
                            panelControl.SetControlValue(eventInfo.InfoId, eventInfo.Value.ToString());
                        }
                        else
                        {
                            panelControl.SetControlValue(eventInfo.InfoId, eventInfo.Value);
                        }
                    }
                }
            }
        }

        public void ResetCounters()
        {
            var rqst = new UIMessagesLibrary.UISpecificMessages.PerformActionRqst(panelId) { ActionId = "ResetCounters" };

            base.SendRequestsSync(new KernelInterfaces.Techno.UiRequestMessage[] { rqst });
        }
    }
}
