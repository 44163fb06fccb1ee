// Stand-in for the maker's DTM framework: the business presenter of a notification history panel (alarms, faults): "Initialize"
// (GetInfo) runs Initialize; an action (e.g. "UploadAlarmHistory") answers the notifications (GetNotification);
// "GetProbableCause", "GetTroubleshootLink" and "GetNotificationParameterList" (an id, a control id) answer a
// notification's details.
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace DiagnosticPresenter
{
    public class BaseNotificationBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>Prepares the notifications; false when they cannot be read.</summary>
        protected virtual bool Initialize()
        {
            return true;
        }

        /// <summary>The notifications the panel shows.</summary>
        protected virtual object GetNotification()
        {
            return null;
        }

        protected virtual string GetProbableCause(string id)
        {
            return null;
        }

        protected virtual string GetTroubleshootLink(string id)
        {
            return null;
        }

        protected virtual System.Data.DataTable GetNotificationParameterList(string id, int controlId)
        {
            return null;
        }

        /// <summary>Pushes an information id and its value (e.g. "NewNotification") to the panel.</summary>
        protected void SendInfoToHMI(string infoId, object value)
        {
            NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = infoId, Value = value });
        }

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (infoId == "Initialize")
            {
                var initialized = Initialize();
                return new GetInfoRsp(panelId) { InfoId = infoId, Value = initialized };
            }
            return base.GetInfoIdValue(infoId);
        }

        public override UiResponseMessage PerformAction(string actionId, object arguments)
        {
            var values = arguments as object[];
            var id = values != null && values.Length > 0 ? values[0] as string : arguments as string;
            object result;
            switch (actionId)
            {
                case "GetProbableCause":
                    result = GetProbableCause(id);
                    break;
                case "GetTroubleshootLink":
                    result = GetTroubleshootLink(id);
                    break;
                case "GetNotificationParameterList":
                    result = GetNotificationParameterList(id, values != null && values.Length > 1 && values[1] is int ? (int)values[1] : 0);
                    break;
                default:
                    result = GetNotification();
                    break;
            }
            return new PerformActionRspExt(panelId) { ActionId = actionId, Success = result != null, Result = result };
        }
    }
}
