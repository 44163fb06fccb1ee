using CommonDtmPanels.Ethernet.Settings;
using GUILibraryInterfaces.UIPresenter;
using System.Windows.Forms;

namespace MimeRa.FDR
{
    /// <summary>
    /// This class Inherits the FDR settings panel (FdrPanelV2).
    /// The PanelId decides whether the advanced or the basic FDR layout is built.
    /// </summary>
    class FDRConfigurationPanel : FdrPanelV2
    {
        public override bool IsFDRAdvancedPanel
        {
            get; set;
        }

        public override void BuildLayout(string context)
        {
            // Set before the base layout is built. Any other PanelId leaves the flag as it was.
            if (this.PanelId == "FDRAdvancedPanel")
                this.IsFDRAdvancedPanel = true;
            else if (this.PanelId == "FDRPanel")
                this.IsFDRAdvancedPanel = false;
            base.BuildLayout(context);
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            return SketchViewPresenter ?? (SketchViewPresenter = new FDRPanelPresenter(id, this));
        }
    }
}
