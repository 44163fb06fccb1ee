// Stand-in for the maker's DTM framework (the system's network configurator): an EtherNet/IP device's process
// channels as a DTM gives them to the configurator: its current connection and the assembly members.
using System.Collections.Generic;
using Tools.EIP;

namespace DD.SysGer.Configurator
{
    public class EtherNetProcessChannelInfo
    {
        public CIPConnection CurrentConnection { get; private set; }

        public List<AssemblyMemberDefinition> AssemblyMemberDefinitions { get; } = new List<AssemblyMemberDefinition>();

        public void AddCurrentConnection(CIPConnection connection)
        {
            CurrentConnection = connection;
        }

        public void AddAssemblyMemberDefinition(AssemblyMemberDefinition member)
        {
            AssemblyMemberDefinitions.Add(member);
        }
    }
}
