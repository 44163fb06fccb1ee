// Stand-in for the maker's DTM framework: the points of one MyChart series, kept in order; the chart redraws when they change.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonDtmPanels.Common
{
    public class ChartModel
    {
        private readonly List<PointData> points = new List<PointData>();

        public event EventHandler Changed;

        public IList<PointData> Points { get { return points; } }

        /// <summary>Replaces the points by the given ones, in key order.</summary>
        public void AddPoints(SortedDictionary<string, PointData> newPoints)
        {
            points.Clear();
            if (newPoints != null)
            {
                points.AddRange(newPoints.Values.Select(p => new PointData { X = p.X, Y = p.Y }));
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets the point at the index (appends when the index is past the end).</summary>
        public void InsertPoint(int index, double x, double y)
        {
            if (index >= 0 && index < points.Count)
            {
                points[index] = new PointData { X = x, Y = y };
            }
            else
            {
                points.Add(new PointData { X = x, Y = y });
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets the Y of the point at X (adds the point when none has this X).</summary>
        public void AddPointAt(double x, double y)
        {
            PointData point = points.FirstOrDefault(p => p.X == x);
            if (point != null)
            {
                point.Y = y;
            }
            else
            {
                points.Add(new PointData { X = x, Y = y });
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
