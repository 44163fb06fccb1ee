// Stand-in for Visual Basic PowerPacks: a rectangle (filled with BackColor, outlined with BorderColor).
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class RectangleShape : SimpleShape
    {
        internal override void Draw(Graphics graphics)
        {
            if (Bounds.Width <= 0 || Bounds.Height <= 0)
            {
                return;
            }
            // Fills whenever BackColor isn't Transparent; PowerPacks ignores BackColor under its
            // default Transparent BackStyle.
            if (BackColor != Color.Transparent)
            {
                using (var brush = new SolidBrush(BackColor))
                {
                    graphics.FillRectangle(brush, Bounds);
                }
            }
            using (var pen = new Pen(BorderColor, BorderWidth))
            {
                graphics.DrawRectangle(pen, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
            }
        }
    }
}
