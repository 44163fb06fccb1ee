// Stand-in for Syncfusion PDF (paid licence, not used): the result of rendering HTML: the rendered image, or null when rendering failed.
using System;
using System.Drawing;

namespace Syncfusion.Pdf.HtmlToPdf
{
    public class HtmlToPdfResult : IDisposable
    {
        public HtmlToPdfResult(Image renderedImage)
        {
            RenderedImage = renderedImage;
        }

        public Image RenderedImage { get; private set; }

        public void Dispose()
        {
            RenderedImage?.Dispose();
            RenderedImage = null;
        }
    }
}
