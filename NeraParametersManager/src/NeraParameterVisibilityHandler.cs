using System.Collections.Generic;
using CommonDtmComponent.DtmOperations;
using CommonDtmInterfaces;

namespace NeraParametersManager
{
    /// <summary>
    /// NERA specific class for parameter visibility handler
    /// </summary>
    public class NeraParameterVisibilityHandler : DtmParameterVisibilityHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeraParameterVisibilityHandler"/> class.
        /// </summary>
        /// <param name="baseHandlerManager">The base handler manager.</param>
        public NeraParameterVisibilityHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {

        }

        /// <summary>
        /// Gets the monitoring parameters groups.
        /// </summary>
        public override List<string> MonitoringParametersGroups
        {
            // A new list is built on every read, so callers that change it do not affect later
            // reads.
            get { return new List<string> { "Full" }; }
        }
    }
}
