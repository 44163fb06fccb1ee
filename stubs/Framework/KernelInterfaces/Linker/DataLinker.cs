// Stand-in for the maker's DTM framework: links a presenter's objects to model elements. RegisterLink(objectId, path)
// watches the element at the full path ("<parameters manager id>|MDL#..|..|ATB#..[|PPT#..]") and tells the presenter
// of each change (NotificationLinkedDataHasChanged(objectId, newValue)); UnRegisterLink stops it.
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
                IAttributeValueChangedHandler handler = (sender, changed) => notify(objectId, changed != null ? changed.AsObject() : null);
                attribute.ValueChanged += handler;
                links[objectId] = new KeyValuePair<IAttribute, IAttributeValueChangedHandler>(attribute, handler);
            }
            return true;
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
