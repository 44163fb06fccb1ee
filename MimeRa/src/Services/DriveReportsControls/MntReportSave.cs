using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Services.DriveReportsControls
{
    /// <summary>
    /// Last page of the drive report: store the report on the PC (as .xls or .pdf, to the file
    /// the user picks) or in the drive (online only). The choice goes to the report tab page
    /// through ReportButtonActionClicked ("StorePC" with the file path, "StoreDrive").
    /// </summary>
    public class MntReportSave : MntReportBasePage
    {
        private readonly Button btnStorePC = new Button { Text = "Store report on PC", Size = new Size(220, 30) };
        private readonly Button btnStoreDrive = new Button { Text = "Store report in the drive", Size = new Size(220, 30) };

        public event MntReportTabPage.NotifyButtonClickEvenetDelegate ReportButtonActionClicked;

        public MntReportSave()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(20) };
            layout.Controls.AddRange(new Control[] { btnStorePC, btnStoreDrive });
            Controls.Add(layout);
            btnStorePC.Click += BtnStorePC_Click;
            btnStoreDrive.Click += (s, e) => ReportButtonActionClicked?.Invoke("StoreDrive", null);
            btnStoreDrive.Enabled = false;
        }

        /// <summary>The report can be stored in the drive only while online.</summary>
        public override void UpdateBtnStatus(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateBtnStatus(value)));
                return;
            }
            btnStoreDrive.Enabled = value;
        }

        private void BtnStorePC_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel file (*.xls)|*.xls|PDF file (*.pdf)|*.pdf", DefaultExt = "xls", AddExtension = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ReportButtonActionClicked?.Invoke("StorePC", dialog.FileName);
                }
            }
        }
    }
}
