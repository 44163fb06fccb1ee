// Stand-in for the maker's DTM framework: the chart control of the DTM's panels (built on Syncfusion's chart there): line series
// (ChartSeries, or a ChartModel's points), named custom points, a title, axis titles and ranges (values or dates), a legend; drawn
// with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;

namespace CommonDtmPanels.Common
{
    public class MyChart : UserControl
    {
        private readonly List<ChartSeries> series = new List<ChartSeries>();
        private readonly Dictionary<string, ChartModel> models = new Dictionary<string, ChartModel>();
        private readonly Dictionary<string, PointF> customPoints = new Dictionary<string, PointF>();

        public MyChart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Size = new Size(400, 250);
        }

        public string ActionId { get; set; }
        public bool CustomTitle { get; set; }
        public Color CustomTitleBackColor { get; set; } = Color.Transparent;
        public Color LegendForeColor { get; set; } = SystemColors.ControlText;
        public Size LegendItemSize { get; set; } = new Size(20, 20);
        public ChartLegendRepresentationType LegendRepresentationType { get; set; }
        public bool ShowLegend { get; set; }
        public bool ShowSpinner { get; set; }
        public bool ShowTooltip { get; set; }
        public string Title { get { return title; } set { title = value; Invalidate(); } }
        public string XAxisDateTimeFormat { get; set; } = "g";
        public MinMaxInfo XAxisRange { get { return xAxisRange; } set { xAxisRange = value; Invalidate(); } }
        public ChartAxisRangePaddingType XAxisRangePaddingType { get; set; }
        public ChartAxisRangeType XAxisRangeType { get; set; }
        public string XAxisTitle { get { return xAxisTitle; } set { xAxisTitle = value; Invalidate(); } }
        public ChartValueType XAxisValueType { get; set; }
        public ChartAxisRangePaddingType YAxisRangePaddingType { get; set; }
        public string YAxisTitle { get { return yAxisTitle; } set { yAxisTitle = value; Invalidate(); } }

        private string title, xAxisTitle, yAxisTitle;
        private MinMaxInfo xAxisRange;

        public void AddSeries(ChartSeries chartSeries)
        {
            if (chartSeries == null) return;
            series.Add(chartSeries);
            chartSeries.Points.Changed += (s, e) => RequestRedraw();
            RequestRedraw();
        }

        /// <summary>A series drawn from a data model's points.</summary>
        public void AddSeries(string name, ChartModel model)
        {
            if (model == null) return;
            models[name] = model;
            model.Changed += (s, e) => RequestRedraw();
            RequestRedraw();
        }

        public ChartSeries GetSeries(string name)
        {
            return series.FirstOrDefault(s => s.Name == name);
        }

        public void Clear()
        {
            series.Clear();
            models.Clear();
            customPoints.Clear();
            RequestRedraw();
        }

        /// <summary>A single named point (e.g. the best efficiency point), drawn as a marker.</summary>
        public void AddCustomPoint(string name, double x, double y)
        {
            customPoints[name] = new PointF((float)x, (float)y);
            RequestRedraw();
        }

        public void UpdateCustomPoint(string name, double x, double y)
        {
            AddCustomPoint(name, x, y);
        }

