// Stand-in for the maker's DTM framework: a dialog-box panel with the standard button bar: Cancel (0), OK/Apply (1), Help (2). A click
// goes to OnButtonClicked: Cancel cancels and closes, Apply closes when ValidateDialog accepts, Help shows help.
using System.Drawing;
using System.Windows.Forms;

namespace GUILibraryInterfaces.DialogBox
{
    public class PSDialogBoxStandard : PSDialogBoxGeneric
    {
        public const int CancelButtonId = 0;
        public const int ApplyButtonId = 1;
        public const int HelpButtonId = 2;

        private readonly DialogBoxCommandBar buttonBar = new DialogBoxCommandBar { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };

        public PSDialogBoxStandard()
        {
            buttonBar.buttonHelp = AddButton("Help", HelpButtonId);
            buttonBar.buttonOK = AddButton("Apply", ApplyButtonId);
            buttonBar.buttonCancel = AddButton("Cancel", CancelButtonId);
            Controls.Add(buttonBar);
        }

        public DialogBoxStyle DialogBoxStyle { get; set; }

        /// <summary>The dialog's button bar.</summary>
        protected DialogBoxCommandBar CommandBar
        {
            get { return buttonBar; }
        }

        private Button AddButton(string text, int id)
        {
            var button = new Button { Text = text, Tag = id, AutoSize = true };
            button.Click += (sender, e) => OnButtonClicked(sender, id);
            buttonBar.Controls.Add(button);
            return button;
        }

        protected virtual void OnButtonClicked(object sender, int result)
        {
            var values = Result;
            if (values != null && values.Length > 0)
            {
                values[ResultIndex] = result;
            }
            switch (result)
            {
                case CancelButtonId:
                    CancelOrCloseDialog();
                    CloseDialogBox();
                    break;
                case ApplyButtonId:
                    if (ValidateDialog())
                    {
                        CloseDialogBox();
                    }
                    break;
                case HelpButtonId:
                    HelpDialog();
                    break;
            }
        }

        /// <summary>Accepts the dialog (true closes it).</summary>
        protected virtual bool ValidateDialog()
        {
            return true;
        }

        protected virtual void CancelOrCloseDialog()
        {
        }

        protected virtual void HelpDialog()
        {
        }
    }
}
