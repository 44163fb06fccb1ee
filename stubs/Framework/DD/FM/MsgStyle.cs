// Stand-in for the maker's DTM framework: the buttons (or window style) of a message box. Every
// spelling the code uses; spellings with the same meaning share a value.
namespace DD.FM
{
    public enum MsgStyle
    {
        Ok = 0,
        OK = Ok,
        OkOnly = Ok,
        BT_OK = Ok,
        BsOk = Ok,
        MB_OK = Ok,
        MSG_STYLE_OK = Ok,
        OKCancel = 1,
        BT_OKCANCEL_ESCAPE = OKCancel,
        YesNo = 2,
        Yes_No = YesNo,
        YesNoCancel = 3,
        MSG_STYLE_YES_NO_CANCEL = YesNoCancel,
        ABORT_RETRY_CANCEL = 4,
        /// <summary>One button labelled with its value (answers MsgBt.V1).</summary>
        Ok1 = 5,
        /// <summary>Yes/No question box.</summary>
        MsgQuestion = 6,
        YesNoVlButton = 7,
        /// <summary>Window styles: an OK box shown in the frame's way.</summary>
        Classic = 8,
        Modal = 9,
        SystemModal = 10,
        Custom = 11,
    }
}
