/*
 * Groups string message identifiers into nested static classes PerformAction, GetInfo, SetInfo,
 * Actions and Event, with an enum of global actions inside Actions. Receivers match on the string
 * values, which mostly repeat the member name. MessageIds itself has no fields or methods and
 * serves only to hold the nested classes.
 */
namespace NeraSketchViewCommon
{
    public class MessageIds
    {
        public static class PerformAction
        {
            public const string Initialize = "Initialize";
            public const string UnregisterLinker = "UnregisterLinker";
            public const string GetIncrementedEditModeValue = "GetIncrementedEditModeValue";
            public const string GetDecrementedEditModeValue = "GetDecrementedEditModeValue";
            public const string GetSafetyMessage = "GetSafetyMessage";
            public const string GetEditModeValue = "GetEditModeValue";
            public const string ExecuteAutotune = "ExecuteAutotune";

            public const string GetCurrentValue = "GetCurrentValue";
            public const string GetDefaultValue = "GetDefaultValue";

            public const string GetShortLabel = "GetShortLabel";

            public const string GetMaximumEditModeValue = "GetMaximumEditModeValue";
            public const string GetMinimumEditModeValue = "GetMinimumEditModeValue";

            public const string WriteEditModeValue = "WriteEditModeValue";

            public const string GetAssignedParameterText = "GetAssignedParameterText";
            public const string GetAssignedParameterAddress = "GetAssignedParameterAddress";

            public const string WriteParametersToDevice = "WriteParametersToDevice";

            public const string GetCodeOfEnumeration = "GetCodeOfEnumeration";
            public const string GetDisplayedValueOfCode = "GetDisplayedValueOfCode";

            /// <summary>
            /// The value has an underscore, Safety_Dialog, unlike the member name and the nearby
            /// DisplaySafetyDialogBox key.
            /// </summary>
            public const string SafetyDialog = "Safety_Dialog";

            public const string GetBackupValList = "GetBackupValList";

            public const string SelectTreeNode = "SelectTreeNode";

            public const string AddSwitchingParameter = "AddSwitchingParameter";
            public const string RemoveSwitchingParameter = "RemoveSwitchingParameter";

            public const string AddUserSwitchingParameter = "AddUserSwitchingParameter";
            public const string RemoveUserSwitchingParameter = "RemoveUserSwitchingParameter";

            public const string DisplaySafetyDialogBox = "DisplaySafetyDialogBox";

            public const string ShowDialog = "ShowDialog";

            public const string ActivateDisplayTab = "ActivateDisplayTab";
            public const string ActivateParameterTab = "ActivateParameterTab";

            public const string ActivateLevelControlNode = "ActivateLevelControlNode";
            public const string ActivatePumpFunctionNode = "ActivatePumpFunctionNode";
            public const string ActivatePumpApplicationNode = "ActivatePumpApplicationNode";

            public const string IsParameterSupported = "IsParameterSupported";
        }

        public static class GetInfo
        {
            public const string UserIsObserver = "UserIsObserver";
            public const string GetSupportedSettingParameters = "GetSupportedSettingParameters";

            public const string InitData = "InitData";
            /// <summary>
            /// GetInfo.PipeFillAccessible and Event.PipeFillAccessible have the same text, so a
            /// receiver that sees only the string cannot tell which class the sender used.
            /// </summary>
            public const string PipeFillAccessible = "PipeFillAccessible";

            public const string IsOnline = "IsOnline";

        }

        public static class SetInfo
        {
            public const string MarkParameterValidatedStatusChanged = "MarkParameterValidatedStatusChanged";
            public const string RestorePreviouslyValidatedNumericValue = "RestorePreviouslyValidatedNumericValue";
            public const string IsApplyDiscard = "IsApplyDiscard";
            /// <summary>
            /// Unlike its neighbours, this value is in capitals with underscores, so a sender
            /// typing a mixed-case form would not match.
            /// </summary>
            public const string SET_GET_CB_STATUS = "SET_GET_CB_STATUS";
        }

        public static class Actions
        {
            /// <summary>
            /// These keys repeat CommonEthernetInfo's texts, so the two classes are interchangeable
            /// wherever only the text is compared; SetActionButtonsVisibility exists only here.
            /// </summary>
            public const string GetActionAreaStatus = "GetActionAreaStatus";
            public const string SetActionAreaStatus = "SetActionAreaStatus";
            public const string SetActionButtonsVisibility = "SetActionButtonsVisibility";
            public const string SetApplyActionState = "SetApplyActionState";
            public const string SetOkActionState = "SetOkActionState";
            public const string SetCancelActionState = "SetCancelActionState";
            public const string GetInitialStateOfActions = "GetInitialStateOfActions";
            public const string ExecuteGlobalAction = "ExecuteGlobalAction";

            public const string OKActionService = "OKActionService";
            public const string CancelActionService = "CancelActionService";
            public const string ApplyActionService = "ApplyActionService";
            public const string HelpActionService = "HelpActionService";

            /// <summary>
            /// Base values are None 0, OK 1, Cancel 2, Apply 3, Help 4, Home 5 and Ignore 6, and
            /// each alias equals one of these. For example, ManagCommit and APPLY_DEVICE are both
            /// 3, so GlobalActions.ManagCommit == GlobalActions.Apply is true. A switch cannot list
            /// them as separate cases, and ToString of 3 may print any of its four names.
            /// </summary>
            public enum GlobalActions { None, OK, Cancel, Apply, Help,
                // Other spellings the panels and presenters use; the same meaning has the same value.
                Home, Ignore, ApplyAction = Apply, APPLY_DEVICE = Apply, ManagCommit = Apply,
                /// <summary>
                /// RESTORE_DEVICE and ManagDiscard are Cancel (2); ValidEditionAction and ManagSave
                /// are OK (1).
                /// </summary>
                RESTORE_DEVICE = Cancel, ManagDiscard = Cancel, ValidEditionAction = OK, ManagSave = OK }
        }

        public static class Event
        {
            public const string SetControlValue = "SetControlValue";
            public const string SetAutotuneEnabled = "SetAutotuneEnabled";
            public const string HighlightActiveParameterSet = "HighlightActiveParameterSet";
            public const string HighlightCmdAndRefParams = "HighlightCmdAndRefParams";
            public const string SetOnline = "SetOnline";
            public const string PipeFillAccessible = "PipeFillAccessible";
        }

    }
}
