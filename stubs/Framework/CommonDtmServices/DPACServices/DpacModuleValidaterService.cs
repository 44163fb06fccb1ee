// Stand-in for the maker's shared DTM services: "DpacModuleValidaterService", registered on a
// drive fitted for a dPAC module; it says whether a panel may be shown ({ panel id } answers
// { true } unless the drive's subclass blacklists the panel).
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;

namespace CommonDtmServices.DPACServices
{
    public abstract class DpacModuleValidaterService : SynchronousService
    {
        public const string DpacModuleValidaterServiceId = "DpacModuleValidaterService";

        protected DpacModuleValidaterService(IArchitectureElement serviceOwner)
            : base(DpacModuleValidaterServiceId, serviceOwner as IServiceOwner)
        {
        }

        /// <summary>The panels not shown with a dPAC module.</summary>
        protected abstract List<string> BlackListedPanelIDs { get; }

        protected override object[] DoExecute(params object[] arguments)
        {
            var panelId = arguments != null && arguments.Length > 0 ? arguments[0] as string : null;
            return new object[] { panelId == null || !BlackListedPanelIDs.Contains(panelId) };
        }
    }
}
