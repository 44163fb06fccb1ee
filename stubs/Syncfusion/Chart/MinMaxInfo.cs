// Stand-in for Syncfusion Essential Chart (WinForms): an axis range (minimum, maximum, interval between ticks).
namespace Syncfusion.Windows.Forms.Chart
{
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            Min = min;
            Max = max;
            Interval = interval;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public double Interval { get; set; }
    }
}
