// Stand-in for Visual Basic PowerPacks: the transparent control, filling its parent, that draws the parent's shapes and passes
// clicks (and the cursor) to the shape under the mouse.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ShapeCollection Shapes { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes)
            {
                if (shape.Visible)
                {
                    shape.Draw(e.Graphics);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Shape shape = ShapeAt(e.Location);
            Cursor = shape != null && shape.Cursor != null ? shape.Cursor : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ShapeAt(e.Location)?.RaiseClick(e);
        }

        private Shape ShapeAt(Point point)
        {
            for (int i = Shapes.Count - 1; i >= 0; i--)
            {
                if (Shapes[i].Visible && Shapes[i].HitTest(point))
                {
                    return Shapes[i];
                }
            }
            return null;
        }
    }
}
