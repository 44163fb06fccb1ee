namespace JalteMex.Common.CompatibilityDialogBoxes
{
    /// <summary>
    /// Positions in the message list a compatibility dialog box is given (SetUserData, index 0):
    /// the statement first, then the question.
    /// </summary>
    public partial class CompatConfirmDialogBox
    {
        private const int confirmationMessage = 0;
        private const int questionIndex = 1;
    }

    public partial class CompatHyperlinkConfirmDialogBox
    {
        private const int confirmationMessage = 0;
        private const int questionIndex = 1;
    }
}
