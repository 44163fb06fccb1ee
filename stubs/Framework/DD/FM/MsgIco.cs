// Stand-in for the maker's DTM framework: a message box icon. Every spelling the code uses;
// spellings with the same meaning share a value.
namespace DD.FM
{
    public enum MsgIco
    {
        Information = 0,
        Info = Information,
        IcoInfo = Information,
        InformationIcon = Information,
        MI_INFORMATION = Information,
        MSG_ICO_INFORMATION = Information,
        Message = Information,
        Question = 1,
        Interrogation = Question,
        MSG_ICO_QUESTION = Question,
        CONF = Question,
        Warning = 2,
        Error = 3,
        CRITICAL = Error,
    }
}
