// Stand-in for the maker's DTM framework: the error dialog box ("ErrorMessageDialog"): the error code the caller gives, the
// error's text (the DTM's own dialog looks it up from the code), the caller's extra text and, under "More information", the
// details (e.g. a stack trace); OK closes it.
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;

namespace CommonDtmPanels.Dialogs
{
    public class ErrorMessageDialog : PSDialogBoxGeneric
    {
        private readonly Label errorCode = new Label { Name = "labelErrorCode", Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label errorText = new Label { Name = "labelErrorText", Dock = DockStyle.Top, Height = 48 };
        private readonly TextBox moreInformation = new TextBox { Name = "textBoxMoreInformation", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button ok = new Button { Name = "buttonOK", Text = "OK", Dock = DockStyle.Bottom };

        public ErrorMessageDialog()
        {
            Title = "Error";
            Size = new Size(480, 300);
            Controls.Add(moreInformation);
            Controls.Add(new Label { Text = "More information:", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(errorText);
            Controls.Add(errorCode);
            Controls.Add(ok);
            ok.Click += (sender, e) =>
            {
                Result[ResultIndex] = 1;
                CloseDialogBox();
            };
        }

        /// <summary>The caller's data: the error code, an extra text, the details.</summary>
        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            UpdatedDisplayData(userData, null);
        }

        /// <summary>Shows the caller's data with the error's text.</summary>
        protected void UpdatedDisplayData(object[] userData, string text)
        {
            errorCode.Text = userData != null && userData.Length > 0 ? userData[0]?.ToString() : string.Empty;
            string extra = userData != null && userData.Length > 1 ? userData[1]?.ToString()?.Trim() : null;
            errorText.Text = string.IsNullOrEmpty(extra) ? text : (string.IsNullOrEmpty(text) ? extra : text + "\n" + extra);
            moreInformation.Text = userData != null && userData.Length > 2 ? userData[2]?.ToString() : string.Empty;
        }
    }
}
