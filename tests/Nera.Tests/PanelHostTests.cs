using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrisaLor.Diagnostic;
using Frame;
using NeraSketchViewCommon.Pdf;
using UIMessagesLibrary.UISpecificMessages;
using Xunit;

namespace Nera.Tests
{
    public class PanelHostTests
    {
        [Fact]
        public void TheHtmlToPdfConverterWritesAPdfHoldingTheHtmlText()
        {
            var html = "<html><head><style>td { color: red; }</style></head><body><h1>Maintenance report</h1>"
                + "<table><tr><td>Motor hours</td><td>1234</td></tr></table></body></html>";
            var settings = new PdfSettings(html) { Header = "Drive report", Footer = "Nera DTM" };

            using (var document = new HtmlToPdfConverter(settings).GetDocument())
            using (var stream = new MemoryStream())
            {
                document.Save(stream);
                var pdf = Encoding.GetEncoding("ISO-8859-1").GetString(stream.ToArray());

                Assert.StartsWith("%PDF-", pdf);
                Assert.Contains("(Maintenance report)", pdf);
                Assert.Contains("(Motor hours 1234)", pdf);
                Assert.Contains("(Drive report)", pdf);
                Assert.Contains("(Page 1 of 1)", pdf);
                Assert.DoesNotContain("color", pdf);
                Assert.EndsWith("%%EOF\n", pdf);
            }
        }

        [Fact]
        public void APanelOpenedFromTheTreeGetsItsPresentersWired()
        {
            var application = new FrameApplication().Load();
            var entry = application.Panels.Single(p => p.Id == "EthernetIpDiagnosticPanel");

            using (var window = new MainForm(application))
            {
                window.ShowPanel(entry);

                var panel = Assert.IsType<EthernetIp>(window.CurrentPanel);
                Assert.Same(panel, window.Workspace.Controls[0]);
                var data = application.GuiManager.GetPanelData(entry.Id);
                var hmiPresenter = Assert.IsType<EthernetIpHmiPresenter>(data.HMIPresenter);
                Assert.Equal("CalbeNor.Diagnostic.GenericEthernetPresenter", data.Presenter.GetType().FullName);
                Assert.Same(data.Presenter, hmiPresenter.BusinessPresenter);

                hmiPresenter.ResetCounters();
                data.Presenter.NotifyHMIEventOccured(new EventInfo(entry.Id) { InfoId = "IPAddress", Value = "127.0.0.1" });
                var row = panel.Controls.OfType<ListView>().Single().Items["IPAddress"];
                Assert.Equal("127.0.0.1", row.SubItems[1].Text);
            }
        }
    }
}
