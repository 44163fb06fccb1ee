using System.Linq;
using Frame;

namespace Nera.Tests
{
    internal static class MenuEntries
    {
        /// <summary>Runs the frame's menu entry of that text, as a click on it does.</summary>
        public static object[] Run(this FrameApplication application, string text)
        {
            return application.Run(application.Menu.SelectMany(m => m.Items).First(i => i.Text == text));
        }
    }
}
