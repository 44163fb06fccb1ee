using System.Windows.Forms;

namespace MimeRaControls
{
    /// <summary>A flow layout panel of the drive report pages, drawn without flicker.</summary>
    public class CustomFlowLayoutPanel : FlowLayoutPanel
    {
        public CustomFlowLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
