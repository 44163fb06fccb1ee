// Stand-in for Syncfusion Essential Chart (WinForms): whether an axis range is padded beyond the data.
namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartAxisRangePaddingType
    {
        Default,
        None,
        Calculate
    }
}
