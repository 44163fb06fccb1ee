// Stand-in for Syncfusion PDF (paid licence, not used): a text with automatic fields put into its {0}, {1}... places.
using System.Linq;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfCompositeField : PdfAutomaticField
    {
        public PdfCompositeField(PdfFont font, PdfBrush brush, string text, params PdfAutomaticField[] automaticFields)
            : base(font, brush)
        {
            Text = text;
            AutomaticFields = automaticFields;
        }

        public string Text { get; set; }

        public PdfAutomaticField[] AutomaticFields { get; set; }

        internal override string GetValue(int pageNumber, int pageCount)
        {
            return string.Format(Text, (AutomaticFields ?? new PdfAutomaticField[0]).Select(f => (object)f.GetValue(pageNumber, pageCount)).ToArray());
        }
    }
}
