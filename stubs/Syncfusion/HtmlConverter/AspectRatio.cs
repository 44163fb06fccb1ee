// Stand-in for Syncfusion HTML converter (paid licence, not used): how the rendered HTML is fitted to the page.
namespace Syncfusion.HtmlConverter
{
    public enum AspectRatio
    {
        FitPageSize,
        KeepWidth,
        None,
    }
}
