// Stand-in for the maker's DTM framework: a panel with rounded corners (Curvature, CurveMode), a border (BorderStyle, BorderColor)
// and a background gradient from BackColor to BackColor2 (GradientMode).
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GUILibrary.Controls.WindowsForms.CollapsablePanel
{
    public class CustomPanel : Panel
    {
        private BorderStyle borderStyle = BorderStyle.None;

        public CustomPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Curvature { get; set; }

        public CornerCurveMode CurveMode { get; set; } = CornerCurveMode.AllCorners;

        public Color BackColor2 { get; set; } = Color.Transparent;

        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.None;

        public Color BorderColor { get; set; } = SystemColors.WindowFrame;

        /// <summary>The border is drawn by the panel itself, following the rounded corners.</summary>
        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = GetPath(bounds))
            {
                if (GradientMode != LinearGradientMode.None && BackColor2 != Color.Transparent)
                {
                    var mode = (System.Drawing.Drawing2D.LinearGradientMode)((int)GradientMode - 1);
                    using (var brush = new LinearGradientBrush(bounds, BackColor, BackColor2, mode))
                    {
                        e.Graphics.FillPath(brush, path);
                    }
                }
                if (borderStyle != BorderStyle.None)
                {
                    using (var pen = new Pen(BorderColor))
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }
        }

        private GraphicsPath GetPath(Rectangle r)
        {
            var path = new GraphicsPath();
            int d = Curvature * 2;
            bool tl = CurveMode == CornerCurveMode.TopLeft || CurveMode == CornerCurveMode.TopLeft_TopRight || CurveMode == CornerCurveMode.TopLeft_BottomLeft || CurveMode == CornerCurveMode.AllCorners;
            bool tr = CurveMode == CornerCurveMode.TopRight || CurveMode == CornerCurveMode.TopLeft_TopRight || CurveMode == CornerCurveMode.TopRight_BottomLeft || CurveMode == CornerCurveMode.AllCorners;
            bool bl = CurveMode == CornerCurveMode.BottomLeft || CurveMode == CornerCurveMode.TopLeft_BottomLeft || CurveMode == CornerCurveMode.TopRight_BottomLeft || CurveMode == CornerCurveMode.AllCorners;
            bool br = CurveMode == CornerCurveMode.BottomRight || CurveMode == CornerCurveMode.AllCorners;
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            if (tl) path.AddArc(r.X, r.Y, d, d, 180, 90); else path.AddLine(r.X, r.Y, r.X, r.Y);
            if (tr) path.AddArc(r.Right - d, r.Y, d, d, 270, 90); else path.AddLine(r.Right, r.Y, r.Right, r.Y);
            if (br) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (bl) path.AddArc(r.X, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
