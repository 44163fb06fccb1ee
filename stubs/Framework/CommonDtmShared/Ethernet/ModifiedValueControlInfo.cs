// Stand-in for the maker's DTM framework: tells a panel that the modified flag of one control's value changed.
namespace CommonDtmShared.Ethernet
{
    public class ModifiedValueControlInfo
    {
        public string uiControl;
        public bool modifiedValue;
        public bool isDirectMode;
    }
}
