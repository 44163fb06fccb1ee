using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Services.DriveReportsControls
{
    /// <summary>
    /// Start page of the drive report: create a new report, retrieve the report stored in the
    /// drive (online only) or import one from the PC. The choice goes to the report tab page
    /// through ReportButtonActionClicked ("CreateReport", "ImportDevice", "ImportPC").
    /// </summary>
    public class MntReportStart : MntReportBasePage
    {
        private readonly Button btnCreateReport = new Button { Text = "Create a new report", Size = new Size(220, 30) };
        private readonly Button btnImportDevice = new Button { Text = "Retrieve report from the drive", Size = new Size(220, 30) };
        private readonly Button btnImportPC = new Button { Text = "Import report from PC", Size = new Size(220, 30) };

        public event MntReportTabPage.NotifyButtonClickEvenetDelegate ReportButtonActionClicked;

        public MntReportStart()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(20) };
            layout.Controls.AddRange(new Control[] { btnCreateReport, btnImportDevice, btnImportPC });
            Controls.Add(layout);
            btnCreateReport.Click += (s, e) => Raise("CreateReport");
            btnImportDevice.Click += (s, e) => Raise("ImportDevice");
            btnImportPC.Click += (s, e) => Raise("ImportPC");
            btnImportDevice.Enabled = false;
        }

        /// <summary>The report in the drive can be retrieved only while online.</summary>
        public override void UpdateBtnStatus(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateBtnStatus(value)));
                return;
            }
            btnImportDevice.Enabled = value;
        }

        private void Raise(string id)
        {
            ReportButtonActionClicked?.Invoke(id, null);
        }
    }
}
