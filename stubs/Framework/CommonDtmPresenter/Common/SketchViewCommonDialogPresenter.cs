// Stand-in for the maker's DTM framework: the business presenter of a parameter dialog box (SketchViewCommonDialog): "Initialize"
// binds the dialog's controls to their parameters, "WriteEditModeValue" writes a user's value, and the enumeration
// look-ups, as SketchViewCommonBusinessPresenter does for a panel.
using System.Collections.Generic;
using CommonDtmShared.Common;
using DD.SysDev.Architecture;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.Common
{
    public class SketchViewCommonDialogPresenter : PSDialogBoxGenericPresenter
    {
        private readonly ParameterControlsBinding binding;

        public SketchViewCommonDialogPresenter()
        {
            binding = new ParameterControlsBinding(this, () => (Device?.ParametersManager
                ?? kernel?.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.DD.Device")?.ParametersManager)
                ?.GetModel("DeviceParameters"),
                info => NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = "SetControlValue", Value = info }));
        }

        public override bool ReleasePresenter()
        {
            binding.Unbind();
            return base.ReleasePresenter();
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            var setInfo = request as SetInfoRqst;
            if (setInfo != null && setInfo.InfoId == "Initialize")
            {
                var controlsInfo = setInfo.Value as IDictionary<string, SketchviewControlInfo>;
                if (controlsInfo != null)
                {
                    binding.Bind(controlsInfo.Values);
                }
                return new SetInfoRsp(panelId) { InfoId = setInfo.InfoId, Success = controlsInfo != null };
            }
            var action = request as PerformActionRqst;
            var values = action?.Arguments as object[];
            switch (action?.ActionId)
            {
                case "WriteEditModeValue":
                    var written = binding.Write((values != null && values.Length > 0 ? values[0] : action.Arguments) as SketchviewControlInfo);
                    return new PerformActionRspExt(panelId) { ActionId = action.ActionId, Success = written, Result = written };
                case "GetCodeOfEnumeration":
                case "GetDisplayedValueOfCode":
                    var result = values != null && values.Length > 1
                        ? binding.Translate(values[0] as string, values[1] as string, action.ActionId == "GetCodeOfEnumeration") : null;
                    return new PerformActionRspExt(panelId) { ActionId = action.ActionId, Success = result != null, Result = result };
            }
            return base.TreatCurrentRequest(request);
        }
    }
}
