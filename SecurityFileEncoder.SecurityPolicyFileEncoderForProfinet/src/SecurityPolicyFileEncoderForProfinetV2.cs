using CommonParameterTemplates;
using ParametersManager;
using ParametersManager.Valorizations.Parameters;
using SecurityFileEncoder.SecurityPolicyFileEncoder;
using ArchitectureLayer.SecureCommunication;

namespace SecurityFileEncoder.SecurityPolicyFileEncoderForProfinet
{
    /// <summary>
    /// Encodes the security policy for the Profinet Ethernet interface, replacing the default
    /// password history with the Profinet value before the dataset file is written.
    /// </summary>
    public class SecurityPolicyFileEncoderForProfinetV2 : SecurityEncoderBase
    {
        #region Constants
        private const string PmBrickPath = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const byte DefaultPasswordHistory = 5;
        private const byte ProfinetPasswordHistory = 1;
        #endregion

        #region Properties
        protected override string SecurityPolicyParameterPath
        {
            get { return "MDL#DeviceParameters|CFG#SecurityPolicyConfiguration|PRM#SecurityPolicyPrmOption"; }
        }

        /// <summary>
        /// The policy is read from and encoded for the first Ethernet slot.
        /// </summary>
        protected override SlotId SlotId
        {
            get { return SlotId.Ethernet1; }
        }
        #endregion

        #region Virtual methods implementation
        /// <summary>
        /// Get the custom parameter if any
        /// </summary>
        /// <returns>The parameter with the profinet customization, if relevant to be detected for specific security dataset file customizations. Null otherwise.</returns>
        protected override CALSecurityPolicyParameters GetSecurityPolicyCustomParameter()
        {
            // A null result means there is nothing to customize, and it is returned unchanged.
            CALSecurityPolicyParameters parameter = base.GetSecurityPolicyCustomParameter();
            if (parameter != null)
            {
                // Only the exact default of 5 is replaced by 1; any other configured history is
                // kept as it is.
                if (parameter.PasswordHistory == DefaultPasswordHistory)
                {
                    parameter.SetAttributeValue("PasswordHistory", ProfinetPasswordHistory.ToString());
                }
                
                //force to write password history in security dataset file (no writting since default value)
                parameter.ApplyAttributeChanges();
            }
            return parameter;
        }
        #endregion
    }   
}
