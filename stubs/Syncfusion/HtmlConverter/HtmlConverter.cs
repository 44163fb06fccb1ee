// Stand-in for Syncfusion HTML converter (paid licence, not used): renders HTML (a string, or the path/URL of a local file) to an image: the
// text of the HTML, one block element a line, drawn top to bottom at the asked pixel width.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Syncfusion.Pdf.HtmlToPdf;

namespace Syncfusion.HtmlConverter
{
    public class HtmlConverter : IDisposable
    {
        private static readonly Font TextFont = new Font(FontFamily.GenericSansSerif, 10f);

        /// <summary>
        /// Unlike Syncfusion's converter, which lays the page out in a browser engine and renders
        /// its styles and images, this stub only draws the HTML's text, one line per block element,
        /// in a fixed 10-point sans-serif font; htmlBaseUrl and aspectRatio are ignored.
        /// </summary>
        public HtmlToPdfResult Convert(string url, string htmlBaseUrl, ImageType type, int width, int height, AspectRatio aspectRatio)
        {
            var lines = ExtractText(ReadHtml(url));
            var lineHeight = (int)Math.Ceiling(TextFont.GetHeight(96f));
            var imageWidth = Math.Max(width, 1);
            var imageHeight = height > 0 ? height : Math.Max(lines.Length * lineHeight, 1);
            Image image;
            using (var reference = new Bitmap(1, 1))
            using (var referenceGraphics = Graphics.FromImage(reference))
            {
                if (type == ImageType.Metafile)
                {
                    var hdc = referenceGraphics.GetHdc();
                    try
                    {
                        image = new Metafile(new MemoryStream(), hdc, new RectangleF(0, 0, imageWidth, imageHeight), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
                    }
                    finally
                    {
                        referenceGraphics.ReleaseHdc(hdc);
                    }
                }
                else
                {
                    image = new Bitmap(imageWidth, imageHeight);
                }
            }
            using (var graphics = Graphics.FromImage(image))
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    graphics.DrawString(lines[i], TextFont, Brushes.Black, new RectangleF(0, i * lineHeight, imageWidth, lineHeight));
                }
            }
            RenderedText.Set(image, lines);
            return new HtmlToPdfResult(image);
        }

        private static string ReadHtml(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile && File.Exists(uri.LocalPath))
            {
                return File.ReadAllText(uri.LocalPath);
            }
            return url.IndexOf('<') < 0 && File.Exists(url) ? File.ReadAllText(url) : url;
        }

        /// <summary>The text of the HTML: scripts and styles dropped, a line per block element.</summary>
        internal static string[] ExtractText(string html)
        {
            var text = Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<!--.*?-->", string.Empty, RegexOptions.Singleline);
            text = Regex.Replace(text, @"</?(br|p|div|tr|table|h[1-6]|li|ul|ol|title|body|section|header|footer)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "  ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            var lines = new List<string>();
            foreach (var line in text.Split('\n'))
            {
                var clean = Regex.Replace(WebUtility.HtmlDecode(line), @"\s+", " ").Trim();
                if (clean.Length > 0)
                {
                    lines.Add(clean);
                }
            }
            return lines.ToArray();
        }

        public void Dispose()
        {
        }
    }
}