        private void RequestRedraw()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        private IEnumerable<KeyValuePair<double, double>> AllPoints()
        {
            foreach (ChartSeries s in series.ToList())
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    ChartPoint p = s.Points[i];
                    if (p.YValues != null && p.YValues.Length > 0) yield return new KeyValuePair<double, double>(p.X, p.YValues[0]);
                }
            }
            foreach (ChartModel m in models.Values.ToList())
            {
                foreach (PointData p in m.Points.ToList()) yield return new KeyValuePair<double, double>(p.X, p.Y);
            }
            foreach (PointF p in customPoints.Values.ToList()) yield return new KeyValuePair<double, double>(p.X, p.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int top = string.IsNullOrEmpty(title) ? 10 : 28;
            Rectangle plot = new Rectangle(50, top, Math.Max(10, Width - 70), Math.Max(10, Height - top - 45));
            if (!string.IsNullOrEmpty(title))
            {
                g.DrawString(title, Font, Brushes.Black, new RectangleF(0, 4, Width, 20), new StringFormat { Alignment = StringAlignment.Center });
            }
            g.DrawRectangle(Pens.Gray, plot);

            var points = AllPoints().ToList();
            double xMin, xMax, yMin, yMax;
            if (xAxisRange != null && (XAxisRangeType == ChartAxisRangeType.Set || points.Count == 0 || XAxisValueType == ChartValueType.DateTime))
            {
                xMin = xAxisRange.Min; xMax = xAxisRange.Max;
            }
            else
            {
                xMin = points.Count > 0 ? points.Min(p => p.Key) : 0; xMax = points.Count > 0 ? points.Max(p => p.Key) : 1;
            }
            yMin = points.Count > 0 ? Math.Min(0, points.Min(p => p.Value)) : 0;
            yMax = points.Count > 0 ? points.Max(p => p.Value) : 1;
            ChartSeries withRange = series.FirstOrDefault(s => s.YAxis.Range != null);
            if (withRange != null) { yMin = withRange.YAxis.Range.Min; yMax = withRange.YAxis.Range.Max; }
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;
            Func<double, double, PointF> map = (x, y) => new PointF(
                plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width),
                plot.Bottom - (float)((y - yMin) / (yMax - yMin) * plot.Height));

            g.DrawString(FormatX(xMin), Font, Brushes.Gray, plot.Left, plot.Bottom + 2);
            string maxText = FormatX(xMax);
            g.DrawString(maxText, Font, Brushes.Gray, plot.Right - g.MeasureString(maxText, Font).Width, plot.Bottom + 2);
            g.DrawString(yMax.ToString("G4", CultureInfo.InvariantCulture), Font, Brushes.Gray, 2, plot.Top);
            g.DrawString(yMin.ToString("G4", CultureInfo.InvariantCulture), Font, Brushes.Gray, 2, plot.Bottom - Font.Height);
            if (!string.IsNullOrEmpty(xAxisTitle)) g.DrawString(xAxisTitle, Font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 18, plot.Width, 20), new StringFormat { Alignment = StringAlignment.Center });
            if (!string.IsNullOrEmpty(yAxisTitle)) g.DrawString(yAxisTitle, Font, Brushes.Black, 2, plot.Top + plot.Height / 2);

            Region clip = g.Clip;
            g.SetClip(plot);
            foreach (ChartSeries s in series.ToList())
            {
                var linePoints = new List<PointF>();
                for (int i = 0; i < s.Points.Count; i++)
                {
                    ChartPoint p = s.Points[i];
                    if (p.YValues != null && p.YValues.Length > 0) linePoints.Add(map(p.X, p.YValues[0]));
                }
                using (var pen = new Pen(s.Style.Interior != null ? s.Style.Interior.BackColor : Color.Black, Math.Max(1f, s.Style.Border.Width)) { DashStyle = s.Style.Border.DashStyle })
                {
                    if (linePoints.Count > 1) g.DrawLines(pen, linePoints.ToArray());
                }
                if (s.Style.Symbol != null)
                {
                    using (var brush = new SolidBrush(s.Style.Symbol.Color))
                    {
                        foreach (PointF p in linePoints) g.FillEllipse(brush, p.X - s.Style.Symbol.Size.Width / 2f, p.Y - s.Style.Symbol.Size.Height / 2f, s.Style.Symbol.Size.Width, s.Style.Symbol.Size.Height);
                    }
                }
            }
            foreach (ChartModel m in models.Values.ToList())
            {
                var linePoints = m.Points.ToList().OrderBy(p => p.X).Select(p => map(p.X, p.Y)).ToArray();
                if (linePoints.Length > 1) g.DrawLines(new Pen(Color.FromArgb(66, 180, 230), 2), linePoints);
                foreach (PointF p in linePoints) g.FillEllipse(Brushes.SteelBlue, p.X - 3, p.Y - 3, 6, 6);
            }
            foreach (KeyValuePair<string, PointF> cp in customPoints.ToList())
            {
                PointF p = map(cp.Value.X, cp.Value.Y);
                g.FillRectangle(Brushes.Gold, p.X - 5, p.Y - 5, 10, 10);
                g.DrawString(cp.Key, Font, Brushes.Black, p.X + 6, p.Y - 6);
            }
            g.Clip = clip;

            if (ShowLegend)
            {
                float x = plot.Left;
                foreach (ChartSeries s in series.ToList())
                {
                    using (var brush = new SolidBrush(s.Style.Interior != null ? s.Style.Interior.BackColor : Color.Black))
                    using (var text = new SolidBrush(LegendForeColor))
                    {
                        g.FillRectangle(brush, x, Height - 14, 10, 10);
                        g.DrawString(s.Name, Font, text, x + 12, Height - 16);
                        x += 16 + g.MeasureString(s.Name ?? string.Empty, Font).Width;
                    }
                }
            }
        }

        private string FormatX(double x)
        {
            if (XAxisValueType == ChartValueType.DateTime)
            {
                try
                {
                    return DateTime.FromOADate(x).ToString(XAxisDateTimeFormat, CultureInfo.CurrentCulture);
                }
                catch (ArgumentException)
                {
                    return string.Empty;
                }
            }
            return x.ToString("G4", CultureInfo.InvariantCulture);
        }
    }
}
