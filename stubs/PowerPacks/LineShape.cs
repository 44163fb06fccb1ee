// Stand-in for Visual Basic PowerPacks: a line from (X1, Y1) to (X2, Y2).
using System;
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class LineShape : Shape
    {
        public int X1 { get; set; }

        public int Y1 { get; set; }

        public int X2 { get; set; }

        public int Y2 { get; set; }

        public Point StartPoint
        {
            get { return new Point(X1, Y1); }
            set { X1 = value.X; Y1 = value.Y; }
        }

        public Point EndPoint
        {
            get { return new Point(X2, Y2); }
            set { X2 = value.X; Y2 = value.Y; }
        }

        internal override void Draw(Graphics graphics)
        {
            using (var pen = new Pen(BorderColor, BorderWidth))
            {
                graphics.DrawLine(pen, X1, Y1, X2, Y2);
            }
        }

        internal override bool HitTest(Point point)
        {
            // Hits anywhere in the line's box grown by 2 pixels, unlike PowerPacks, which tests
            // nearness to the line itself.
            var r = Rectangle.FromLTRB(Math.Min(X1, X2) - 2, Math.Min(Y1, Y2) - 2, Math.Max(X1, X2) + 2, Math.Max(Y1, Y2) + 2);
            return r.Contains(point);
        }
    }
}
