// Stand-in for the maker's DTM framework: the tab control of the DTM's panels (a TabControl with the maker's look settings; the
// selected tab's title in SelectedTabFont).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceView.TabsPanel
{
    public class CustomTabControl : TabControl
    {
        public List<TabPage> ClosedTabPageList { get; set; }

        public bool IsMouseOver { get; set; }

        public Font SelectedTabFont { get; set; }

        public bool ShowTabCloser { get; set; }

        public float TabBorderWidth { get; set; }

        public float TabHeaderBorderWidth { get; set; }

        public int TabHeaderCurve { get; set; }

        public int TabHeaderGap { get; set; }
    }
}
