// Stand-in for the maker's DTM framework: the service ("GetTopologyTableToPrint") that gives the print of the device its
// hardware topology: the DTM lists the rows (TopologyDescriptors) from the current topology (the Topology model's
// "System_Current" configuration) and names the brand and drive images; the result is { the HTML table }.
using System.Collections.Generic;
using System.Net;
using System.Text;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Configurations;

namespace DD.SysDev.System
{
    public abstract class GetTopologyTableToPrint : SynchronousService
    {
        public const string ServiceId = "GetTopologyTableToPrint";

        protected IConfiguration m_topologyConfig;

        protected GetTopologyTableToPrint(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
        }

        protected abstract IList<TopologyDescriptor> TopologyDescriptors { get; }

        protected virtual string BrandImagePath
        {
            get { return string.Empty; }
        }

        protected virtual string DriveImagePath
        {
            get { return string.Empty; }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var owner = Owner as DeviceBrick;
            var root = owner?.GetRootDevice() as DeviceBrick ?? owner;
            m_topologyConfig = root?.ParametersManager?.GetModel("Topology")?.GetConfiguration("System_Current");
            var rows = m_topologyConfig != null ? TopologyDescriptors : null;
            var html = new StringBuilder();
            html.Append("<table>");
            html.Append("<tr><td><img src=\"").Append(WebUtility.HtmlEncode(BrandImagePath)).Append("\"/></td>");
            html.Append("<td><img src=\"").Append(WebUtility.HtmlEncode(DriveImagePath)).Append("\"/></td></tr>");
            foreach (var row in rows ?? new List<TopologyDescriptor>())
            {
                if (row.BackgroundColor != null)
                {
                    html.Append("<tr style=\"background-color:").Append(row.BackgroundColor).Append("\"><td colspan=\"2\">")
                        .Append(WebUtility.HtmlEncode(row.Label)).Append(' ').Append(WebUtility.HtmlEncode(row.Value)).Append("</td></tr>");
                }
                else
                {
                    html.Append("<tr><td>").Append(WebUtility.HtmlEncode(row.Label)).Append("</td><td>")
                        .Append(WebUtility.HtmlEncode(row.Value)).Append("</td></tr>");
                }
            }
            html.Append("</table>");
            return new object[] { html.ToString() };
        }
    }
}
