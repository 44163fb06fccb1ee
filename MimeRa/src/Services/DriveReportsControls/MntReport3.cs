/*
 * Packages report page 3 into a ReportPageData, with the page marked visited and validated and its
 * one group box stored as a single group keyed by the box's caption.
 */
using MimeRaControls;
using static NeraSketchViewCommon.ReportTypes;
using System.Collections.Generic;

namespace MimeRa.Services.DriveReportsControls
{
    public partial class MntReport3 : MntReportBasePage
    {
        public MntReport3()
        {
            InitializeComponent();
        }

        public override ReportPageData GetReportData()
        {
            pageData.PageId = 3;
            pageData.Visited = true;
            pageData.Validated = true;

            Dictionary<string, ReportGroupData> rGroupsData = new Dictionary<string, ReportGroupData>();

            ReportGroupData group1 = new ReportGroupData();
            group1.groupName = groupBox1.Text;
            group1.reportElement = GetReportContent(groupBox1);
            // Dictionary.Add throws on a duplicate key, so any further group added here needs a
            // caption that differs from this one.
            rGroupsData.Add(group1.groupName, group1);

            pageData.reportGroupsData = rGroupsData;

            return pageData;
        }
    }
}
