// Stand-in for the maker's DTM framework: the HMI presenter of the alarm group settings dialog box: its business presenter's
// "MotorRunning" events (EventInfo) go to the dialog.
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPanels.Dialogs
{
    public class AlarmGroupSettingsDialogPresenter : HMIPresenter
    {
        public AlarmGroupSettingsDialogPresenter(string panelId, AlarmGroupSettingsDialog panel)
            : base(panelId, panel)
        {
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            foreach (var message in eventMessages)
            {
                var eventInfo = message as EventInfo;
                if (eventInfo != null && eventInfo.InfoId == "MotorRunning")
                {
                    ((AlarmGroupSettingsDialog)Panel).ShowMotorRunning(eventInfo.Value);
                }
            }
        }
    }
}
