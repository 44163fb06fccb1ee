// Stand-in for the maker's DTM framework: links a presenter's objects to model elements. RegisterLink(objectId, path)
// watches the element at the full path ("<parameters manager id>|MDL#..|..|ATB#..[|PPT#..]"), gives the presenter its
// current value once when the link is made (links made while the presenter is initialized: once it is), then tells it
// of each change made by another than the presenter itself (NotificationLinkedDataHasChanged(objectId, newValue));
// UnRegisterLink stops it.
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace KernelInterfaces.Linker
{
    public class DataLinker
    {
        private readonly IKernel kernel;
        private readonly Action<object, object> notify;
        private readonly Dictionary<object, KeyValuePair<IAttribute, IAttributeValueChangedHandler>> links =
            new Dictionary<object, KeyValuePair<IAttribute, IAttributeValueChangedHandler>>();

        /// <summary>The links made while the current values are held (the presenter being initialized), in order.</summary>
        private List<object> held;

        public DataLinker(IKernel kernel, Action<object, object> notify)
        {
            this.kernel = kernel;
            this.notify = notify;
        }

        /// <summary>Links the object to the element at the full path; false when no such element.</summary>
        public bool RegisterLink(object objectId, string fullPath)
        {
            var attribute = ParametersManagerBrick.GetElementFromFullPath(kernel, fullPath) as IAttribute;
            if (objectId == null || attribute == null)
            {
                return false;
            }
            lock (links)
            {
                UnRegisterLink(objectId);
                // The presenter (the notification's target) is not called back for its own change.
                IAttributeValueChangedHandler handler = (sender, changed) =>
                {
                    if (sender == null || sender != notify.Target) notify(objectId, changed != null ? changed.AsObject() : null);
                };
                attribute.ValueChanged += handler;
                links[objectId] = new KeyValuePair<IAttribute, IAttributeValueChangedHandler>(attribute, handler);
                if (held != null)
                {
                    held.Remove(objectId);
                    held.Add(objectId);
                    return true;
                }
            }
            notify(objectId, attribute.AsObject());
            return true;
        }

        /// <summary>The current values of the links made from now on are given at <see cref="GiveHeldCurrentValues"/>.</summary>
        public void HoldCurrentValues()
        {
            lock (links)
            {
                held = held ?? new List<object>();
            }
        }

        /// <summary>Gives the current value of each link made while held (and still linked), then links give theirs at once.</summary>
        public void GiveHeldCurrentValues()
        {
            var values = new List<KeyValuePair<object, IAttribute>>();
            lock (links)
            {
                foreach (var objectId in held ?? new List<object>())
                {
                    KeyValuePair<IAttribute, IAttributeValueChangedHandler> link;
                    if (links.TryGetValue(objectId, out link))
                    {
                        values.Add(new KeyValuePair<object, IAttribute>(objectId, link.Key));
                    }
                }
                held = null;
            }
            foreach (var value in values)
            {
                notify(value.Key, value.Value.AsObject());
            }
        }

        public void UnRegisterLink(object objectId)
        {
            lock (links)
            {
                KeyValuePair<IAttribute, IAttributeValueChangedHandler> link;
                if (objectId != null && links.TryGetValue(objectId, out link))
                {
                    link.Key.ValueChanged -= link.Value;
                    links.Remove(objectId);
                }
            }
        }

        public void UnRegisterAll()
        {
            lock (links)
            {
                foreach (var objectId in new List<object>(links.Keys))
                {
                    UnRegisterLink(objectId);
                }
            }
        }
    }
}
