// Stand-in for Visual Basic PowerPacks: a shape with a location, a size and a background colour.
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class SimpleShape : Shape
    {
        private Rectangle bounds;

        public Color BackColor { get; set; } = Color.Transparent;

        public Point Location
        {
            get { return bounds.Location; }
            set { bounds.Location = value; Parent?.Redraw(); }
        }

        public Size Size
        {
            get { return bounds.Size; }
            set { bounds.Size = value; Parent?.Redraw(); }
        }

        public int Left { get { return bounds.X; } set { Location = new Point(value, bounds.Y); } }

        public int Top { get { return bounds.Y; } set { Location = new Point(bounds.X, value); } }

        public int Width { get { return bounds.Width; } set { Size = new Size(value, bounds.Height); } }

        public int Height { get { return bounds.Height; } set { Size = new Size(bounds.Width, value); } }

        internal Rectangle Bounds { get { return bounds; } }

        internal override bool HitTest(Point point)
        {
            return bounds.Contains(point);
        }
    }
}
