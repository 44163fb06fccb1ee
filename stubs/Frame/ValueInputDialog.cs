// Stand-in for the frame application (a host program): the plain input dialog box of a menu entry that asks the user
// for a value (Commands > Command value: the speed), which the frame sets in the model attribute the entry names
// (data/Dtm.xml, input="...") before it runs the entry's service; a value the model refuses is refused: the dialog box
// stays open and says so.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Frame
{
    public class ValueInputDialog : Form
    {
        public ValueInputDialog(string title, string current)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 120);
            Controls.Add(new Label { Text = title + ":", Location = new Point(12, 12), AutoSize = true });
            Value = new TextBox { Name = "Value", Text = current, Location = new Point(12, 36), Width = 296 };
            Controls.Add(Value);
            Error = new Label { Name = "Error", ForeColor = Color.Red, Location = new Point(12, 96), AutoSize = true };
            Controls.Add(Error);
            var ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 66) };
            var cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 66) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public TextBox Value { get; }

        public Label Error { get; }

        /// <summary>
        /// Asks the user for the entry's value and sets it in the system device's model attribute the entry names; a value
        /// the model refuses keeps the dialog box open with the refusal (also told through <paramref name="show"/>); false
        /// when cancelled.
        /// </summary>
        public static bool SetInput(IWin32Window owner, FrameApplication application, MenuEntry entry, Action<string> show)
        {
            var attribute = application.SystemDevice.ExtraDataParametersManager?.GetAttribute(entry.Input);
            if (attribute == null)
            {
                show(entry.Text + ": no value to set");
                return false;
            }
            using (var dialog = new ValueInputDialog(entry.Text, attribute.AsString()))
            {
                dialog.FormClosing += (s, e) =>
                {
                    if (dialog.DialogResult == DialogResult.OK && !attribute.ChangeFromString(owner, dialog.Value.Text.Trim()))
                    {
                        e.Cancel = true;
                        dialog.Error.Text = "Value refused: " + dialog.Value.Text;
                        show(entry.Text + ": value refused: " + dialog.Value.Text);
                    }
                };
                return dialog.ShowDialog(owner) == DialogResult.OK;
            }
        }
    }
}
