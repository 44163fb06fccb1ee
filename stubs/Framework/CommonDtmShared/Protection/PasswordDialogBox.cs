// Stand-in for the maker's DTM framework: the dialog box in which the user enters the drive's
// password (with the error of the last try); answers the password, or null when cancelled.
using System.Drawing;
using System.Windows.Forms;
using DD.FM.Architecture;

namespace CommonDtmShared.Protection
{
    public class PasswordDialogBox : Form
    {
        public const string DialogId = "EnterDrivePassword";

        private readonly TextBox password;

        public PasswordDialogBox(string error)
        {
            Text = "Drive protection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 130);
            Controls.Add(new Label { Text = "The drive is protected. Enter its password:", Location = new Point(12, 12), AutoSize = true });
            password = new TextBox { Location = new Point(12, 36), Width = 296, UseSystemPasswordChar = true, MaxLength = ProtectionUtilities.PasswordLength };
            Controls.Add(password);
            Controls.Add(new Label { Text = error ?? string.Empty, ForeColor = Color.Red, Location = new Point(12, 64), AutoSize = true });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 92) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 92) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Asks the user; the entered password, null when cancelled (an answer that is not a string).</summary>
        public static string Ask(string error)
        {
            if (GUIManager.Common.WindowThread.InvokeRequired)
            {
                return GUIManager.Common.WindowThread.Run(() => Ask(error));
            }
            if (DialogBoxAnswers.TryAnswer(DialogId, new object[] { error }, out var answer))
            {
                return answer as string;
            }
            using (var box = new PasswordDialogBox(error))
            {
                return box.ShowDialog() == DialogResult.OK ? box.password.Text : null;
            }
        }
    }
}
