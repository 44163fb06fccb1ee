// Stand-in for Syncfusion Essential Chart (WinForms): an axis (its range, its title, the kind of its values).
namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartAxis
    {
        public MinMaxInfo Range { get; set; }

        public ChartAxisRangeType RangeType { get; set; }

        public ChartValueType ValueType { get; set; }

        public string Title { get; set; }
    }
}
