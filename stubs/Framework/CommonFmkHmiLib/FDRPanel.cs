// Stand-in for the maker's DTM framework: the FDR (fast device replacement) settings panel: one control per FDR setting
// (EnableFDR, SynchroMode, SynchroDirection, TransferConfiguration, AutomaticSynchroCycle, FaultBreakDown) with the
// values its business presenter gives ("GetFdrInfo": FDRData per setting) and pushes; a user's change goes back
// as SetInfo; the transfer button runs the "TransferConfiguration" action.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonFmkHmiLib
{
    public class FDRPanel : SketchViewBase
    {
        private static readonly string[] Settings = { "EnableFDR", "SynchroMode", "SynchroDirection", "TransferConfiguration", "AutomaticSynchroCycle", "FaultBreakDown" };

        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
        private readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
        private readonly Dictionary<string, Label> marks = new Dictionary<string, Label>();
        private readonly Button transferButton = new Button { Text = "Transfer", Name = "Transfer", AutoSize = true };
        private bool updating;

        public FDRPanel()
        {
            AutoScroll = true;
            Controls.Add(table);
            transferButton.Click += (sender, e) => ExecuteTransfer();
        }

        /// <summary>Whether the panel shows the advanced FDR settings (an Ethernet option board's).</summary>
        public virtual bool IsFDRAdvancedPanel { get; set; }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new FdrHMIPresenter(id, this);
            }
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (SketchViewPresenter == null)
            {
                CreateHMIPresenter(panelId);
            }
            table.Controls.Clear();
            controls.Clear();
            marks.Clear();
            var infos = ((SketchViewPresenter as IFdrHMIPresenter)?.GetInfo() as IEnumerable<GetInfoRsp>) ?? new GetInfoRsp[0];
            foreach (var info in infos.Where(i => Settings.Contains(i.InfoId)))
            {
                AddSetting(info.InfoId, info.Value as FDRData);
            }
            UpdateFdrControl(SketchViewPresenter.GetInfo("EnableFdrControl") as bool? ?? AllowModification);
            UpdateFDRAction(SketchViewPresenter.GetInfo("EnableFDRAction") as bool? ?? false);
        }

        private void AddSetting(string id, FDRData data)
        {
            Control control;
            var choices = data?.uiValue as IEnumerable<string>;
            if (choices != null)
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                combo.Items.AddRange(choices.Cast<object>().ToArray());
                combo.SelectedItem = data.currentValue;
                combo.SelectionChangeCommitted += (sender, e) => SendValue(id, combo.SelectedItem as string);
                control = combo;
            }
            else if (data != null && data.currentValue == null)
            {
                var check = new CheckBox { Checked = data.currentBoolValue, AutoSize = true };
                check.CheckedChanged += (sender, e) => SendValue(id, check.Checked.ToString());
                control = check;
            }
            else
            {
                var text = new TextBox { Text = data?.currentValue, Width = 200 };
                text.Leave += (sender, e) => SendValue(id, text.Text);
                control = text;
            }
            control.Name = id;
            controls[id] = control;
            marks[id] = new Label { AutoSize = true, ForeColor = Color.DarkOrange, Text = data != null && (data.modifiedValue || data.modifiedValueCv) ? "*" : string.Empty };
            table.Controls.Add(new Label { Text = id, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            table.Controls.Add(id == "TransferConfiguration" ? (Control)transferButton : marks[id]);
        }

        private void SendValue(string id, string value)
        {
            if (!updating)
            {
                (SketchViewPresenter as IFdrHMIPresenter)?.UpdateControlValueToModel(id, value);
            }
        }

        private void ExecuteTransfer()
        {
            var combo = controls.ContainsKey("TransferConfiguration") ? controls["TransferConfiguration"] as ComboBox : null;
            if (combo != null && combo.SelectedIndex >= 0)
            {
                transferButton.Enabled = false;
                (SketchViewPresenter as IFdrHMIPresenter)?.ExecuteFdrAction("TransferConfiguration", (uint)combo.SelectedIndex);
            }
        }

        /// <summary>Shows a setting's new value.</summary>
        public void UpdateControlValue(string id, object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateControlValue(id, value)));
                return;
            }
            Control control;
            if (id == null || !controls.TryGetValue(id, out control))
            {
                return;
            }
            updating = true;
            var combo = control as ComboBox;
            var check = control as CheckBox;
            if (combo != null) combo.SelectedItem = value as string;
            else if (check != null) check.Checked = value is bool ? (bool)value : string.Equals(value as string, "true", System.StringComparison.OrdinalIgnoreCase);
            else control.Text = value?.ToString();
            updating = false;
        }

        public void UpdateModifiedValueForControl(ModifiedValueControlInfo info)
        {
            SetMark(info);
        }

        public void UpdateModifiedCvValueForControl(ModifiedValueControlInfo info)
        {
            SetMark(info);
        }

        private void SetMark(ModifiedValueControlInfo info)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetMark(info)));
                return;
            }
            Label mark;
            if (info?.uiControl != null && marks.TryGetValue(info.uiControl, out mark))
            {
                mark.Text = info.modifiedValue ? "*" : string.Empty;
            }
        }

        /// <summary>Enables the settings (the user may change them).</summary>
        public void UpdateFdrControl(bool enabled)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateFdrControl(enabled)));
                return;
            }
            foreach (var control in controls.Values)
            {
                control.Enabled = enabled;
            }
        }

        /// <summary>Enables the transfer action (online through Modbus TCP).</summary>
        public void UpdateFDRAction(bool enabled)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateFDRAction(enabled)));
                return;
            }
            transferButton.Enabled = enabled;
        }

        /// <summary>The transfer is not allowed while the motor runs.</summary>
        public void UpdatePushRestoreButtonStatesOnMotorRunning(bool motorRunning)
        {
            UpdateFDRAction(!motorRunning);
        }

        /// <summary>The transfer action finished.</summary>
        public void ExecuteFdrActionCallback(bool success)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ExecuteFdrActionCallback(success)));
                return;
            }
            transferButton.Enabled = true;
            transferButton.ForeColor = success ? SystemColors.ControlText : Color.Red;
        }
    }
}
