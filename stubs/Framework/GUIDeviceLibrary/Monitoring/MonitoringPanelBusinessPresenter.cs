// Stand-in for the maker's DTM framework: the business presenter of the monitoring panel.
using GUILibraryInterfaces.UIPresenter;

namespace GUIDeviceLibrary.Monitoring
{
    public class MonitoringPanelBusinessPresenter : BusinessPresenter
    {
    }
}
