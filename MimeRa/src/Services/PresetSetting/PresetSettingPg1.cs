/*
 * Shows four read-only configuration flags of the drive and two delete actions. Once
 * CreateHMIPresenter has made the page's presenter, BuildLayout and each delete click call
 * RefreshStatus. RefreshStatus asks that presenter for GetConfigStatus and sets the flags and
 * buttons from the answer. Deletions go through the same presenter, so it must exist before a
 * button is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace MimeRa.Services.PresetSetting
{
    /// <summary>
    /// First preset settings page: shows which configurations are active on the drive (OEM,
    /// differing from factory, saved, preset), in the order GetConfigStatus answers them, and
    /// deletes the saved configuration or the preset.
    /// </summary>
    internal class PresetSettingPg1 : SketchViewBase
    {
        private PresetSettingPg1HMIPresenter presetSettingPresenter;
        /// <summary>
        /// AutoCheck is off, so a click by the user leaves the boxes unchanged; only RefreshStatus
        /// sets them from the drive's answer.
        /// </summary>
        private readonly CheckBox cbOem = new CheckBox { Text = "OEM configuration active", AutoCheck = false, AutoSize = true };
        private readonly CheckBox cbDiffer = new CheckBox { Text = "Configuration differs from factory settings", AutoCheck = false, AutoSize = true };
        private readonly CheckBox cbSaved = new CheckBox { Text = "Saved configuration active", AutoCheck = false, AutoSize = true };
        private readonly CheckBox cbPreset = new CheckBox { Text = "Preset active", AutoCheck = false, AutoSize = true };
        private readonly Button btnDeleteConfiguration = new Button { Text = "Delete configuration", AutoSize = true };
        private readonly Button btnDeletePreset = new Button { Text = "Delete preset", AutoSize = true };

        public PresetSettingPg1()
        {
            panelId = "PresetSettingPg1";
            BackColor = Color.White;
            // The top-down flow keeps the controls in the order added: the four flags, then the
            // two buttons.
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[] { cbOem, cbDiffer, cbSaved, cbPreset, btnDeleteConfiguration, btnDeletePreset });
            Controls.Add(layout);
            btnDeleteConfiguration.Click += BtnDeleteConfiguration_Click;
            btnDeletePreset.Click += BtnDeletePreset_Click;
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is made once and later calls return the same one;
            // presetSettingPresenter keeps it typed for the page's requests.
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new PresetSettingPg1HMIPresenter(id, this);
                presetSettingPresenter = SketchViewPresenter as PresetSettingPg1HMIPresenter;
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            RefreshStatus();
        }

        /// <summary>Reads the configuration states and enables the delete buttons that apply.</summary>
        private void RefreshStatus()
        {
            // Without a presenter, or when the answer is not an object array, status is null,
            // every flag reads false and both buttons end up disabled.
            var status = presetSettingPresenter != null ? presetSettingPresenter.SendPerformActionRequest("GetConfigStatus", null) as object[] : null;
            cbOem.Checked = IsSet(status, 0);
            cbDiffer.Checked = IsSet(status, 1);
            cbSaved.Checked = IsSet(status, 2);
            cbPreset.Checked = IsSet(status, 3);
            // E.g. an answer {true, false, false, true} checks OEM and preset and enables both
            // buttons, while {false, true, false, false} enables neither, as differing from
            // factory alone does not enable a deletion.
            btnDeleteConfiguration.Enabled = cbOem.Checked || cbSaved.Checked;
            btnDeletePreset.Enabled = cbPreset.Checked;
        }

        private static bool IsSet(object[] status, int index)
        {
            // An index past the end or an item that is not a bool counts as not set, so a short or
            // partial answer leaves those flags unchecked instead of throwing.
            return status != null && status.Length > index && status[index] is bool && (bool)status[index];
        }

        private void BtnDeleteConfiguration_Click(object sender, EventArgs e)
        {
            // The preset flag is not passed, since deleting the preset is its own action; the
            // refresh afterwards reads the states again so boxes and buttons match the drive.
            presetSettingPresenter.SendPerformActionRequest("DeleteConfiguration", new object[] { cbOem.Checked, cbDiffer.Checked, cbSaved.Checked });
            RefreshStatus();
        }

        private void BtnDeletePreset_Click(object sender, EventArgs e)
        {
            presetSettingPresenter.SendPerformActionRequest("DeletePreset", null);
            RefreshStatus();
        }
    }
}
