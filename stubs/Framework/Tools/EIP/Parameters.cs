// Stand-in for the maker's DTM framework (EtherNet/IP configuration tools): the parameters of one direction of a CIP I/O connection
// (originator to target or back): connection type, size, priority, RPI (microseconds), real time format, and
// the assembly's members and channel.
using System.Collections.Generic;

namespace Tools.EIP
{
    public class Parameters
    {
        public bool connectionTypeMulticast;
        public bool connectionTypeNULL;
        public bool connectionTypePoint2Point;
        public bool fixedSizeSupported;
        public bool variableSizeSupported;
        public bool priorityHigh;
        public bool priorityLow;
        public bool priorityScheduled;
        public int realTimeTransferFormat;
        public int rpi;

        /// <summary>The size of the assembly, in bytes.</summary>
        public int Size { get; set; }

        public List<AssemblyMemberDefinition> AssemblyMembers { get; } = new List<AssemblyMemberDefinition>();

        public ChannelInfo ChannelInfo { get; set; }

        public void AddAssemblyMember(AssemblyMemberDefinition member)
        {
            AssemblyMembers.Add(member);
        }
    }
}
