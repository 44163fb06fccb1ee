/*
 * Names string message keys for an action area and its OK, Cancel, Apply and Help buttons, plus an
 * enum of those global actions. The same texts also appear in MessageIds.Actions, which lacks
 * GetActiveNode and SetControlsState.
 */
namespace NeraSketchViewCommon
{
    public class CommonEthernetInfo
    {
        public const string GetActiveNode = "GetActiveNode";
        public const string GetActionAreaStatus = "GetActionAreaStatus";
        public const string SetActionAreaStatus = "SetActionAreaStatus";
        public const string SetApplyActionState = "SetApplyActionState";
        public const string SetOkActionState = "SetOkActionState";
        public const string SetCancelActionState = "SetCancelActionState";
        public const string GetInitialStateOfActions = "GetInitialStateOfActions";
        public const string ExecuteGlobalAction = "ExecuteGlobalAction";
        public const string OKActionService = "OKActionService";
        public const string CancelActionService = "CancelActionService";
        public const string ApplyActionService = "ApplyActionService";
        public const string HelpActionService = "HelpActionService";
        public const string SetControlsState = "SetControlsState";

        /// <summary>
        /// None to Help are 0 to 4, matching the same names in MessageIds.Actions.GlobalActions,
        /// whose extra Home and Ignore are 5 and 6.
        /// </summary>
        public enum GlobalActions { None, OK, Cancel, Apply, Help }
    }
}
