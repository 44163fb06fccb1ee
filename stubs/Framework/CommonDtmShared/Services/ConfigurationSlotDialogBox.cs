// Stand-in for the maker's DTM framework: the dialog box in which the user picks the configuration slot (one of the
// model's custom configurations, "CusConf1Value", ...) a configuration is saved to or restored from; answers the slot,
// or null when cancelled.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DD.FM.Architecture;

namespace CommonDtmShared.Services
{
    public class ConfigurationSlotDialogBox : Form
    {
        public const string DialogId = "ConfigurationSlotDialog";

        private readonly ComboBox slots;

        public ConfigurationSlotDialogBox(string title, IList<string> slotIds)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 100);
            Controls.Add(new Label { Text = "Configuration slot:", Location = new Point(12, 12), AutoSize = true });
            slots = new ComboBox { Name = "cmbSlot", Location = new Point(12, 36), Width = 296, DropDownStyle = ComboBoxStyle.DropDownList };
            slots.Items.AddRange(slotIds.Cast<object>().ToArray());
            if (slots.Items.Count > 0)
            {
                slots.SelectedIndex = 0;
            }
            Controls.Add(slots);
            var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 66) };
            var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 66) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Asks the user; the slot picked, null when cancelled (an answer that is not a string).</summary>
        public static string Ask(string title, IList<string> slotIds)
        {
            if (DialogBoxAnswers.TryAnswer(DialogId, new object[] { title, slotIds }, out var answer))
            {
                return answer as string;
            }
            using (var box = new ConfigurationSlotDialogBox(title, slotIds))
            {
                return box.ShowDialog() == DialogResult.OK ? box.slots.SelectedItem as string : null;
            }
        }
    }
}
