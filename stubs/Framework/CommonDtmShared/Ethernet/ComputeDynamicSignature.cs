// Stand-in for the maker's DTM framework: CommonDtmShared.Ethernet.ComputeDynamicSignature, the framework's signature of a
// device's Ethernet configuration for one advanced board type. Its algorithm is the framework's own and no caller shows it;
// the stand-in keeps what it is built for.
using DD.SysDev.Architecture;

namespace CommonDtmShared.Ethernet
{
    public class ComputeDynamicSignature
    {
        protected readonly DeviceBrick deviceBrick;
        protected readonly CommonEthernetInfo.AdvancedBoardType boardType;

        public ComputeDynamicSignature(DeviceBrick deviceBrick, CommonEthernetInfo.AdvancedBoardType boardType)
        {
            this.deviceBrick = deviceBrick;
            this.boardType = boardType;
        }
    }
}
