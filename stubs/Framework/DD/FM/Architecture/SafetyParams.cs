// Stand-in for the maker's DTM framework: what a safety popup states: the kind of hazard, its
// title and buttons, and the statements of hazard, avoidance and consequence. The enumerations
// hold every spelling the code uses; spellings with the same meaning share a value.
namespace DD.FM.Architecture
{
    public class SafetyParams
    {
        public enum eSafetyType
        {
            Danger = 0,
            Warning = 1,
            WARNING = Warning,
            eSafetyWarning = Warning,
            Caution = 2,
            Notice = 3,
        }

        public enum ePopupButtonType
        {
            OkOnly = 0,
            OkCancel = 1,
            OKCancel = OkCancel,
            YesNo = 2,
            eButtonYesNo = YesNo,
            YesCancel = 3,
            AcceptDeclineButtons = 4,
        }

        public SafetyParams(eSafetyType safetyType, string title, ePopupButtonType buttonType, string statementOfHazard, string statementOfAvoidance, string statementOfConsequence, string additionalInformation)
        {
            SafetyType = safetyType;
            Title = title;
            ButtonType = buttonType;
            StatementOfHazard = statementOfHazard;
            StatementOfAvoidance = statementOfAvoidance;
            StatementOfConsequence = statementOfConsequence;
            AdditionalInformation = additionalInformation;
        }

        public eSafetyType SafetyType { get; }

        public string Title { get; }

        public ePopupButtonType ButtonType { get; }

        public string StatementOfHazard { get; }

        public string StatementOfAvoidance { get; }

        public string StatementOfConsequence { get; }

        public string AdditionalInformation { get; }
    }
}
