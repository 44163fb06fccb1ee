// Stand-in for the maker's DTM framework: the diagnostics summary view: the fields its business presenter (a
// DiagnosticsSummaryBusiness) answers to "GetDiagnosticsSummary" (last fault, last alarm, alarm groups, drive state, running
// times, motor starts, power), one row each (the field's ID, its Value), updated by its "DiagnosticsSummaryChange" events.
using System.Collections;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace DiagnosticPanel.Panels
{
    public class DiagnosticsSummaryPanel : SketchViewBase
    {
        private const string SummaryInfoId = "GetDiagnosticsSummary";

        private readonly ListView valuesList = new ListView { Name = "Values", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public DiagnosticsSummaryPanel()
        {
            valuesList.Columns.Add("Field", 250);
            valuesList.Columns.Add("Value", 350);
            Controls.Add(valuesList);
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new DiagnosticsSummaryPanelPresenter(id, this);
            }
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (SketchViewPresenter == null)
            {
                CreateHMIPresenter(panelId);
            }
            ShowSummary(SketchViewPresenter.GetInfo(SummaryInfoId));
        }

        /// <summary>Shows the fields of a summary (a list of objects with ID and Value), on the panel's thread.</summary>
        public void ShowSummary(object summary)
        {
            var fields = summary as IEnumerable;
            if (fields == null)
            {
                return;
            }
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)(() => ShowSummary(summary)));
                return;
            }
            foreach (var field in fields)
            {
                var id = field?.GetType().GetProperty("ID")?.GetValue(field, null) as string;
                if (string.IsNullOrEmpty(id))
                {
                    continue;
                }
                var value = field.GetType().GetProperty("Value")?.GetValue(field, null) as string ?? string.Empty;
                var item = valuesList.Items[id] ?? valuesList.Items.Add(id, id, 0);
                if (item.SubItems.Count < 2)
                {
                    item.SubItems.Add(value);
                }
                item.SubItems[1].Text = value;
            }
        }
    }
}
