#region NPX_DrarovoProtocol_Services_Common_ICompatibilityDialogBoxes
#region Class Description
/*****************************************************************************
 * Class Name:  ICompatibilityDialogBoxes
 * Purpose:     Dialog box styles and results for common parameter errors
/***************************************************************************/
#endregion  //Class Description
using System.Windows.Forms;
// ReSharper disable once CheckNamespace
namespace JalteMex.Common.CompatibilityDialogBoxes
{
    /// <summary>
    /// The DialogBoxStyle and DialogBoxResult numbers are this tool's own codes; they do not share
    /// values with the MessageBoxButtons or DialogResult types from Windows Forms.
    /// </summary>
    public static class DialogBoxUtility
    {
        public enum DialogBoxStyle
        {
            /// <summary>
            /// OK is 0 here, while in DialogBoxResult OK is 3, so numbers are not shared between
            /// the two enums.
            /// </summary>
            OK = 0,
            OKHelp = 1,
            IgnoreCancel = 2,
            IgnoreCancelHelp = 3,
            ContinueIgnoreCancel = 4,
            ContinueIgnoreCancelHelp = 5
        }

        /// <summary>
        /// The code a button of the compatibility command bar sends when it is clicked; the
        /// dialog boxes map it to their DialogBoxResult.
        /// </summary>
        public enum DialogResult
        {
            Cancel = 0,
            Continue = 1,
            Ignore = 2,
            OK = 3,
            Help = 4
        }

        public enum DialogBoxResult
        {
            /// <summary>
            /// Cancel is 0, so a default-initialised DialogBoxResult reads as Cancel.
            /// </summary>
            Cancel = 0,
            Continue = 1,
            Ignore = 2,
            OK = 3,
            Help = 4
        }
    }
}
#endregion //NPX_DrarovoProtocol_Services_Common_ICompatibilityDialogBoxes
