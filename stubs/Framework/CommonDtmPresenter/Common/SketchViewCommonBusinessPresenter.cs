// Stand-in for the maker's DTM framework: the business presenter of a parameter panel (SketchViewCommonPanel): "Initialize" binds the
// panel's controls to their parameters (ParameterControlsBinding), "WriteEditModeValue" writes a user's value,
// "GetCodeOfEnumeration"/"GetDisplayedValueOfCode" translate enumeration values, "GetCurrentValue" (a parameter
// code) and "GetEditModeValue" (a control's info) answer the model's displayed value; other actions go to ExecuteAction;
// the DTM's online (synchronized) state goes to the panel as "SynchronizedStateChanged".
using System.Collections.Generic;
using CommonDtmShared.Common;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.Common
{
    public class SketchViewCommonBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        public const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        private readonly ParameterControlsBinding binding;
        private IAttribute synchronized;

        public SketchViewCommonBusinessPresenter()
        {
            binding = new ParameterControlsBinding(this, () => DeviceModel, info => SendInfoToHmi("SetControlValue", info),
                () => IsOnline && !IsApplyDiscard ? DriveDevice : null);
        }

        /// <summary>Whether the panel keeps its edits until Apply (set by the panel with "IsApplyDiscard").</summary>
        protected bool IsApplyDiscard { get; set; }

        public override bool InitializePresenter(string id)
        {
            var system = SystemDevice;
            synchronized = (system?.ExtraDataParametersManager ?? system?.ParametersManager)?.GetAttribute(SynchronizedPath);
            if (synchronized != null)
            {
                synchronized.ValueChanged += OnSynchronizedChanged;
            }
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {
            if (synchronized != null)
            {
                synchronized.ValueChanged -= OnSynchronizedChanged;
            }
            binding.Unbind();
            return base.ReleasePresenter();
        }

        protected override UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            switch (infoId)
            {
                case "Initialize":
                    var controlsInfo = newValue as IDictionary<string, SketchviewControlInfo>;
                    if (controlsInfo != null)
                    {
                        binding.Bind(controlsInfo.Values);
                    }
                    SendInfoToHmi("SynchronizedStateChanged", IsOnline);
                    return new SetInfoRsp(panelId) { InfoId = infoId, Success = controlsInfo != null };
                case "RestorePreviouslyValidatedNumericValue":
                    var info = newValue as SketchviewControlInfo;
                    return new SetInfoRsp(panelId) { InfoId = infoId, Success = info != null && binding.Send(info.Id) };
                case "IsApplyDiscard":
                    IsApplyDiscard = newValue is bool && (bool)newValue;
                    return new SetInfoRsp(panelId) { InfoId = infoId, Success = true };
                default:
                    return base.SetInfoIdValue(infoId, newValue);
            }
        }

        public override UiResponseMessage PerformAction(string actionId, object arguments)
        {
            var values = arguments as object[];
            switch (actionId)
            {
                case "WriteEditModeValue":
                    var written = binding.Write((values != null && values.Length > 0 ? values[0] : arguments) as SketchviewControlInfo);
                    return new PerformActionRspExt(panelId) { ActionId = actionId, Success = written, Result = written };
                case "GetCodeOfEnumeration":
                case "GetDisplayedValueOfCode":
                    var result = values != null && values.Length > 1
                        ? binding.Translate(values[0] as string, values[1] as string, actionId == "GetCodeOfEnumeration") : null;
                    return new PerformActionRspExt(panelId) { ActionId = actionId, Success = result != null, Result = result };
                case "GetCurrentValue":
                case "GetEditModeValue":
                    var code = actionId == "GetCurrentValue" ? arguments as string : (arguments as SketchviewControlInfo)?.ParameterCode;
                    var value = binding.GetValueAttribute(code)?.AsDisplayedValue();
                    return new PerformActionRspExt(panelId) { ActionId = actionId, Success = value != null, Result = value };
                default:
                    return ExecuteAction(actionId, arguments);
            }
        }

        /// <summary>A panel's own action (none by default); "ShowDialog" with a panel id shows that panel as a dialog box.</summary>
        public virtual PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            var dialogId = actionId == "ShowDialog" ? arguments as string : null;
            if (dialogId != null)
            {
                var shown = (DriveDevice as DD.SysDev.Architecture.DeviceBrick)?.FunctionManager?.DisplayComplexDialogBox(dialogId);
                return new PerformActionRspExt(panelId) { ActionId = actionId, Success = shown != null, Result = shown };
            }
            return new PerformActionRspExt(panelId) { ActionId = actionId, Success = false };
        }

        private void OnSynchronizedChanged(object sender, IAttribute attribute)
        {
            SendInfoToHmi("SynchronizedStateChanged", IsOnline);
        }

        /// <summary>Pushes an information to the panel as an EventInfo.</summary>
        protected void SendInfoToHmi(string infoId, object value)
        {
            NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = infoId, Value = value });
        }

        /// <summary>The Value attribute of a parameter of the drive's RAM configuration.</summary>
        protected IExtendedAttribute GetValueAttribute(string parameterCode)
        {
            return binding.GetValueAttribute(parameterCode);
        }
    }
}
