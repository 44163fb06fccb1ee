using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>
    /// An explanatory diagram of the pump settings pages: the picture with its captions listed
    /// under it. Laid out in code.
    /// </summary>
    public class DiagramPicture : UserControl
    {
        protected DiagramPicture(Image image, params string[] captions)
        {
            BackColor = Color.White;
            var pictureBox = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(0, 0, 300, 180) };
            Controls.Add(pictureBox);
            int y = pictureBox.Bottom + 2;
            foreach (string caption in captions)
            {
                Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(4, y) });
                y += 18;
            }
            Size = new Size(300, y + 2);
        }
    }
}
