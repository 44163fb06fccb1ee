// Stand-in for the maker's DTM framework: the HMI presenter of a notification history panel.
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;

namespace DiagnosticPanel.Panels
{
    public class BaseNotificationPanelPresenter : SketchViewBasePresenter
    {
        public BaseNotificationPanelPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        /// <summary>The value of an information id.</summary>
        public object SendGetInfoRequest(string infoId)
        {
            return GetInfo(infoId);
        }

        /// <summary>The result of an action.</summary>
        public object SendPerformActionRequest(string actionId, object arguments)
        {
            return PerformAction(actionId, arguments);
        }
    }
}
