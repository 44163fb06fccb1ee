
namespace ZalreRel.ParameterList.Ethernet
{
    /// <summary>
    /// Classe du presenter de gestion de l'accès par mot de passe du module.
    /// </summary>
    public class DpacModulePwdAccessManagementPresenter :
        CommonDtmPresenter.Ethernet.Settings.OptionModulePwdAccessManagementPresenter
    {
        /// <summary>
        /// Parameter path to get the Password handling mode.
        /// </summary>
        protected override string SecurityPolicyParameterPath
        {
            // Path segments are separated by '|' and use MDL, CFG and PRM prefixes. The base
            // presenter reads the password handling mode from this parameter.
            get { return @"MDL#DeviceParameters|CFG#SecurityPolicyConfiguration|PRM#SecurityPolicyPrmDpac"; }
        }
    }
}
