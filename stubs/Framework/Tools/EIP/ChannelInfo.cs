// Stand-in for the maker's DTM framework (EtherNet/IP configuration tools): one process channel of an EtherNet/IP connection (its name, id,
// tag, whether it is a single value, its data type, number of members, direction, assembly instance and path).
namespace Tools.EIP
{
    public class ChannelInfo
    {
        public ChannelInfo(string name, string id, string tag, bool single, string dataType, int memberCount, string direction, int assemblyInstance, string ePath)
        {
            Name = name;
            Id = id;
            Tag = tag;
            Single = single;
            DataType = dataType;
            MemberCount = memberCount;
            Direction = direction;
            AssemblyInstance = assemblyInstance;
            EPath = ePath;
        }

        public string Name { get; }

        public string Id { get; }

        public string Tag { get; }

        public bool Single { get; }

        public string DataType { get; }

        public int MemberCount { get; }

        public string Direction { get; }

        public int AssemblyInstance { get; }

        public string EPath { get; }
    }
}
