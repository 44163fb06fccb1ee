using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.ParameterList.Ethernet
{
    /// <summary>
    /// Drive profiles of the Ethernet communication: the protocol, the EtherNet/IP and Modbus TCP
    /// I/O profiles, the connection type, the RPIs, the assembly sizes, the input and output modes
    /// and priorities, the fallback mode and the holdup time. The values come from the business
    /// presenter (GetProfileInfo, then change events); a choice of the user is written to the
    /// model (SetInfo "Selected..."/"ChangeRPI..."). A value that differs from the factory value
    /// is shown in bold, one that differs from the drive's underlined.
    /// </summary>
    internal class ProtocolsDriveProfilesPanel : SketchViewBase
    {
        private ProtocolsDriveProfilesHmiPresenter presenter;
        private readonly ComboBox cbProtocol = Editable();
        private readonly ComboBox cbEthernetProfile = Editable();
        private readonly ComboBox cbModbusProfile = Editable("Default", "ATV6XXDFB", "Custom", "EAEC");
        private readonly ComboBox cbConnectionType = Editable();
        private readonly TextBox txtRpi = new TextBox { Width = 100 };
        private readonly TextBox txtRpi2 = new TextBox { Width = 100 };
        private readonly Label lblInputSize = new Label { AutoSize = true };
        private readonly Label lblOutputSize = new Label { AutoSize = true };
        private readonly ComboBox cbInputMode = Editable();
        private readonly ComboBox cbOutputMode = Editable();
        private readonly ComboBox cbInputPriority = Editable();
        private readonly ComboBox cbOutputPriority = Editable();
        private readonly ComboBox cbFallbackMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly NumericUpDown nudHoldupTime = new NumericUpDown { DecimalPlaces = 1, Maximum = 60, Increment = 0.1m, Width = 100 };
        private readonly Label lblCurrentCom = new Label { AutoSize = true };
        private readonly Dictionary<string, Control> controlsByParameter = new Dictionary<string, Control>();
        private bool updating;

        public ProtocolsDriveProfilesPanel()
        {
            panelId = "ProtocolsDriveProfilesPanel";
            BackColor = Color.White;
            AutoScroll = true;
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            AddRow(table, "Current communication", lblCurrentCom, null);
            AddRow(table, "Protocol", cbProtocol, "DriveProtocol");
            AddRow(table, "EtherNet/IP profile", cbEthernetProfile, "CIO2");
            AddRow(table, "Modbus TCP I/O profile", cbModbusProfile, "ModbusTCPIOAdvanceProfile");
            AddRow(table, "Connection type", cbConnectionType, "ConnectionType");
            AddRow(table, "RPI (ms)", txtRpi, "IOScanning_RPI");
            AddRow(table, "RPI 2 (ms)", txtRpi2, "IOScanning_RPI2");
            AddRow(table, "Input size", lblInputSize, null);
            AddRow(table, "Output size", lblOutputSize, null);
            AddRow(table, "Input mode", cbInputMode, "InputMode");
            AddRow(table, "Output mode", cbOutputMode, "OutputMode");
            AddRow(table, "Input priority", cbInputPriority, "InputPriority");
            AddRow(table, "Output priority", cbOutputPriority, "OutputPriority");
            AddRow(table, "Fallback mode", cbFallbackMode, "CLL");
            AddRow(table, "Holdup time (s)", nudHoldupTime, "TOUT");
            Controls.Add(table);
            OnChange(cbProtocol, "SelectedProtocol");
            OnChange(cbEthernetProfile, "SelectedEthernetProfile");
            OnChange(cbModbusProfile, "SelectedModbusProfile");
            OnChange(cbConnectionType, "SelectedConnectionType");
            OnChange(cbInputMode, "SelectedInputMode");
            OnChange(cbOutputMode, "SelectedOutputMode");
            OnChange(cbInputPriority, "SelectedInputPriority");
            OnChange(cbOutputPriority, "SelectedOutputPriority");
            OnChange(cbFallbackMode, "SelectedFallbackMode");
            txtRpi.Validated += (s, e) => Write("ChangeRPI", txtRpi.Text);
            txtRpi2.Validated += (s, e) => Write("ChangeRPI2", txtRpi2.Text);
            nudHoldupTime.ValueChanged += (s, e) => Write("SelectedHoldupTime", nudHoldupTime.Value);
        }

        private static ComboBox Editable(params string[] items)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Width = 200 };
            combo.Items.AddRange(items);
            return combo;
        }

        private void AddRow(TableLayoutPanel table, string caption, Control control, string parameterId)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            if (parameterId != null)
            {
                controlsByParameter[parameterId] = control;
            }
        }

        private void OnChange(ComboBox combo, string infoId)
        {
            combo.SelectionChangeCommitted += (s, e) => Write(infoId, combo.SelectedItem);
            combo.Validated += (s, e) => { if (combo.DropDownStyle == ComboBoxStyle.DropDown && !combo.Items.Contains(combo.Text)) Write(infoId, combo.Text); };
        }

        private void Write(string infoId, object value)
        {
            if (!updating && presenter != null && value != null)
            {
                presenter.SendRequestsSync(new SetInfoRqst(panelId) { InfoId = infoId, Value = value });
            }
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new ProtocolsDriveProfilesHmiPresenter(id, this);
                presenter = SketchViewPresenter as ProtocolsDriveProfilesHmiPresenter;
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            var labels = presenter.SendGetInfoRequest("GetFallbackLables") as List<string>;
            if (labels != null)
            {
                cbFallbackMode.Items.Clear();
                cbFallbackMode.Items.AddRange(labels.ToArray());
            }
            var current = presenter.SendGetInfoRequest("CurrentCommProtocol") as string;
            if (current != null)
            {
                ChangeCurrentComSelection(current);
            }
            var info = presenter.SendGetInfoRequest("GetProfileInfo") as List<object>;
            if (info == null || info.Count < 18)
            {
                return;
            }
            Show(cbProtocol, info[0] as string);
            ChangeSelectedEthernetProfile(info[1] as ProtocolProfileInfo);
            ChangeSelectedModbusProfile(info[2] as ProtocolProfileInfo);
            Show(cbConnectionType, info[3] as string);
            ChangeRpiValue(info[4] as ProtocolProfileInfo);
            ChangeInputSizeValue(info[5] as string);
            ChangeOutputSizeValue(info[6] as string);
            ChangeInputModeValue(info[9] as ProtocolProfileInfo);
            ChangeOutputModeValue(info[10] as ProtocolProfileInfo);
            InputPriorityChange(info[11] as ProtocolProfileInfo);
            OutputPriorityChange(info[12] as ProtocolProfileInfo);
            ChangeFallbackMode(info[15] as ProtocolProfileInfo);
            HoldupTimeChange(info[16] as ProtocolProfileInfo);
            ChangeRpi2Value(info[17] as ProtocolProfileInfo);
        }

        public void ChangeSelectedModbusProfile(ProtocolProfileInfo value) { Show(cbModbusProfile, value); }
        public void ChangeSelectedEthernetProfile(ProtocolProfileInfo value) { Show(cbEthernetProfile, value); }
        public void ChangeRpiValue(ProtocolProfileInfo value) { Show(txtRpi, value); }
        public void ChangeRpi2Value(ProtocolProfileInfo value) { Show(txtRpi2, value); }
        public void ChangeInputSizeValue(string value) { Show(lblInputSize, value); }
        public void ChangeOutputSizeValue(string value) { Show(lblOutputSize, value); }
        public void ChangeOutputModeValue(ProtocolProfileInfo value) { Show(cbOutputMode, value); }
        public void ChangeInputModeValue(ProtocolProfileInfo value) { Show(cbInputMode, value); }
        public void ChangeCurrentComSelection(string value) { Show(lblCurrentCom, value); }
        public void ChangeFallbackMode(ProtocolProfileInfo value) { Show(cbFallbackMode, value); }
        public void InputPriorityChange(ProtocolProfileInfo value) { Show(cbInputPriority, value); }
        public void OutputPriorityChange(ProtocolProfileInfo value) { Show(cbOutputPriority, value); }
        public void HoldupTimeChange(ProtocolProfileInfo value) { Show(nudHoldupTime, value); }

        /// <summary>Modified (from factory) state of a parameter: { element id, "True"/"False", parameter id }.</summary>
        public void ModifiedPropertyChanged(List<string> value) { Mark(value, FontStyle.Bold); }

        /// <summary>Modified (from the drive) state of a parameter: { element id, "True"/"False", parameter id }.</summary>
        public void ModifiedCvPropertyChanged(List<string> value) { Mark(value, FontStyle.Underline); }

        private void Mark(List<string> value, FontStyle style)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => Mark(value, style)));
                return;
            }
            Control control;
            if (value != null && value.Count == 3 && controlsByParameter.TryGetValue(value[2], out control))
            {
                bool on = string.Equals(value[1], "True", StringComparison.OrdinalIgnoreCase);
                control.Font = new Font(control.Font, on ? control.Font.Style | style : control.Font.Style & ~style);
            }
        }

        private void Show(Control control, ProtocolProfileInfo info)
        {
            if (info == null)
            {
                return;
            }
            Show(control, info.Value == null ? null : Convert.ToString(info.Value, CultureInfo.InvariantCulture));
            BeginInvokeIfNeeded(() =>
            {
                FontStyle style = (info.Modified ? FontStyle.Bold : FontStyle.Regular) | (info.ModifiedCv ? FontStyle.Underline : FontStyle.Regular);
                control.Font = new Font(control.Font, style);
            });
        }

        private void Show(Control control, string value)
        {
            BeginInvokeIfNeeded(() =>
            {
                updating = true;
                var combo = control as ComboBox;
                var numeric = control as NumericUpDown;
                decimal number;
                if (combo != null)
                {
                    if (value != null && !combo.Items.Contains(value) && combo.DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        combo.Items.Add(value);
                    }
                    combo.SelectedItem = value;
                }
                else if (numeric != null)
                {
                    if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                    {
                        numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, number));
                    }
                }
                else
                {
                    control.Text = value;
                }
                updating = false;
            });
        }

        private void BeginInvokeIfNeeded(MethodInvoker action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
