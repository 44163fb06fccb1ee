// Stand-in for the maker's DTM framework: the tab control of the DTM's dialog boxes (a TabControl).
using System.Windows.Forms;

namespace GUILibrary.Controls.WindowsForms
{
    public class CustomTabControlForDialog : TabControl
    {
    }
}
