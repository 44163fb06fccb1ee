/*
 * Creates an EtherNetSection from the shared model and constants and overrides nothing, so its
 * buffer, offsets and encoding all come from EtherNetSection.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class EtherNetIP : EtherNetSection
    {
        #region PUBLIC FUNCTIONS

        public EtherNetIP(IModel deviceParametersModel,
                                       EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion
    }
}
