// Stand-in for Syncfusion PDF (paid licence, not used): a PDF document: its pages, page settings and header/footer templates, written as a PDF file
// (PDF 1.4, standard Helvetica fonts, uncompressed text content).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfDocument : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        public PdfPageCollection Pages { get; }

        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();

        public PdfDocumentTemplate Template { get; set; } = new PdfDocumentTemplate();

        public void Save(string fileName)
        {
            using (var stream = File.Create(fileName))
            {
                Save(stream);
            }
        }

        public void Save(Stream stream)
        {
            var objects = new List<string>();
            var pageCount = Math.Max(Pages.Count, 1);
            var size = PageSettings.Size;
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = new StringBuilder();
            for (int i = 0; i < pageCount; i++)
            {
                kids.AppendFormat("{0} 0 R ", 5 + 2 * i);
            }
            objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Pages /Kids [{0}] /Count {1} /MediaBox [0 0 {2:0.##} {3:0.##}] >>", kids.ToString().Trim(), pageCount, size.Width, size.Height));
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pageCount; i++)
            {
                var content = PageContent(i, pageCount);
                objects.Add(string.Format("<< /Type /Page /Parent 2 0 R /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {0} 0 R >>", 6 + 2 * i));
                objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", Latin1.GetByteCount(content), content));
            }

            var output = new MemoryStream();
            Write(output, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Length);
                Write(output, string.Format("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]));
            }
            var xref = output.Length;
            var table = new StringBuilder();
            table.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
            foreach (var offset in offsets)
            {
                table.AppendFormat("{0:0000000000} 00000 n \n", offset);
            }
            table.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
            Write(output, table.ToString());
            output.WriteTo(stream);
        }

        /// <summary>
        /// This does nothing in the stub, whereas Syncfusion's Close releases the document's
        /// resources.
        /// </summary>
        public void Close(bool completely = false)
        {
        }

        public void Dispose()
        {
            Close(true);
        }

        private string PageContent(int index, int pageCount)
        {
            var builder = new StringBuilder();
            var margins = PageSettings.Margins;
            var height = PageSettings.Height;
            var top = margins;
            if (Template.Top != null)
            {
                WriteItems(builder, Template.Top.Graphics, margins, top, height, index, pageCount);
                top += Template.Top.Height;
            }
            if (index < Pages.Count)
            {
                WriteItems(builder, Pages[index].Graphics, margins, top, height, index, pageCount);
            }
            if (Template.Bottom != null)
            {
                WriteItems(builder, Template.Bottom.Graphics, margins, height - margins - Template.Bottom.Height, height, index, pageCount);
            }
            return builder.ToString();
        }

        private static void WriteItems(StringBuilder builder, PdfGraphics graphics, float left, float top, float pageHeight, int index, int pageCount)
        {
            foreach (var item in graphics.Items)
            {
                var text = item.Field != null ? item.Field.GetValue(index + 1, pageCount) : item.Text ?? string.Empty;
                var font = item.Font;
                var bounds = item.Bounds;
                var width = font.MeasureWidth(text);
                var x = bounds.X;
                var baseline = bounds.Y + font.Size;
                if (item.Format != null && bounds.Width > 0)
                {
                    if (item.Format.Alignment == PdfTextAlignment.Right) x = bounds.Right - width;
                    else if (item.Format.Alignment == PdfTextAlignment.Center) x = bounds.X + (bounds.Width - width) / 2;
                }
                if (item.Format != null && bounds.Height > 0)
                {
                    if (item.Format.LineAlignment == PdfVerticalAlignment.Middle) baseline = bounds.Y + (bounds.Height + font.Size * 0.7f) / 2;
                    else if (item.Format.LineAlignment == PdfVerticalAlignment.Bottom) baseline = bounds.Bottom - font.Size * 0.25f;
                }
                var color = item.Brush != null ? item.Brush.FillColor : Color.Black;
                // Each text is written as one unwrapped line starting at a single point, whereas
                // Syncfusion's DrawString wraps text inside its layout rectangle.
                builder.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1:0.##} Tf {2:0.###} {3:0.###} {4:0.###} rg {5:0.##} {6:0.##} Td ({7}) Tj ET\n",
                    font.Bold ? "F2" : "F1", font.Size, color.R / 255f, color.G / 255f, color.B / 255f,
                    left + x, pageHeight - (top + baseline), Escape(text));
            }
        }

        private static string Escape(string text)
        {
            var builder = new StringBuilder();
            foreach (var c in text)
            {
                // Characters beyond Latin-1 become '?' and control characters such as line breaks
                // become spaces, whereas Syncfusion can write Unicode text through an embedded
                // TrueType font.
                if (c == '(' || c == ')' || c == '\\') builder.Append('\\').Append(c);
                else if (c < 32) builder.Append(' ');
                else builder.Append(c < 256 ? c : '?');
            }
            return builder.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            var bytes = Latin1.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
