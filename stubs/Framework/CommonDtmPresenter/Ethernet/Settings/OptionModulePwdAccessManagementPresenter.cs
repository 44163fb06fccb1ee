// Stand-in for the maker's DTM framework: the business presenter of an option module's password access management: the
// password handling settings are the attributes of the module's security policy parameter (SecurityPolicyParameterPath in
// the drive's model); GetInfo answers an attribute's value by its id, SetInfo writes it.
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.Ethernet.Settings
{
    public abstract class OptionModulePwdAccessManagementPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>Path of the security policy parameter holding the password handling mode.</summary>
        protected abstract string SecurityPolicyParameterPath { get; }

        private IParameter PolicyParameter
        {
            get { return DriveDevice?.ParametersManager?.GetElement(SecurityPolicyParameterPath) as IParameter; }
        }

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            var attribute = PolicyParameter?.GetAttribute(infoId);
            if (attribute != null)
            {
                return new GetInfoRsp(panelId) { InfoId = infoId, Value = attribute.AsObject() };
            }
            return base.GetInfoIdValue(infoId);
        }

        protected override UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            var attribute = PolicyParameter?.GetAttribute(infoId);
            if (attribute != null)
            {
                attribute.ChangeFrom(this, newValue);
                return new SetInfoRsp(panelId) { InfoId = infoId, Success = true };
            }
            return base.SetInfoIdValue(infoId, newValue);
        }
    }
}
