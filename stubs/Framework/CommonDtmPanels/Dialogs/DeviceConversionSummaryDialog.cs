// Stand-in for the maker's DTM framework: the device conversion's summary ("DeviceConversionSummary"): the source and
// target DTMs, the number of parameters converted and, by configuration, the parameters that failed with the reason.
// OK (keep the conversion) gives { true }, Cancel { false }.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonDtmShared.DeviceConversion;
using GUILibraryInterfaces.DialogBox;

namespace CommonDtmPanels.Dialogs
{
    public class DeviceConversionSummaryDialog : PSDialogBoxGeneric
    {
        private readonly Label summary = new Label { Name = "labelSummary", Dock = DockStyle.Top, Height = 40 };
        private readonly ListBox failures = new ListBox { Name = "listBoxFailures", Dock = DockStyle.Fill };
        private readonly Button ok = new Button { Name = "buttonOK", Text = "OK", Dock = DockStyle.Bottom };
        private readonly Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", Dock = DockStyle.Bottom };

        public DeviceConversionSummaryDialog()
        {
            Title = "Device conversion summary";
            Size = new Size(480, 320);
            Controls.Add(failures);
            Controls.Add(summary);
            Controls.Add(ok);
            Controls.Add(cancel);
            ok.Click += (sender, e) =>
            {
                Result = new object[] { true };
                CloseDialogBox();
            };
            cancel.Click += (sender, e) =>
            {
                Result = new object[] { false };
                CloseDialogBox();
            };
            Result = new object[] { false };
        }

        /// <summary>The caller's data: the summary's inputs.</summary>
        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            var inputs = userData != null && userData.Length > 0 ? userData[0] as SummaryScreenInputs : null;
            failures.Items.Clear();
            if (inputs == null)
            {
                return;
            }
            summary.Text = inputs.SourceDtm + " -> " + inputs.TargetDtm + ": " + inputs.TotalConversion + " parameter(s) converted";
            foreach (var configuration in inputs.FailedConversionData ?? new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FailedConversionData>>())
            {
                foreach (var failed in configuration.Value ?? Enumerable.Empty<FailedConversionData>())
                {
                    failures.Items.Add(configuration.Key + ": " + failed.ParameterCode + " (" + failed.FailureReason + ")");
                }
            }
        }
    }
}
