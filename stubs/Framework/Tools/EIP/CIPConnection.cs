// Stand-in for the maker's DTM framework (EtherNet/IP configuration tools): a CIP I/O connection of an EtherNet/IP device: its name,
// node, configuration path, trigger and transport, and the parameters of both directions.
namespace Tools.EIP
{
    public class CIPConnection
    {
        public CIPConnection(TriggerAndTransport triggerAndTransport)
        {
            TriggerAndTransport = triggerAndTransport;
        }

        public TriggerAndTransport TriggerAndTransport { get; }

        public string ConnectionNameString { get; set; }

        public string NodeId { get; set; }

        public string ePath { get; set; }

        public Parameters Originator2TargetParameters { get; set; }

        public Parameters Target2OriginatorParameters { get; set; }
    }
}
