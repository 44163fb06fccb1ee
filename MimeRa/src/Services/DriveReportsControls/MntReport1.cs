/*
 * Builds report page 1 from two group boxes of labelled fields: GetReportData reads each box's
 * content through GetReportContent into a dictionary keyed by the box title, and BuildLayout
 * switches off the inverter type and drive serial number value controls on the first layout pass,
 * before the base layout runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;

using DeviceView.TabsPanel;
using UIMessagesLibrary;

using NeraSketchViewCommon;
using GUILibraryInterfaces.Common;
using HMIDeviceLibrary;
using KernelInterfaces;
using CommonDtmShared.Common;
using ParametersManager;
using static NeraSketchViewCommon.ReportTypes;


namespace MimeRa.Services.DriveReportsControls
{
    public partial class MntReport1 : MntReportBasePage
    {
        public MntReport1()
        {
            InitializeComponent();

        }

        #region user code

        public override ReportPageData GetReportData()
        {
            pageData.PageId = 1;
            pageData.Visited = true;
            pageData.Validated = true;

            Dictionary<String, ReportGroupData> groupsData = new Dictionary<String, ReportGroupData>();
            ReportGroupData insData = new ReportGroupData();
            insData.groupName = groupBox1.Text;
            insData.reportElement = GetReportContent(groupBox1);

            ReportGroupData maintenanceData = new ReportGroupData();
            maintenanceData.groupName = groupBox2.Text;
            maintenanceData.reportElement = GetReportContent(groupBox2);

            // Adding groups to Dictionary
            groupsData.Add(insData.groupName, insData);
            // Dictionary.Add throws if both group boxes have the same title, so the two titles
            // must stay distinct.
            groupsData.Add(maintenanceData.groupName, maintenanceData);

            // data associated to the report page
            pageData.reportGroupsData = groupsData;

            return pageData;
        }

        public override void BuildLayout(string context)
        {
            if (!layoutBuilt)
            {
                // Done only while layoutBuilt is false, and before base.BuildLayout runs, so these
                // two fields show their values with the value control disabled.
                ucInverterType.ValueControlEnabled=false;
                ucVsdIdNum.ValueControlEnabled = false;
            }
            base.BuildLayout(context);
        }



        #endregion


    }
}
