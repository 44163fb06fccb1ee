// Stand-in for Syncfusion Essential Chart (WinForms): the kind of values on an axis.
namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartValueType
    {
        Double,
        DateTime,
        Category,
        Logarithmic,
        Custom
    }
}
