// Stand-in for the maker's operate library: the monitoring loop of the operate panel, run on a
// device as "OperateMonitoringService"; a drive's subclass says which parameters it uploads and
// what one step does.
using System.Collections.Generic;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Parameters;

namespace Operate.MonitoringServices
{
    public abstract class OperateMonitoringService : AsynchronousServiceLoop
    {
        public const string OperateMonitoringServiceId = "OperateMonitoringService";

        protected OperateMonitoringService(IDeviceBrick serviceOwner)
            : base(OperateMonitoringServiceId, serviceOwner)
        {
        }

        /// <summary>The parameters one monitoring step uploads from the drive.</summary>
        protected abstract IList<IParameter> GetUploadParameters();
    }
}
