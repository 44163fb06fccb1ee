// Stand-in for Syncfusion PDF (paid licence, not used): a font made from a System.Drawing font.
using System.Drawing;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfTrueTypeFont : PdfFont
    {
        public PdfTrueTypeFont(Font font, bool unicode)
            : base(font.SizeInPoints, font.Bold)
        {
            Name = font.Name;
            Unicode = unicode;
        }

        public string Name { get; }

        public bool Unicode { get; }
    }
}
