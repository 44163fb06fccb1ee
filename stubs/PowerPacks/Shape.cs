// Stand-in for Visual Basic PowerPacks: a shape drawn by its ShapeContainer (a component, not a control).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Component
    {
        private bool visible = true;

        public string Name { get; set; }

        public ShapeContainer Parent { get; internal set; }

        public Cursor Cursor { get; set; }

        public Color BorderColor { get; set; } = SystemColors.WindowText;

        public int BorderWidth { get; set; } = 1;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Parent?.Redraw(); }
        }

        public event EventHandler Click;

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal abstract void Draw(Graphics graphics);

        internal abstract bool HitTest(Point point);
    }
}
