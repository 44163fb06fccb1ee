// Stand-in for Syncfusion PDF (paid licence, not used): the page size, orientation and margins of a document's pages (A4 and 40-point margins by default).
using System.Drawing;

namespace Syncfusion.Pdf
{
    public class PdfPageSettings
    {
        private SizeF size = new SizeF(595f, 842f);

        public PdfPageOrientation Orientation
        {
            get { return size.Width > size.Height ? PdfPageOrientation.Landscape : PdfPageOrientation.Portrait; }
            set
            {
                if (value != Orientation)
                {
                    size = new SizeF(size.Height, size.Width);
                }
            }
        }

        public SizeF Size
        {
            get { return size; }
            set { size = value; }
        }

        public float Width
        {
            get { return size.Width; }
        }

        public float Height
        {
            get { return size.Height; }
        }

        public float Margins { get; set; } = 40f;
    }
}
