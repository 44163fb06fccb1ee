/*
 * Specializes the shared security encoder for the advanced security policy by supplying the
 * parameter path it reads and the slot it targets.
 */
using ArchitectureLayer.SecureCommunication;
using SecurityFileEncoder.SecurityPolicyFileEncoder;

namespace AdvancedSecurityPolicyFileEncoder
{
    public class AdvancedSecurityPolicyFileEncoder : SecurityEncoderBase
    {
        protected override string SecurityPolicyParameterPath => "MDL#DeviceParameters|CFG#SecurityPolicyConfiguration|PRM#SecurityPolicyPrmOption";
        protected override SlotId SlotId => SlotId.SlotAdvancedSecurityPolicy;
    }
}
