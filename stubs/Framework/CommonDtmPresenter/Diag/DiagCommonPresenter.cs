// Stand-in for the maker's DTM framework: the business presenter of a diagnostic display panel (DiagCommonPanel): on "Initialize" it
// binds each display control (DiagControlInfo: configuration, parameter and attribute, or a full path) to its model
// attribute and sends the displayed value (EventInfo: InfoId = the control's name, Value = DiagControlInfo) at once
// and on every change; it sends the DTM's synchronized (online) state ("SetSynchronizedState") and answers
// "GetCodeOfEnumeration" with the code of a control's current value, "GetDisplayedValue" with its displayed value and
// "GetDisplayedValueOfCode" with the displayed value of a code.
using System.Collections.Generic;
using System.Linq;
using CommonDtmShared.Ethernet;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.Diag
{
    public class DiagCommonPresenter : SketchViewBaseBusinessPresenter
    {
        public const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        private readonly Dictionary<string, DiagControlInfo> controls = new Dictionary<string, DiagControlInfo>();
        private readonly Dictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();
        private readonly Dictionary<string, IAttributeValueChangedHandler> handlers = new Dictionary<string, IAttributeValueChangedHandler>();
        private IAttribute synchronized;

        /// <summary>The drive device.</summary>
        public DeviceBrick DeviceBrick
        {
            get { return (Device as DeviceBrick) ?? kernel?.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + DriveDeviceId); }
        }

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
            Unbind();
            return base.ReleasePresenter();
        }

        protected override UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            if (infoId == "Initialize")
            {
                var infos = newValue as IEnumerable<DiagControlInfo>;
                if (infos != null)
                {
                    Bind(infos);
                }
                SendSynchronizedState();
                return new SetInfoRsp(panelId) { InfoId = infoId, Success = infos != null };
            }
            return base.SetInfoIdValue(infoId, newValue);
        }

        public override UiResponseMessage PerformAction(string actionId, object arguments)
        {
            if (actionId == "GetCodeOfEnumeration")
            {
                IAttribute attribute;
                var name = arguments as string;
                var enumerable = name != null && attributes.TryGetValue(name, out attribute) ? attribute as IEnumerableAttribute : null;
                var code = enumerable?.GetCodeValueFromDisplayedValue(enumerable.AsDisplayedValue());
                return new PerformActionRspExt(panelId) { ActionId = actionId, Success = code != null, Result = code };
            }
            if (actionId == "GetDisplayedValue" || actionId == "GetDisplayedValueOfCode")
            {
                var values = arguments as object[];
                var name = values != null && values.Length > 1 ? values[0] as string : arguments as string;
                IAttribute attribute;
                string result = null;
                if (name != null && attributes.TryGetValue(name, out attribute))
                {
                    result = actionId == "GetDisplayedValue" ? attribute.AsDisplayedValue()
                        : (attribute as IEnumerableAttribute)?.GetDisplayedValueFromCode(values?[1] as string);
                }
                return new PerformActionRspExt(panelId) { ActionId = actionId, Success = result != null, Result = result };
            }
            return base.PerformAction(actionId, arguments);
        }

        private void Bind(IEnumerable<DiagControlInfo> infos)
        {
            Unbind();
            foreach (var info in infos.Where(i => i != null && i.Id != null).ToList())
            {
                var attribute = FindAttribute(info);
                if (attribute == null)
                {
                    continue;
                }
                var id = info.Id;
                controls[id] = info;
                attributes[id] = attribute;
                IAttributeValueChangedHandler handler = (sender, changed) => Send(id);
                handlers[id] = handler;
                attribute.ValueChanged += handler;
                Send(id);
            }
        }

        private void Unbind()
        {
            foreach (var pair in handlers)
            {
                attributes[pair.Key].ValueChanged -= pair.Value;
            }
            handlers.Clear();
            attributes.Clear();
            controls.Clear();
        }

        private IAttribute FindAttribute(DiagControlInfo info)
        {
            if (!string.IsNullOrEmpty(info.FullPath))
            {
                return ParametersManagerBrick.GetElementFromFullPath(kernel, info.FullPath) as IAttribute;
            }
            if (string.IsNullOrEmpty(info.ConfigurationName) || string.IsNullOrEmpty(info.ParameterName))
            {
                return null;
            }
            var parameter = DeviceModel?.GetConfiguration(info.ConfigurationName)?.GetParameter(info.ParameterName);
            return parameter?.GetAttribute(string.IsNullOrEmpty(info.AttributeName) ? "Value" : info.AttributeName);
        }

        private void Send(string id)
        {
            DiagControlInfo info;
            IAttribute attribute;
            if (controls.TryGetValue(id, out info) && attributes.TryGetValue(id, out attribute))
            {
                var value = new DiagControlInfo
                {
                    Id = info.Id,
                    ConfigurationName = info.ConfigurationName,
                    ParameterName = info.ParameterName,
                    AttributeName = info.AttributeName,
                    FullPath = info.FullPath,
                    Value = attribute.AsDisplayedValue(),
                };
                NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = id, Value = value });
            }
        }

        private void OnSynchronizedChanged(object sender, IAttribute attribute)
        {
            SendSynchronizedState();
        }

        private void SendSynchronizedState()
        {
            NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = "SetSynchronizedState", Value = IsOnline });
        }
    }
}
