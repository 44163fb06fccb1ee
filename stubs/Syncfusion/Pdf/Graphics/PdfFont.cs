// Stand-in for Syncfusion PDF (paid licence, not used): a text font (written as the standard Helvetica font, bold or regular).
namespace Syncfusion.Pdf.Graphics
{
    public abstract class PdfFont
    {
        protected PdfFont(float size, bool bold)
        {
            Size = size;
            Bold = bold;
        }

        public float Size { get; }

        public bool Bold { get; }

        public float Height
        {
            get { return Size * 1.2f; }
        }

        /// <summary>The width of a text, with Helvetica's average character width.</summary>
        public float MeasureWidth(string text)
        {
            return (text ?? string.Empty).Length * Size * (Bold ? 0.56f : 0.52f);
        }
    }
}
