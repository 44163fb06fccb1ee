/*
 * Builds the data for report page 4 from the two group boxes laid out by the designer part of this
 * class. GetReportData marks the page as visited and validated, then collects each box's content
 * under its caption.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;
namespace MimeRa.Services.DriveReportsControls
{
    using static NeraSketchViewCommon.ReportTypes;
    using NeraSketchViewCommon;
    using MimeRaControls;
    using GUILibraryInterfaces.Common.PropertyModel;
    using KernelInterfaces.Techno;
    using UIMessagesLibrary.UISpecificMessages;

    public partial class MntReport4 : MntReportBasePage
    {
        /// <summary>
        /// Creates the designer controls, so the group boxes exist before GetReportData reads them.
        /// </summary>
        public MntReport4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// To Get Report Data Value.
        /// </summary>
        public override ReportPageData GetReportData()
        {
            this.pageData.PageId = 4;
            this.pageData.Visited = true;
            this.pageData.Validated = true;
            Dictionary<String, ReportGroupData> groups = new Dictionary<string, ReportGroupData>();
            ReportGroupData group = new ReportGroupData();
            group.groupName = this.groupBox2.Text;
            group.reportElement = GetReportContent(this.groupBox2);
            ReportGroupData group1 = new ReportGroupData();
            group1.groupName = this.groupBox1.Text;
            group1.reportElement = GetReportContent(this.groupBox1);
            // The captions are the dictionary keys, so the two group boxes need different texts; a
            // duplicate would make the second Add throw ArgumentException.
            groups.Add(group.groupName, group);
            groups.Add(group1.groupName, group1);
            this.pageData.reportGroupsData = groups;
            return this.pageData;
        }
    }
}
