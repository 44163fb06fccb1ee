// Stand-in for the maker's DTM framework: the button bar of a standard dialog box: its Apply (OK),
// Cancel and Help buttons, which a dialog may enable, disable or tag.
using System.Windows.Forms;

namespace GUILibraryInterfaces.DialogBox
{
    public class DialogBoxCommandBar : FlowLayoutPanel
    {
        public Button buttonOK;

        public Button buttonCancel;

        public Button buttonHelp;
    }
}
