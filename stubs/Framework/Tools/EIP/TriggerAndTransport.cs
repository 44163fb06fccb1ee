// Stand-in for the maker's DTM framework (EtherNet/IP configuration tools): the trigger and transport of a CIP I/O connection
// (its class, client or server, exclusive owner, cyclic / change of state / application trigger).
namespace Tools.EIP
{
    public class TriggerAndTransport
    {
        public ClassType ClassType { get; set; }

        public bool Server { get; set; }

        public bool TransportTypeExclusiveOwner { get; set; }

        public bool TriggerApplication { get; set; }

        public bool TriggerChangeOfState { get; set; }

        public bool TriggerCyclic { get; set; }
    }
}
