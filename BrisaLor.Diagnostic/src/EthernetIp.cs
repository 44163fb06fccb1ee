using System.Collections.Generic;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace BrisaLor.Diagnostic
{
    /// <summary>
    /// EtherNet/IP diagnostic panel: the diagnostic values of the drive's Ethernet port, one row per
    /// information id, as its presenter receives them (all of them again each time the business
    /// presenter tells that the drive's diagnostic data were refreshed), and a button that resets the
    /// drive's counters.
    /// </summary>
    public class EthernetIp : SketchViewBase
    {
        /// <summary>Information id of the Ethernet diagnostic values (a dictionary of id to value).</summary>
        private const string DiagnosticInfoId = "GenericEthernetDiagnosticInfo";

        /// <summary>Event telling that the drive's diagnostic data were refreshed.</summary>
        private const string RefreshEventId = "RefereshDiagData";

        private readonly ListView valuesList;
        private readonly Button resetCountersButton;
        private EthernetIpHmiPresenter presenter;

        public EthernetIp()
        {
            valuesList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            valuesList.Columns.Add("Parameter", 250);
            valuesList.Columns.Add("Value", 250);
            resetCountersButton = new Button { Text = "Reset counters", Dock = DockStyle.Bottom };
            resetCountersButton.Click += (sender, e) => presenter?.ResetCounters();
            Controls.Add(valuesList);
            Controls.Add(resetCountersButton);
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (presenter == null)
            {
                presenter = new EthernetIpHmiPresenter(id, this);
                SketchViewPresenter = presenter;
            }
            return presenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        /// <summary>Shows the diagnostic values the business presenter has when the panel is built.</summary>
        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            ShowDiagnosticValues();
        }

        /// <summary>Shows a value the presenter received: a refresh reloads all values, any other id its row.</summary>
        public void SetControlValue(string infoId, object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetControlValue(infoId, value)));
                return;
            }
            if (infoId == RefreshEventId)
            {
                if (value is bool && (bool)value)
                {
                    ShowDiagnosticValues();
                }
                return;
            }
            SetRow(infoId, value == null ? string.Empty : value.ToString());
        }

        public void SetControlValue(string infoId, string value)
        {
            SetControlValue(infoId, (object)value);
        }

        private void ShowDiagnosticValues()
        {
            var values = presenter?.GetInfo(DiagnosticInfoId) as IDictionary<string, string>;
            if (values == null)
            {
                return;
            }
            foreach (var pair in values)
            {
                SetRow(pair.Key, pair.Value);
            }
        }

        private void SetRow(string infoId, string value)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return;
            }
            var item = valuesList.Items[infoId];
            if (item == null)
            {
                item = valuesList.Items.Add(infoId, infoId, 0);
                item.SubItems.Add(value);
            }
            else
            {
                item.SubItems[1].Text = value;
            }
        }
    }
}
