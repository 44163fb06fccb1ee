/*
 * Exercises how panels are built and hosted. It turns an HTML report into PDF bytes and shows a
 * panel from the tree with its presenters attached. It fills, searches and edits the hierarchical
 * grid from a data source, and has the parameter list report the selected group to the system
 * device's extra data. The grid test opens its panel through the GUI manager without a window and
 * releases it at the end.
 */
using System.Collections.Generic;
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
                // ISO-8859-1 maps each byte to one character, so the binary PDF can be searched as
                // text without losing bytes.
                var pdf = Encoding.GetEncoding("ISO-8859-1").GetString(stream.ToArray());

                Assert.StartsWith("%PDF-", pdf);
                // PDF text operators hold strings in parentheses, so these checks show the
                // heading, the table row (its cells joined by a space), the header and the page
                // footer were written as text.
                Assert.Contains("(Maintenance report)", pdf);
                Assert.Contains("(Motor hours 1234)", pdf);
                Assert.Contains("(Drive report)", pdf);
                Assert.Contains("(Page 1 of 1)", pdf);
                // The style sheet must not appear in the output.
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
                // The HMI presenter must hold the very business presenter the GUI manager keeps
                // for the panel; the event raised below on that presenter relies on this link to
                // reach the list.
                Assert.Same(data.Presenter, hmiPresenter.BusinessPresenter);

                hmiPresenter.ResetCounters();
                data.Presenter.NotifyHMIEventOccured(new EventInfo(entry.Id) { InfoId = "IPAddress", Value = "127.0.0.1" });
                // The list items are keyed by InfoId, so the "IPAddress" row's second column must
                // carry the event's value.
                var row = panel.Controls.OfType<ListView>().Single().Items["IPAddress"];
                Assert.Equal("127.0.0.1", row.SubItems[1].Text);
            }
        }

        [Fact]
        public void TheHierarchicalGridShowsAGroupsParametersAndWritesAnEditedValue()
        {
            var application = new FrameApplication().Load();
            var grid = (CommonFmkHmiLib.HierarchicalGridPanel.GridPanel)application.GuiManager.OpenPanel("PS3PresetPanel");
            var link = new GUILibraryInterfaces.DataObjects.TreeViewScreenPanel.LinkSetting { DataSourceId = "ParameterList" };
            // The data source is set before the grid is populated, both from the same
            // ParameterList link.
            grid.UpdatePropertyValue("DATA_SOURCE_DATASET", link);
            grid.UpdatePropertyValue("POPULATE_GRID", link);

            var rows = grid.Grid.Rows.Cast<DataGridViewRow>().ToList();
            var acc = rows.Single(r => (string)r.Cells["Code"].Value == "ACC");
            Assert.Equal(12, rows.Count);
            // A search is the text to find, here HSP, with a pair of direction and column, here
            // Next and Code; the outcome is read back from LAST_SEARCH_SUCCESSFULL.
            grid.UpdatePropertyValue("SEARCH", new KeyValuePair<string, KeyValuePair<string, string>>("HSP", new KeyValuePair<string, string>("Next", "Code")));
            Assert.True((bool)grid.GetPropertyValue("LAST_SEARCH_SUCCESSFULL"));

            // The edit is sent as the grid reports one, a CellValueChanged request keyed by the
            // row's tag for the CurrentValue column.
            var change = new GUILibraryInterfaces.DataObjects.Common.CellValueChangedEventArgs((string)acc.Tag, "CurrentValue", "45", "45", true);
            grid.GetHMIPresenter("PS3PresetPanel").SendRequestsSync(new SetInfoRqst("PS3PresetPanel") { InfoId = "CellValueChanged", Value = change });
            var presenter = (GUIDeviceLibrary.SketchView.SketchViewBaseBusinessPresenter)application.GuiManager.GetPanelData("PS3PresetPanel").Presenter;
            var value = presenter.DeviceModel.GetConfiguration("RAM").GetParameter("ACC").GetAttribute("Value");
            // The 45 sent through the grid is stored in RAM as 450.
            Assert.Equal("450", value.AsString());
            application.GuiManager.ReleasePanel("PS3PresetPanel");
        }

        [Fact]
        public void SelectingARowOfTheParameterListTellsItsBusinessPresenterTheTreeNode()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                window.Show();
                // The list shown is that of the first device with a DeviceParameters model; ?.
                // skips devices without a parameters manager.
                var list = window.ShowParameterList(application.Devices.First(d => d.ParametersManager?.GetModel("DeviceParameters") != null));
                // Setting CurrentCell on a Speeds row is the selection; the business presenter
                // then has to write the last part of the group path, "Speeds", to
                // SelectedTreeNode.
                var row = list.Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Group"].Value == "ParameterList/Speeds");
                list.Grid.CurrentCell = row.Cells["Value"];

                Assert.IsType<ZalreRel.ParameterList.NeraParameterListBusinessPresenter>(application.GuiManager.GetPanelData("ParameterList").Presenter);
                var node = application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#SelectedTreeNode");
                Assert.Equal("Speeds", node.AsString());
            }
        }
    }
}
