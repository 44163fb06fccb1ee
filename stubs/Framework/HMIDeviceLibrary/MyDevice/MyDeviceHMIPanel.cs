// Stand-in for the maker's DTM framework: the HMI side of a drive's "My Device" panel (its business side is
// GUIDeviceLibrary.MyDevice.MyDeviceBusinessPresenter, answered by the drive's subclass): a button that asks the
// business presenter to export the drive's topology ("ExportTopology"; the presenter asks for the file).
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;

namespace HMIDeviceLibrary.MyDevice
{
    public class MyDeviceHMIPanel : PanelContainer
    {
        public const string ExportTopologyAction = "ExportTopology";

        public MyDeviceHMIPanel()
        {
            var export = new Button { Name = "btnExportTopology", Text = "Export topology...", AutoSize = true, Left = 8, Top = 8 };
            export.Click += (sender, e) => ExportTopology();
            Controls.Add(export);
        }

        /// <summary>Sends "ExportTopology" to the business presenter; its answer (PerformActionRspExt.Success).</summary>
        public bool ExportTopology()
        {
            var response = GetHMIPresenter(PanelId)?.SendRequestsSync(new UIMessagesLibrary.UISpecificMessages.PerformActionRqst(PanelId) { ActionId = ExportTopologyAction });
            return response != null && response.Length > 0 && (response[0] as UIMessagesLibrary.UISpecificMessages.PerformActionRspExt)?.Success == true;
        }
    }
}
