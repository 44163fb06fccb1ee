// Stand-in for the maker's DTM framework: a message box button (the default one, and the one the
// user pressed). Every spelling the code uses; spellings with the same meaning share a value.
namespace DD.FM
{
    public enum MsgBt
    {
        None = 0,
        BT_None = None,
        MR_NoBT = None,
        Ok = 1,
        OK = Ok,
        BtOk = Ok,
        MR_OK = Ok,
        Cancel = 2,
        BTN_CANCEL = Cancel,
        MSG_BT_CANCEL = Cancel,
        Yes = 3,
        YesBt = Yes,
        MSG_BT_YES = Yes,
        No = 4,
        MSG_BT_NO = No,
        /// <summary>The first button of a one-button box (MsgStyle.Ok1).</summary>
        V1 = 5,
        /// <summary>The default button placed on the right.</summary>
        RightAlign = 6,
        /// <summary>The yes/no buttons of a question box.</summary>
        MsgYesNo = 7,
    }
}
