// Stand-in for Visual Basic PowerPacks: the container of a control's shapes. It stays hidden (a control stacked above
// would hide the parent's controls and take their clicks): it draws its shapes on the parent's background, behind the
// parent's controls, and passes the parent's clicks (and the cursor) to the shape under the mouse.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeContainer : UserControl
    {
        private Control host;
        private Cursor hostCursor;

        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Visible = false;
        }

        public ShapeCollection Shapes { get; }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        internal void Redraw()
        {
            host?.Invalidate();
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (host != null)
            {
                host.Paint -= HostPaint;
                host.MouseMove -= HostMouseMove;
                host.MouseClick -= HostMouseClick;
            }
            host = Parent;
            if (host != null)
            {
                hostCursor = host.Cursor;
                host.Paint += HostPaint;
                host.MouseMove += HostMouseMove;
                host.MouseClick += HostMouseClick;
                host.Invalidate();
            }
        }

        private void HostPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(Left, Top);
            foreach (Shape shape in Shapes)
            {
                if (shape.Visible)
                {
                    shape.Draw(e.Graphics);
                }
            }
            e.Graphics.TranslateTransform(-Left, -Top);
        }

        private void HostMouseMove(object sender, MouseEventArgs e)
        {
            Shape shape = ShapeAt(e.Location);
            host.Cursor = shape != null && shape.Cursor != null ? shape.Cursor : hostCursor;
        }

        private void HostMouseClick(object sender, MouseEventArgs e)
        {
            ShapeAt(e.Location)?.RaiseClick(e);
        }

        private Shape ShapeAt(Point point)
        {
            point.Offset(-Left, -Top);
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
