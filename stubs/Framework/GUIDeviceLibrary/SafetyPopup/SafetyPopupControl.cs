// Stand-in for the maker's DTM framework: the content of a safety popup: its kind and title,
// the statements of hazard, avoidance and consequence, and its buttons (buttonOK, buttonCancel).
using System.Drawing;
using System.Windows.Forms;
using static DD.FM.Architecture.SafetyParams;
using GUILibraryInterfaces.BaseClassContainer;

namespace GUIDeviceLibrary.SafetyPopup
{
    public class SafetyPopupControl : PanelContainer
    {
        private readonly Label title = new Label { Name = "labelTitle", Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };

        public SafetyPopupControl()
        {
            Hazard = new Label { Name = "labelHazard", Dock = DockStyle.Top, AutoSize = true };
            Avoidance = new Label { Name = "labelAvoidance", Dock = DockStyle.Top, AutoSize = true };
            Consequence = new Label { Name = "labelConsequence", Dock = DockStyle.Top, AutoSize = true };
            UserAction = new Label { Name = "labelUserAction", Dock = DockStyle.Top, AutoSize = true };
            ButtonOK = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK };
            ButtonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { ButtonCancel, ButtonOK });
            buttonOk = ButtonOK;
            buttonCancel = ButtonCancel;
            Controls.Add(UserAction);
            Controls.Add(Consequence);
            Controls.Add(Avoidance);
            Controls.Add(Hazard);
            Controls.Add(title);
            Controls.Add(buttons);
            Dock = DockStyle.Fill;
        }

        public eSafetyType SafetyType { get; private set; }

        public Label Hazard { get; }

        public Label Avoidance { get; }

        public Label Consequence { get; }

        public Button ButtonOK { get; }

        public Button ButtonCancel { get; }

        /// <summary>The same buttons, as the panels built on the popup name them.</summary>
        protected Button buttonOk;

        protected Button buttonCancel;

        /// <summary>What the user is to do, shown under the consequence.</summary>
        public Label UserAction { get; }

        public string StatementOfHazard
        {
            get { return Hazard.Text; }
            set { Hazard.Text = value; }
        }

        public string StatementOfAvoidance
        {
            get { return Avoidance.Text; }
            set { Avoidance.Text = value; }
        }

        public string StatementOfConsequence
        {
            get { return Consequence.Text; }
            set { Consequence.Text = value; }
        }

        public string StatementOfUserAction
        {
            get { return UserAction.Text; }
            set { UserAction.Text = value; }
        }

        public void InitializeSafetyPopup(eSafetyType safetyType, string titleText, ePopupButtonType buttonType)
        {
            SafetyType = safetyType;
            title.Text = safetyType.ToString().ToUpperInvariant() + (string.IsNullOrEmpty(titleText) ? string.Empty : " - " + titleText);
            ButtonCancel.Visible = ButtonCancel.Enabled = buttonType != ePopupButtonType.OkOnly;
            ButtonOK.Text = buttonType == ePopupButtonType.YesNo || buttonType == ePopupButtonType.YesCancel ? "Yes" : "OK";
            ButtonCancel.Text = buttonType == ePopupButtonType.YesNo ? "No" : "Cancel";
        }
    }
}
