/*
 * Renders HTML into a PDF with Syncfusion. GetDocument builds a portrait document whose pages are
 * 16 inches wide, adds the first page and installs header and footer templates. It then converts
 * the HTML from the settings into a metafile image sized to the page's client width and draws that
 * image so it flows over as many pages as needed. The header and the footer are each skipped when
 * their text is null or empty, and GetDocument returns null when the converter yields no image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.HtmlToPdf;
using Syncfusion.HtmlConverter;
using Stream = System.IO.Stream;

namespace NeraSketchViewCommon.Pdf
{
    public class HtmlToPdfConverter
    {
        private readonly PdfSettings pdfSettings;

        /// <summary>
        /// A null argument leaves the settings field unset, yet GetDocument reads it for the
        /// header, the footer and the HTML.
        /// </summary>
        public HtmlToPdfConverter(PdfSettings pdfSettings)
        {
            if (pdfSettings != null)
            {
                this.pdfSettings = pdfSettings;
            }
        }

        #region Get PDF document using 'HtmlToPdf' converter
        public PdfDocument GetDocument()
        {
            PdfDocument document = new PdfDocument();
            //Set PDF document orientation
            document.PageSettings.Orientation = PdfPageOrientation.Portrait;

            var conver = new Syncfusion.Pdf.Graphics.PdfUnitConvertor();

            // 16 inches at 72 points per inch gives 1152 points of page width; the height keeps
            // the document's default.
            var width = conver.ConvertUnits(
                16f, 
                Syncfusion.Pdf.Graphics.PdfGraphicsUnit.Inch, 
                Syncfusion.Pdf.Graphics.PdfGraphicsUnit.Point);

            SizeF size = new SizeF(width, document.PageSettings.Height);
            document.PageSettings.Size = size;
            // The page is added once its size is set, and before the header and footer, which read
            // the size of page 0.
            PdfPage page = document.Pages.Add();

            // Read before the templates are set; this width drives the output width of the
            // rendered image.
            SizeF clientSize = page.GetClientSize();

            //Add header and footer
            AddHeader(document, pdfSettings.Header);
            AddFooter(document, pdfSettings.Footer);

            //Convert URL to PDF by passing canvas element as string
            string url = pdfSettings.Html;
            var aspectRatio = Syncfusion.HtmlConverter.AspectRatio.FitPageSize;

            // The client width is turned from points into pixels, the unit the HTML converter
            // takes for its output width.
            var pdfWidth = conver.ConvertToPixels(
                clientSize.Width,
                Syncfusion.Pdf.Graphics.PdfGraphicsUnit.Point);

            float pdfHeight = -1 ;

            using (HtmlConverter htmlConverter = new HtmlConverter())
            {
                // The HTML from the settings is passed first and an empty string second. Output is
                // requested as a Metafile, which the cast to Metafile below relies on.
                using (HtmlToPdfResult result = htmlConverter.Convert(
                    url, 
                    string.Empty, 
                    ImageType.Metafile, 
                    (int)pdfWidth, 
                    (int)pdfHeight, 
                    aspectRatio))
                {
                    if (result.RenderedImage == null)
                    {
                        // With no rendered image, the document already built, with its page and
                        // templates, is dropped and null is returned, so callers must check for
                        // null.
                        return null;
                    }

                    var pdfImage = new Syncfusion.Pdf.Graphics.PdfMetafile(
                        result.RenderedImage as Metafile);

                    PdfMetafileLayoutFormat format = new PdfMetafileLayoutFormat();
                    // FitPage with Paginate lets an image taller than one page continue onto pages
                    // added automatically, and those pages carry the same document templates.
                    format.Break = PdfLayoutBreakType.FitPage;
                    format.Layout = PdfLayoutType.Paginate;

                    pdfImage.Draw(page, PointF.Empty, format);
                }
            }

            return document;
        } 
        #endregion

        #region Add header at the top of the page in PDF document
        private void AddHeader(PdfDocument doc, string title)
        {
            // No title means no top template at all, rather than an empty band.
            if (string.IsNullOrEmpty(title))
            {
                return;
            }

            //Create a PdfPageTemplateElement for header

            RectangleF rect = new RectangleF(
                0, 0, 
                doc.Pages[0].GetClientSize().Width, 50);

            // The band is 50 points high and spans page 0's client width, with the title drawn
            // right-aligned and vertically centred in it.
            PdfPageTemplateElement header = new PdfPageTemplateElement(rect);
            PdfSolidBrush solidBrush = new PdfSolidBrush(Color.Gray);
            PdfFont font = new PdfTrueTypeFont(new Font("Aerial", 9), true);

            //Create header template
            PdfStringFormat headerFormat = new PdfStringFormat();
            headerFormat.Alignment = PdfTextAlignment.Right;
            headerFormat.LineAlignment = PdfVerticalAlignment.Middle;
            header.Graphics.DrawString(
                title, font, 
                solidBrush, 
                rect, 
                headerFormat);

            // Template.Top applies the header to every page of the document, including pages added
            // by pagination.
            doc.Template.Top = header;
        }
        #endregion

        #region Add Footer in PDF document
        private static void AddFooter(PdfDocument doc, string footerText)
        {
            //Create a PdfPageTemplateElement for footer
            if (string.IsNullOrEmpty(footerText))
            {
                // Empty footer text also means no 'Page n of m' field, since that field is drawn
                // only inside this footer.
                return;
            }

            RectangleF rect = new RectangleF(
                0, 
                0, 
                doc.Pages[0].GetClientSize().Width, 
                50);

            PdfPageTemplateElement footer = new PdfPageTemplateElement(rect);
            PdfSolidBrush brush = new PdfSolidBrush(Color.Gray);
            PdfFont font = new PdfTrueTypeFont(new Font("Helvetica", 6, FontStyle.Bold), true);

            //Create footer template
            var footerFormat = new PdfStringFormat();
            footerFormat.Alignment = PdfTextAlignment.Center;
            footerFormat.LineAlignment = PdfVerticalAlignment.Middle;

            // The text box starts 18 points down but keeps the full 50-point height, so middle
            // alignment puts the text near y 43, below the band's own middle at 25.
            footer.Graphics.DrawString(
                footerText,
                font, 
                brush, 
                new RectangleF(0, 18, footer.Width, footer.Height), 
                footerFormat);

            //Create page number field
            footerFormat = new PdfStringFormat();
            footerFormat.Alignment = PdfTextAlignment.Right;
            footerFormat.LineAlignment = PdfVerticalAlignment.Bottom;

            PdfPageNumberField pageNumber = new PdfPageNumberField(font, brush);

            //Create page count field
            PdfPageCountField count = new PdfPageCountField(font, brush);
            
            //Add page number field and count field to a composite field
            PdfCompositeField compositeField = new PdfCompositeField(
                font,
                brush, 
                "Page {0} of {1}", 
                new PdfAutomaticField[] { pageNumber, count });

            // The composite field takes the footer's bounds, then is drawn at the fixed point
            // (470, 40), which does not depend on the page width.
            compositeField.Bounds = footer.Bounds;

            //Draw the composite field in footer location
            compositeField.Draw(footer.Graphics, new PointF(470, 40));

            // As with the header, this template applies to every page.
            doc.Template.Bottom = footer;
        }
        #endregion
    }
}
