// Stand-in for the maker's DTM framework: the slots of the drive's secure communication
// (security policies per port); every spelling the code uses.
namespace ArchitectureLayer.SecureCommunication
{
    public enum SlotId
    {
        Operating = 0,
        EmbeddedEthernetPort = 1,
        Ethernet1 = 2,
        AdvancedPort = 3,
        SlotAdvancedSecurityPolicy = 4,
        SECURITY_POLICY_DPAC = 5,
    }
}
