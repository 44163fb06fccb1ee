// Stand-in for Syncfusion Essential Chart (WinForms): whether an axis range is computed from the data or set.
namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartAxisRangeType
    {
        Auto,
        Set
    }
}
