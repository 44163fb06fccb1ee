// Stand-in for Syncfusion HTML converter (paid licence, not used): the kind of image HTML is rendered to.
namespace Syncfusion.HtmlConverter
{
    public enum ImageType
    {
        Bitmap,
        Metafile,
    }
}
