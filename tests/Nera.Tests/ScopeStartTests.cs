using System.Linq;
using Frame;
using Xunit;

namespace Nera.Tests
{
    /// <summary>Issue 16 item 8: the fast scope's start from the frame's menu.</summary>
    public class ScopeStartTests : System.IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                application.Run(Entry("Disconnect"));
            }
        }

        private MenuEntry Entry(string text)
        {
            return application.Menu.SelectMany(m => m.Items).Single(i => i.Text == text);
        }

        [Fact]
        public void TheFastScopeFromTheMenuCapturesOnTheDriveAndShowsEachCapturesValues()
        {
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            using (var window = new MainForm(application))
            {
                window.RunEntry(Entry("Connect"));
                simulated.GetParameter("LCR").Value = 42;
                Assert.Equal("0 ms: 42, 2 ms: 42, 4 ms: 42, 6 ms: 42, 8 ms: 42, 10 ms: 42, 12 ms: 42, 14 ms: 42, 16 ms: 42, 18 ms: 42",
                    (string)window.RunEntry(Entry("Fast scope: motor current"))[0]);

                // A second start captures anew.
                simulated.GetParameter("LCR").Value = 7;
                Assert.StartsWith("0 ms: 7, 2 ms: 7,", (string)window.RunEntry(Entry("Fast scope: motor current"))[0]);
            }
        }
    }
}
