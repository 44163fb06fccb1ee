// Stand-in for the maker's DTM framework: the settings of a message box: icon, buttons, default
// button and title.
namespace DD.FM
{
    public struct MsgConf
    {
        public MsgConf(MsgIco iconType, MsgStyle buttonsList, MsgBt defaultResultButton, string title)
        {
            this.iconType = iconType;
            this.buttonsList = buttonsList;
            this.defaultResultButton = defaultResultButton;
            this.title = title;
        }

        public MsgIco iconType { get; set; }

        public MsgStyle buttonsList { get; set; }

        public MsgBt defaultResultButton { get; set; }

        public string title { get; set; }
    }
}
