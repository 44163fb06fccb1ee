// Stand-in for the maker's DTM framework: the drive's monitored parameters: the groups the DTM
// names, and the parameters of those groups in the drive's device model.
using System.Collections.Generic;
using CommonDtmInterfaces;
using CommonDtmInterfaces.ParameterManagerInterfaces;

namespace CommonDtmComponent
{
    public class DtmMonitoringParameterHandlerV2 : DtmHandler, IDtmMonitoringParameterHandler, IDtmMonitoringParameterHandlerV2
    {
        private readonly List<string> monitoredParameters = new List<string>();

        public DtmMonitoringParameterHandlerV2(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public virtual List<string> ListOfIOGroups
        {
            get { return new List<string>(); }
        }

        public virtual List<string> MonitoringParameterGroups
        {
            get { return new List<string>(); }
        }

        public virtual string MonitoringParametersForDisplayTab
        {
            get { return null; }
        }

        public virtual List<string> ListOfMonitoredSettingsParameters
        {
            get { return new List<string>(); }
        }

        /// <summary>The parameters of the monitoring groups of the drive's device model (DeviceParameters).</summary>
        public List<string> GetMonitoredParameters()
        {
            monitoredParameters.Clear();
            var model = BaseHandlerManager.GetParametersManagerBrick()?.GetModel("DeviceParameters");
            foreach (var groupId in MonitoringParameterGroups)
            {
                var group = model?.GetGroup(groupId);
                if (group == null)
                {
                    continue;
                }
                foreach (var parameter in group.GetParameters())
                {
                    if (!monitoredParameters.Contains(parameter.Id))
                    {
                        monitoredParameters.Add(parameter.Id);
                    }
                }
            }
            return monitoredParameters;
        }
    }
}
