// Stand-in for the maker's DTM framework: CommonDtmShared.Ethernet.CommonEthernetInfo, the Ethernet facts shared by the
// DTMs; here only the advanced option board types the project names.
namespace CommonDtmShared.Ethernet
{
    public class CommonEthernetInfo
    {
        public enum AdvancedBoardType
        {
            BOARD_CANADA
        }
    }
}
