using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using UIMessagesLibrary.UISpecificMessages;
using static NeraSketchViewCommon.QOSInfo;

namespace MimeRa.ParameterList.QOS
{
    /// <summary>
    /// Ethernet quality of service settings: QoS enable and the DSCP values of each priority.
    /// Each control is named after its parameter (EnableQOS, SchedulePriority, ...); the values come
    /// from the business presenter (GetQOSInfo, then change events) and a change the user makes is
    /// written back to the model through the presenter. A value that differs from the factory
    /// value is shown in bold.
    /// </summary>
    internal class EthernetQOSPanel : SketchViewBase
    {
        private static readonly string[] NumericIds = { SchedulePriority, UrgentPriority, HighPriority, LowPriority, ExplicitMessage };
        private static readonly string[] Captions = { "Schedule priority (DSCP)", "Urgent priority (DSCP)", "High priority (DSCP)", "Low priority (DSCP)", "Explicit message (DSCP)" };

        private EthernetQOSPanelPrsenter presenter;
        private readonly Dictionary<string, Control> valueControls = new Dictionary<string, Control>();
        private bool updating;

        public EthernetQOSPanel()
        {
            panelId = "EthernetQOSPanel";
            BackColor = Color.White;
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            var enableQos = new ComboBox { Name = EnableQOS, DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            enableQos.SelectionChangeCommitted += (s, e) => WriteValue(EnableQOS, enableQos.Text);
            AddRow(table, "Enable QoS", enableQos);
            for (int i = 0; i < NumericIds.Length; i++)
            {
                string id = NumericIds[i];
                var textBox = new TextBox { Name = id, Width = 160 };
                textBox.Validated += (s, e) => WriteValue(id, textBox.Text);
                textBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) WriteValue(id, textBox.Text); };
                AddRow(table, Captions[i], textBox);
            }
            Controls.Add(table);
        }

        private void AddRow(TableLayoutPanel table, string caption, Control control)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            valueControls[control.Name] = control;
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new EthernetQOSPanelPrsenter(id, this);
                presenter = SketchViewPresenter as EthernetQOSPanelPrsenter;
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            var infos = presenter != null ? presenter.GetInfo() as List<GetInfoRsp> : null;
            if (infos == null)
            {
                return;
            }
            foreach (GetInfoRsp info in infos)
            {
                UpdateControlValue(info.InfoId, info.Value);
            }
        }

        /// <summary>
        /// Shows a value: a QOSInfoObject (possible values, current value, modified state) or the
        /// displayed value alone.
        /// </summary>
        public void UpdateControlValue(string controlId, object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateControlValue(controlId, value)));
                return;
            }
            Control control;
            if (controlId == null || !valueControls.TryGetValue(controlId, out control))
            {
                return;
            }
            var info = value as QOSInfoObject;
            string current = info != null ? info.currentValue : value == null ? null : value.ToString();
            updating = true;
            var combo = control as ComboBox;
            if (combo != null)
            {
                var values = info != null ? info.uiValue as IEnumerable<string> : null;
                if (values != null)
                {
                    combo.Items.Clear();
                    foreach (string item in values)
                    {
                        combo.Items.Add(item);
                    }
                }
                combo.SelectedItem = current;
            }
            else
            {
                control.Text = current;
            }
            updating = false;
            if (info != null)
            {
                SetModified(control, info.modifiedValue);
            }
        }

        public void UpdateModifiedValueForControl(ModifiedValueControlInfo modifiedValueControlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateModifiedValueForControl(modifiedValueControlInfo)));
                return;
            }
            Control control;
            if (modifiedValueControlInfo != null && modifiedValueControlInfo.uiControl != null
                && valueControls.TryGetValue(modifiedValueControlInfo.uiControl, out control))
            {
                SetModified(control, modifiedValueControlInfo.modifiedValue);
            }
        }

        private static void SetModified(Control control, bool modified)
        {
            control.Font = new Font(control.Font, modified ? FontStyle.Bold : FontStyle.Regular);
        }

        private void WriteValue(string controlId, string value)
        {
            if (!updating && presenter != null)
            {
                presenter.UpdateValueToModel(controlId, value);
            }
        }
    }
}
