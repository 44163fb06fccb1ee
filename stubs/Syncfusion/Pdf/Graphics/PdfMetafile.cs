// Stand-in for Syncfusion PDF (paid licence, not used): a rendered image drawn on pages: its text lines, wrapped to the page width, continued on new
// pages when the layout paginates.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Syncfusion.HtmlConverter;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfMetafile
    {
        private static readonly PdfFont TextFont = new PdfTrueTypeFont(new Font(FontFamily.GenericSansSerif, 10f), true);

        private readonly string[] lines;

        public PdfMetafile(Metafile metafile)
        {
            lines = RenderedText.Get(metafile);
        }

        /// <summary>
        /// Unlike Syncfusion, which draws the metafile's vector graphics, this stub writes only the
        /// text lines kept for the image, wrapped by an estimated character width; the Break
        /// setting is ignored.
        /// </summary>
        public void Draw(PdfPage page, PointF location, PdfMetafileLayoutFormat format)
        {
            var brush = new PdfSolidBrush(Color.Black);
            var width = page.GetClientSize().Width - location.X;
            var y = location.Y;
            foreach (var line in Wrap(width))
            {
                if (y + TextFont.Height > page.ContentHeight)
                {
                    if (format != null && format.Layout == PdfLayoutType.OnePage)
                    {
                        break;
                    }
                    page = page.Document.Pages.Add();
                    y = 0;
                }
                page.Graphics.DrawString(line, TextFont, brush, new PointF(location.X, y));
                y += TextFont.Height;
            }
        }

        private IEnumerable<string> Wrap(float width)
        {
            foreach (var line in lines)
            {
                var rest = line;
                while (TextFont.MeasureWidth(rest) > width && rest.Length > 1)
                {
                    var fit = (int)(width / TextFont.MeasureWidth("x"));
                    var cut = rest.LastIndexOf(' ', System.Math.Max(fit - 1, 0));
                    cut = cut > 0 ? cut : System.Math.Max(fit, 1);
                    yield return rest.Substring(0, cut).TrimEnd();
                    rest = rest.Substring(cut).TrimStart();
                }
                yield return rest;
            }
        }
    }
}
