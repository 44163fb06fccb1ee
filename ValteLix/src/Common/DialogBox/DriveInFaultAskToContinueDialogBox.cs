/*
 * Builds a fixed-size window with a message label and three buttons. Each button stores its
 * ResultDialogBox choice in Result[ResultIndex] and closes the dialog. The constructor presets
 * Cancel there, so the stored value stays Cancel unless a button handler replaces it. SetUserData
 * takes the title from the first user-data item.
 */
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;
using ValteLix.Properties;

namespace ValteLix.Common.DialogBox
{
    /// <summary>
    /// Asks, for a drive in fault (user data: the title), whether to go on with the operation, to
    /// reset the drive to its factory settings first, or to cancel; Result[0] is the choice.
    /// </summary>
    public class DriveInFaultAskToContinueDialogBox : PSDialogBoxGeneric
    {
        public enum ResultDialogBox
        {
            Cancel = 0,
            Continue = 1,
            ResetToFactorySettings = 2
        }

        private readonly Label message;

        public DriveInFaultAskToContinueDialogBox()
        {
            Size = new Size(460, 150);
            message = new Label { Location = new Point(12, 12), Size = new Size(430, 60), Text = Resources.TITLE_DRIVE_IN_FAULT_ASK_TO_CONTINUE };
            Controls.Add(message);
            // RightToLeft flow puts the first button added at the right edge, so the row reads
            // Continue, Reset to factory settings, Cancel from left to right.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(Button("Cancel", ResultDialogBox.Cancel));
            buttons.Controls.Add(Button("Reset to factory settings", ResultDialogBox.ResetToFactorySettings));
            buttons.Controls.Add(Button("Continue", ResultDialogBox.Continue));
            Controls.Add(buttons);
            Result[ResultIndex] = ResultDialogBox.Cancel;
        }

        private Button Button(string text, ResultDialogBox result)
        {
            var button = new Button { Text = text, AutoSize = true };
            // The lambda captures this button's own result value, so each button writes its own
            // choice.
            button.Click += (s, e) =>
            {
                Result[ResultIndex] = result;
                CloseDialogBox();
            };
            return button;
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            // A missing or non-string first item leaves the current title.
            if (userData != null && userData.Length > 0 && userData[0] is string title)
            {
                Title = title;
            }
        }
    }
}
