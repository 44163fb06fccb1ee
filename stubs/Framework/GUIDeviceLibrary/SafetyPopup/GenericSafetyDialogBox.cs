// Stand-in for the maker's DTM framework: a dialog box panel that states a safety message (hazard,
// avoidance, consequence) in a safety popup.
using static DD.FM.Architecture.SafetyParams;
using GUILibraryInterfaces.BaseClassContainer;

namespace GUIDeviceLibrary.SafetyPopup
{
    public class GenericSafetyDialogBox : PanelContainer
    {
        protected SafetyPopupControl safetyPopupControl;

        public GenericSafetyDialogBox(eSafetyType safetyType, string title, ePopupButtonType buttonType)
        {
            safetyPopupControl = new SafetyPopupControl();
            safetyPopupControl.InitializeSafetyPopup(safetyType, title, buttonType);
            Controls.Add(safetyPopupControl);
        }

        public string Title { get; set; }

        public string StatementOfHazard
        {
            get { return safetyPopupControl.Hazard.Text; }
            set { safetyPopupControl.Hazard.Text = value; }
        }

        public string StatementOfAvoidance
        {
            get { return safetyPopupControl.Avoidance.Text; }
            set { safetyPopupControl.Avoidance.Text = value; }
        }

        public string StatementOfConsequence
        {
            get { return safetyPopupControl.Consequence.Text; }
            set { safetyPopupControl.Consequence.Text = value; }
        }
    }
}
