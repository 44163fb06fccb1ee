// Stand-in for the maker's DTM framework: the numeric up-down of the DTM's panels (a NumericUpDown).
using System.Windows.Forms;

namespace CommonDtmControls.CustomControls
{
    public class NumericUpDownExt : NumericUpDown
    {
    }
}
