// Stand-in for the maker's DTM framework: the password access management view of an option module: one control per password
// handling setting (the attributes of the module's security policy parameter that its business presenter, an
// OptionModulePwdAccessManagementPresenter, answers and writes by attribute id): security enabled, policy mode, minimum
// length, password history and the required special, numeric and alphabetic characters.
using System;
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;

namespace CommonDtmPanels.Ethernet.Settings
{
    public class OptionModulePwdAccessManagementPanel : SketchViewBase
    {
        private static readonly string[] Settings = { "PolicyMode", "MinimumLength", "PasswordHistory", "SpecialCharacter", "NumericCharacters", "AlphaCharacters" };

        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
        private readonly CheckBox securityEnabled = new CheckBox { Name = "SecurityEnabled", Text = "Security enabled", AutoSize = true };
        private bool updating;

        public OptionModulePwdAccessManagementPanel()
        {
            AutoScroll = true;
            table.Controls.Add(securityEnabled);
            table.SetColumnSpan(securityEnabled, 2);
            securityEnabled.CheckedChanged += (sender, e) => Write(securityEnabled.Name, securityEnabled.Checked);
            foreach (var id in Settings)
            {
                var text = new TextBox { Name = id, Width = 80 };
                text.Validated += (sender, e) => Write(text.Name, text.Text);
                table.Controls.Add(new Label { Text = id, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(text);
            }
            Controls.Add(table);
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (SketchViewPresenter == null)
            {
                CreateHMIPresenter(panelId);
            }
            updating = true;
            securityEnabled.Checked = Convert.ToBoolean(SketchViewPresenter.GetInfo(securityEnabled.Name) ?? false);
            foreach (var id in Settings)
            {
                table.Controls[id].Text = Convert.ToString(SketchViewPresenter.GetInfo(id), System.Globalization.CultureInfo.InvariantCulture);
            }
            updating = false;
        }

        private void Write(string id, object value)
        {
            if (!updating && SketchViewPresenter != null)
            {
                SketchViewPresenter.SetInfo(id, value);
            }
        }
    }
}
