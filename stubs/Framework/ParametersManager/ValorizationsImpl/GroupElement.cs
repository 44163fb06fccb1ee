// Stand-in for the maker's DTM framework (parameter model): a group; besides its own parameters it
// lists parameters of the model's configurations, by a local id (from the model by their path, or
// added at run time), and holds sub-groups; changes are announced by its events.
using System;
using System.Collections.Generic;
using System.Linq;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.ValorizationsImpl
{
    public class GroupElement : ContainerElement, IGroup, ParametersManager.Descriptors.IPersistent
    {
        private readonly List<KeyValuePair<string, string>> references = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<string, IParameter>> added = new List<KeyValuePair<string, IParameter>>();
        private readonly List<IGroup> addedGroups = new List<IGroup>();

        public GroupElement(string id)
            : base(id)
        {
        }

        public override string Prefix { get { return "GRP"; } }

        public bool Persisted { get; set; }

        /// <summary>Whether the group is saved with the project.</summary>
        public bool IsPersistent { get; set; }

        public bool EndModification { get; set; }

        public event GroupParameterEventHandler OnParameterAdded;

        public event GroupParameterEventHandler OnParameterRemoved;

        public event GroupSubGroupEventHandler OnSubGroupAdded;

        public event GroupSubGroupEventHandler OnSubGroupRemoved;

        public event GroupClearedEventHandler OnGroupCleared;

        /// <summary>Adds a parameter of the model by its path from the model ("CFG#A|PRM#B").</summary>
        public void AddReference(string pathFromModel, string localId = null)
        {
            references.Add(new KeyValuePair<string, string>(localId ?? pathFromModel.Split('|').Last().Split('#').Last(), pathFromModel));
        }

        public IDictionary<string, IParameter> GetParametersByLocalId()
        {
            var result = new Dictionary<string, IParameter>();
            foreach (var parameter in base.GetParameters()) result[parameter.Id] = parameter;
            var model = Model;
            foreach (var reference in references)
            {
                if (model?.GetChild(reference.Value) is IParameter parameter) result[reference.Key] = parameter;
            }
            foreach (var entry in added) result[entry.Key] = entry.Value;
            return result;
        }

        public override IParameter GetParameter(string id)
        {
            if (id == null) return null;
            var byLocalId = GetParametersByLocalId();
            if (byLocalId.TryGetValue(id, out var parameter)) return parameter;
            return base.GetParameter(id) ?? byLocalId.Values.FirstOrDefault(p => string.Equals(p.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        public override IList<IParameter> GetParameters()
        {
            return GetParametersByLocalId().Values.ToList();
        }

        public IList<IGroup> GetSubgroups()
        {
            return GetGroups().Concat(addedGroups).ToList();
        }

        public void AddParameter(IParameter parameter)
        {
            AddParameter(parameter, parameter?.Id, true);
        }

        public void AddParameter(IParameter parameter, string localId)
        {
            AddParameter(parameter, localId, true);
        }

        public void AddParameter(IParameter parameter, string localId, bool notify)
        {
            if (parameter == null) return;
            localId = localId ?? parameter.Id;
            added.RemoveAll(e => e.Key == localId);
            added.Add(new KeyValuePair<string, IParameter>(localId, parameter));
            if (notify) OnParameterAdded?.Invoke(this, parameter);
        }

        public bool RemoveParameter(string localId)
        {
            var index = added.FindIndex(e => e.Key == localId);
            if (index < 0) index = added.FindIndex(e => e.Value.Id == localId);
            IParameter removed = null;
            if (index >= 0)
            {
                removed = added[index].Value;
                added.RemoveAt(index);
            }
            else
            {
                var reference = references.FindIndex(r => r.Key == localId);
                if (reference >= 0)
                {
                    removed = Model?.GetChild(references[reference].Value) as IParameter;
                    references.RemoveAt(reference);
                }
            }
            if (removed == null) return false;
            OnParameterRemoved?.Invoke(this, removed);
            return true;
        }

        public void AddSubGroup(IGroup subGroup)
        {
            if (subGroup == null) return;
            addedGroups.Add(subGroup);
            OnSubGroupAdded?.Invoke(this, subGroup);
        }

        public bool RemoveSubGroup(IGroup subGroup)
        {
            if (!addedGroups.Remove(subGroup)) return false;
            OnSubGroupRemoved?.Invoke(this, subGroup);
            return true;
        }

        public void Clear()
        {
            Clear(true);
        }

        public void Clear(bool notify)
        {
            added.Clear();
            references.Clear();
            addedGroups.Clear();
            if (notify) OnGroupCleared?.Invoke(this);
        }

        protected override IElement ResolveSegment(string prefix, string id)
        {
            return base.ResolveSegment(prefix, id)
                ?? (prefix == null || prefix == "PRM" ? (IElement)GetParameter(id) : null)
                ?? (prefix == null || prefix == "GRP" ? (IElement) GetSubgroups().FirstOrDefault(g => string.Equals(g.Id, id, StringComparison.OrdinalIgnoreCase)) : null);
        }
    }
}
