// Stand-in for the maker's DTM framework: the device conversion's target choice ("TopologyConversionDialog"). The caller's
// data is the target references offered with their firmware versions (its ReferenceFirmwareMapping: each reference
// object, with its Reference, and its versions); the user picks a reference and a version. Result: { true, a copy of the
// chosen reference with that FirmwareVersion } on OK, { false, null } on Cancel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;

namespace CommonDtmPanels.Dialogs
{
    public class TopologyConversionDialog : PSDialogBoxGeneric
    {
        private readonly ListBox references = new ListBox { Name = "listBoxReferences", Dock = DockStyle.Fill };
        private readonly ComboBox versions = new ComboBox { Name = "comboBoxFirmwareVersion", Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button ok = new Button { Name = "buttonOK", Text = "OK", Dock = DockStyle.Bottom };
        private readonly Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", Dock = DockStyle.Bottom };
        private readonly List<KeyValuePair<object, IList>> offered = new List<KeyValuePair<object, IList>>();

        public TopologyConversionDialog()
        {
            Title = "Device conversion: target reference";
            Size = new Size(420, 320);
            Controls.Add(references);
            Controls.Add(new Label { Text = "Target reference:", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(new Label { Text = "Firmware version:", Dock = DockStyle.Bottom, Height = 20 });
            Controls.Add(versions);
            Controls.Add(ok);
            Controls.Add(cancel);
            references.SelectedIndexChanged += (sender, e) =>
            {
                versions.Items.Clear();
                if (references.SelectedIndex >= 0)
                {
                    versions.Items.AddRange(offered[references.SelectedIndex].Value.Cast<object>().ToArray());
                    if (versions.Items.Count > 0) versions.SelectedIndex = versions.Items.Count - 1;
                }
            };
            ok.Click += (sender, e) =>
            {
                if (references.SelectedIndex < 0)
                {
                    return;
                }
                var chosen = offered[references.SelectedIndex].Key;
                chosen = (chosen as ICloneable)?.Clone() ?? chosen;
                chosen.GetType().GetProperty("FirmwareVersion")?.SetValue(chosen, versions.SelectedItem?.ToString());
                Result = new object[] { true, chosen };
                CloseDialogBox();
            };
            cancel.Click += (sender, e) =>
            {
                Result = new object[] { false, null };
                CloseDialogBox();
            };
            Result = new object[] { false, null };
        }

        /// <summary>The caller's data: the references offered, with their firmware versions.</summary>
        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            offered.Clear();
            references.Items.Clear();
            var informations = userData != null && userData.Length > 0 ? userData[0] : null;
            var mapping = informations?.GetType().GetProperty("ReferenceFirmwareMapping")?.GetValue(informations) as IDictionary;
            if (mapping == null)
            {
                return;
            }
            foreach (DictionaryEntry entry in mapping)
            {
                offered.Add(new KeyValuePair<object, IList>(entry.Key, entry.Value as IList ?? new object[0]));
                references.Items.Add(entry.Key.GetType().GetProperty("Reference")?.GetValue(entry.Key) ?? entry.Key);
            }
            if (references.Items.Count > 0) references.SelectedIndex = 0;
        }
    }
}
