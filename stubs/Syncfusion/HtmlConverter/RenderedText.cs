// Stand-in for Syncfusion HTML converter (paid licence, not used): the text lines an image was rendered from, kept beside the image, so that PdfMetafile can write
// them as PDF text (Mono's libgdiplus records no metafile records that could be read back).
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Syncfusion.HtmlConverter
{
    internal static class RenderedText
    {
        private static readonly ConditionalWeakTable<Image, string[]> Lines = new ConditionalWeakTable<Image, string[]>();

        public static void Set(Image image, string[] lines)
        {
            Lines.Remove(image);
            Lines.Add(image, lines);
        }

        public static string[] Get(Image image)
        {
            string[] lines;
            return image != null && Lines.TryGetValue(image, out lines) ? lines : new string[0];
        }
    }
}
