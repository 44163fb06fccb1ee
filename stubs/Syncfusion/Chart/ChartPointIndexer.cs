// Stand-in for Syncfusion Essential Chart (WinForms): the points of a series, in the order added.
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartPointIndexer
    {
        private readonly List<ChartPoint> points = new List<ChartPoint>();

        /// <summary>Raised when a point is added or removed, so the chart redraws.</summary>
        public event EventHandler Changed;

        public int Count { get { return points.Count; } }

        public ChartPoint this[int index] { get { return points[index]; } }

        public void Add(double x, double y)
        {
            points.Add(new ChartPoint(x, y));
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Add(DateTime x, double y)
        {
            Add(x.ToOADate(), y);
        }

        public void Insert(int index, ChartPoint point)
        {
            points.Insert(index, point);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void RemoveAt(int index)
        {
            points.RemoveAt(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            points.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
