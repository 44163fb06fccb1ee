using System.Linq;
using System.Windows.Forms;
using ElviLia.TopologyPanel;
using Frame;
using GUIManager.Architecture;
using ParametersManager.Architecture;
using Xunit;

namespace Nera.Tests
{
    public class TopologyPanelTests
    {
        private static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        [Fact]
        public void AReferenceAndAnOptionBoardPickedInTheTopologyPanelGoToTheModelsTopology()
        {
            var application = new FrameApplication().Load();
            var gui = application.Kernel.ElementsProvider.GetElement<GUIManagerBrick>("NERA#SystemDeviceModule#GUIManager");
            var panel = (NeraTopology)gui.OpenPanel("TopologyPanel");
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();

                Find<RadioButton>(panel, "radioBtnStd").PerformClick();
                var references = Find<ListBox>(panel, "lstBox");
                Assert.Contains("ATV630U15N4", references.Items.Cast<object>().Select(i => i.ToString()));
                references.SelectedItem = references.Items.Cast<object>().First(i => i.ToString() == "ATV630U15N4");
                var optionBoard = Find<ComboBox>(panel, "comboBoxOptionBoard1");
                optionBoard.SelectedItem = "EtherNet/IP - ModbusTCP";
                Assert.True(panel.ApplyTopology());
            }

            var topology = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel");
            Assert.Equal("ATV630U15N4", topology.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference").AsString());
            Assert.Equal("EtherNet/IP - ModbusTCP", topology.GetAttribute("MDL#Topology|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_Name").AsString());
        }
    }
}
