// Stand-in for the maker's DTM framework (parameter model): a group of parameters (own or referenced), sub-groups
// and attributes.
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Groups
{
    public interface IGroup : IElement
    {
        IGroup GetGroup(string id);

        /// <summary>A group inside this one (the same as GetGroup).</summary>
        IGroup GetSubgroup(string id);

        IList<IGroup> GetGroups();

        IParameter GetParameter(string id);

        IList<IParameter> GetParameters();

        IExtendedAttribute GetAttribute(string id);

        IList<IGroup> GetSubgroups();

        /// <summary>The group's parameters by the local id they were added under.</summary>
        IDictionary<string, IParameter> GetParametersByLocalId();

        void AddParameter(IParameter parameter);

        void AddParameter(IParameter parameter, string localId);

        void AddParameter(IParameter parameter, string localId, bool notify);

        /// <summary>Removes the parameter added under this local id (or with this id).</summary>
        bool RemoveParameter(string localId);

        void AddSubGroup(IGroup subGroup);

        bool RemoveSubGroup(IGroup subGroup);

        void Clear();

        /// <summary>Empties the group; OnGroupCleared is raised only when notify is true.</summary>
        void Clear(bool notify);

        bool Persisted { get; set; }

        /// <summary>Set while a series of changes is made; the events are still raised.</summary>
        bool EndModification { get; set; }

        event GroupParameterEventHandler OnParameterAdded;

        event GroupParameterEventHandler OnParameterRemoved;

        event GroupSubGroupEventHandler OnSubGroupAdded;

        event GroupSubGroupEventHandler OnSubGroupRemoved;

        event GroupClearedEventHandler OnGroupCleared;
    }
}
