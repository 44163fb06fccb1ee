/*
 * Provides a parameter export control that counts an option as present when the O1CT or O2CT
 * option slot's value reads "ADV". After initialization it watches O1CT and re-enables or disables
 * the control on each change, always checking both slots; ReleasePresenter removes that
 * subscription. Without a RAM configuration there is no subscription, and the option reads as
 * absent.
 */
using CommonDtmPresenter.Services.ParameterExport;
using ParametersManager.Valorizations.Attributes;

namespace ZalreRel.Services
{
    public class DriveScriptGeneratorPresenter : ParameterExportControlPresenter
    {
        private IAttribute o1ctAttribute;

        public override bool InitializePresenter(string id)
        {
            // The base result is ignored, and this method always returns true.
            base.InitializePresenter(id);
            if (ramConfiguration != null)
            {
                o1ctAttribute = ramConfiguration.GetParameter("O1CT").GetAttribute("Value");
                if (o1ctAttribute != null)
                {
                    o1ctAttribute.ValueChanged += O1ctAttribute_ValueChanged;
                }
            }
            return true;
        }

        public override bool ReleasePresenter()
        {
            if (o1ctAttribute != null)
            {
                o1ctAttribute.ValueChanged -= O1ctAttribute_ValueChanged;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// The control is enabled when either option slot reports "ADV"; otherwise it is disabled.
        /// </summary>
        private void O1ctAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            // The changed value is checked first; the full two-slot check still runs, so an "ADV"
            // in O2CT keeps the control enabled while O1CT changes.
            bool result = false;
            if (attribute != null && attribute.AsString().Equals("ADV"))
            {
                result = true;
            }
            UpdateOptionControl(result || IsEthernetOptionCardPresent());
        }

        public override bool IsOptionPresent()
        {
            return IsEthernetOptionCardPresent();
        }

        public override string GetEmbeddedBoardPath()
        {
            return "BAS";
        }

        private bool IsEthernetOptionCardPresent()
        {
            bool result = false;
            if (ramConfiguration != null)
            {
                IAttribute o1ct = ramConfiguration.GetParameter("O1CT").GetAttribute("Value");
                IAttribute o2ct = ramConfiguration.GetParameter("O2CT").GetAttribute("Value");
                if ((o1ct != null && o1ct.AsString().Equals("ADV")) || (o2ct != null && o2ct.AsString().Equals("ADV")))
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
