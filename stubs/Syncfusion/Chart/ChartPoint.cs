// Stand-in for Syncfusion Essential Chart (WinForms): one point of a series (X as a double; a DateTime X as its OLE automation date).
namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartPoint
    {
        public ChartPoint(double x, params double[] yValues)
        {
            X = x;
            YValues = yValues;
        }

        public double X { get; set; }

        public double[] YValues { get; set; }
    }
}
