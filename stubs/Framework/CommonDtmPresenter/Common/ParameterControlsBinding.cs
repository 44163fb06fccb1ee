// Stand-in for the maker's DTM framework: the parameter binding shared by the parameter panels' business presenters
// (SketchViewCommonBusinessPresenter, SketchViewCommonDialogPresenter): each control is bound to its parameter's
// Value attribute in the drive's "RAM" configuration; its value (displayed value, enumeration list, enabled unless
// "ReadOnly", "ModifiedCV"/"ModifiedFS") is sent as "SetControlValue" at binding and on every change of the
// attribute; a user's value is written to the model from its displayed string (and, while the DTM is online and the
// panel does not keep its edits until Apply, to the drive by the drive's "WriteSynchronizedParameter"); enumeration
// look-ups.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommonDtmShared.Common;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace CommonDtmPresenter.Common
{
    public class ParameterControlsBinding
    {
        public const string RamConfigurationId = "RAM";

        /// <summary>The drive's service that writes parameters to the drive while the DTM is synchronized.</summary>
        public const string WriteServiceId = "WriteSynchronizedParameter";

        private readonly object owner;
        private readonly Func<IModel> model;
        private readonly Action<SketchviewControlInfo> send;
        private readonly Func<IDeviceBrick> writeThrough;
        private readonly Dictionary<string, SketchviewControlInfo> controls = new Dictionary<string, SketchviewControlInfo>();
        private readonly Dictionary<string, IExtendedAttribute> attributes = new Dictionary<string, IExtendedAttribute>();
        private readonly Dictionary<string, IAttributeValueChangedHandler> handlers = new Dictionary<string, IAttributeValueChangedHandler>();

        /// <param name="owner">The presenter, the sender of the model changes.</param>
        /// <param name="model">The drive's parameter model.</param>
        /// <param name="send">Sends a control's info to the panel.</param>
        /// <param name="writeThrough">The device a written value goes to at once ("WriteSynchronizedParameter"), or null.</param>
        public ParameterControlsBinding(object owner, Func<IModel> model, Action<SketchviewControlInfo> send, Func<IDeviceBrick> writeThrough = null)
        {
            this.owner = owner;
            this.model = model;
            this.send = send;
            this.writeThrough = writeThrough;
        }

        /// <summary>The Value attribute of a parameter of the drive's RAM configuration.</summary>
        public IExtendedAttribute GetValueAttribute(string parameterCode)
        {
            if (string.IsNullOrEmpty(parameterCode))
            {
                return null;
            }
            var parameter = model()?.GetConfiguration(RamConfigurationId)?.GetParameter(parameterCode);
            return parameter?.GetAttribute("Value");
        }

        public void Bind(IEnumerable<SketchviewControlInfo> controlsInfo)
        {
            Unbind();
            foreach (var info in controlsInfo.Where(i => i != null && i.Id != null).ToList())
            {
                controls[info.Id] = info;
                var attribute = GetValueAttribute(info.ParameterCode);
                if (attribute == null)
                {
                    continue;
                }
                var id = info.Id;
                IAttributeValueChangedHandler handler = (sender, changed) => Send(id);
                attributes[id] = attribute;
                handlers[id] = handler;
                attribute.ValueChanged += handler;
                Send(id);
            }
        }

        public void Unbind()
        {
            foreach (var pair in handlers)
            {
                attributes[pair.Key].ValueChanged -= pair.Value;
            }
            handlers.Clear();
            attributes.Clear();
            controls.Clear();
        }

        /// <summary>Fills a control's info from its attribute and sends it.</summary>
        public bool Send(string id)
        {
            SketchviewControlInfo info;
            IExtendedAttribute attribute;
            if (id == null || !controls.TryGetValue(id, out info) || !attributes.TryGetValue(id, out attribute))
            {
                return false;
            }
            var enumerable = attribute as IEnumerableAttribute;
            if (enumerable != null)
            {
                info.EnumItems = new Collection<string>(enumerable.GetPossibleDisplayedValues() ?? new List<string>());
            }
            info.Value = attribute.AsDisplayedValue();
            info.RawValue = attribute.AsString();
            info.ValueControlEnabled = !PropertyIsSet(attribute, "ReadOnly");
            info.ModifiedCv = PropertyIsSet(attribute, "ModifiedCV") || attribute.Modified;
            info.Modified = info.ModifiedCv;
            info.ModifiedFs = PropertyIsSet(attribute, "ModifiedFS");
            send(info);
            return true;
        }

        /// <summary>Writes a user's value to the model; a refused value is sent back as the model has it.</summary>
        public bool Write(SketchviewControlInfo info)
        {
            IExtendedAttribute attribute;
            if (info == null || info.Id == null || !attributes.TryGetValue(info.Id, out attribute))
            {
                return false;
            }
            var text = info.Value == null ? string.Empty : info.Value.ToString();
            if (text == attribute.AsDisplayedValue())
            {
                return true;
            }
            var written = attribute.ChangeFromDisplayedString(owner, text);
            if (!written)
            {
                Send(info.Id);
                return false;
            }
            var device = writeThrough?.Invoke();
            var parameter = (attribute as IElement)?.Parent as IParameter;
            if (device != null && parameter != null && device.SynchronousServiceExists(WriteServiceId))
            {
                var result = device.ExecuteSynchronousDeviceService(WriteServiceId, parameter);
                written = result != null && result.Length > 0 && result[0] is bool && (bool)result[0];
            }
            return written;
        }

        /// <summary>The code of a displayed value of an enumerated parameter (or the reverse).</summary>
        public string Translate(string parameterCode, string text, bool toCode)
        {
            var attribute = GetValueAttribute(parameterCode) as IEnumerableAttribute;
            if (attribute == null || text == null)
            {
                return null;
            }
            return toCode ? attribute.GetCodeValueFromDisplayedValue(text) : attribute.GetDisplayedValueFromCode(text);
        }

        private static bool PropertyIsSet(IExtendedAttribute attribute, string propertyId)
        {
            var property = attribute.GetProperty(propertyId);
            return property != null && property.AsBoolean();
        }
    }
}
