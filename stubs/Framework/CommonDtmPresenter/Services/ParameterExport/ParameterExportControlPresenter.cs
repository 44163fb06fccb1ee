// Stand-in for the maker's DTM framework: the business presenter of the parameter export control: it holds the drive's RAM
// configuration (ramConfiguration), answers whether the option the export needs is present ("IsOptionPresent") and the
// embedded board path ("EmbeddedBoardPath"), and tells the panel when the option control is enabled or not
// (EventInfo "OptionControlEnabled").
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Configurations;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.Services.ParameterExport
{
    public class ParameterExportControlPresenter : SketchViewBaseBusinessPresenter
    {
        protected IConfiguration ramConfiguration;

        public override bool InitializePresenter(string id)
        {
            ramConfiguration = DeviceModel?.GetConfiguration("RAM");
            return base.InitializePresenter(id);
        }

        public virtual bool IsOptionPresent()
        {
            return false;
        }

        public virtual string GetEmbeddedBoardPath()
        {
            return string.Empty;
        }

        /// <summary>Enables or disables the panel's option control.</summary>
        protected void UpdateOptionControl(bool enabled)
        {
            NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = "OptionControlEnabled", Value = enabled });
        }

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            switch (infoId)
            {
                case "IsOptionPresent":
                    return new GetInfoRsp(panelId) { InfoId = infoId, Value = IsOptionPresent() };
                case "EmbeddedBoardPath":
                    return new GetInfoRsp(panelId) { InfoId = infoId, Value = GetEmbeddedBoardPath() };
                default:
                    return base.GetInfoIdValue(infoId);
            }
        }
    }
}
