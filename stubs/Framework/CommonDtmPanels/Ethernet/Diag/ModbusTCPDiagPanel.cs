// Stand-in for the maker's DTM framework: the Modbus TCP diagnostic view of an Ethernet port: the values its business presenter
// (a ModbusTCPPresenter) answers to "ModbusTCPDiagnosticInfo" (IP address, mask, gateway, MAC address, frame and message
// counters), one row each, read when the view is built and again with its Refresh button.
using System.Collections.Generic;
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;

namespace CommonDtmPanels.Ethernet.Diag
{
    public class ModbusTCPDiagPanel : SketchViewBase
    {
        private const string DiagnosticInfoId = "ModbusTCPDiagnosticInfo";

        private readonly ListView valuesList = new ListView { Name = "Values", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public ModbusTCPDiagPanel()
        {
            valuesList.Columns.Add("Parameter", 250);
            valuesList.Columns.Add("Value", 250);
            var refreshButton = new Button { Name = "Refresh", Text = "Refresh", Dock = DockStyle.Bottom };
            refreshButton.Click += (sender, e) => ShowDiagnosticValues();
            Controls.Add(valuesList);
            Controls.Add(refreshButton);
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (SketchViewPresenter == null)
            {
                CreateHMIPresenter(panelId);
            }
            ShowDiagnosticValues();
        }

        private void ShowDiagnosticValues()
        {
            var values = SketchViewPresenter?.GetInfo(DiagnosticInfoId) as IDictionary<string, string>;
            if (values == null)
            {
                return;
            }
            foreach (var pair in values)
            {
                var item = valuesList.Items[pair.Key] ?? valuesList.Items.Add(pair.Key, pair.Key, 0);
                if (item.SubItems.Count < 2)
                {
                    item.SubItems.Add(pair.Value);
                }
                item.SubItems[1].Text = pair.Value;
            }
        }
    }
}
