/*
 * Records a multimeter result for each of twelve components and passes it to the presenter as the
 * user picks it. Each combo box's choice becomes an UpdateTestResult request naming the component.
 * All OK and Clear send one request of their own and then set every combo box locally. The brick
 * counts are read from the presenter when the layout is built and are pushed again through
 * UpdateBrickControl. The presenter must exist before BuildLayout runs or any click happens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using NeraSketchViewCommon;

namespace MimeRa.Services.AutotestControls
{
    /// <summary>
    /// Multimeter test of a cabinet (MCE) drive: the user measures each thyristor (SCR1-3), diode
    /// (D1-3) and transistor (T1-6) with a multimeter and records the result (OK, not OK or not
    /// tested); each result is written to the model. "All OK" and "Clear" set every result at once;
    /// the check box puts the test in the drive report. The power brick counts (inverter,
    /// rectifier, fan) are shown as the drive reports them.
    /// </summary>
    public class MultiMeterMCEControl : SketchViewBase
    {
        /// <summary>
        /// Each name is both the row label and the combo box Name sent as the tested component.
        /// </summary>
        private static readonly string[] Components = { "SCR1", "SCR2", "SCR3", "D1", "D2", "D3", "T1", "T2", "T3", "T4", "T5", "T6" };

        private MultimeterMCEPresenter presenter;
        /// <summary>
        /// Combo boxes by component name; SetAll walks them to set every result.
        /// </summary>
        private readonly Dictionary<string, ComboBox> results = new Dictionary<string, ComboBox>();
        private readonly Label lblBricks = new Label { AutoSize = true };
        private readonly CheckBox cbReport = new CheckBox { Text = "Add to drive report", AutoSize = true };
        private bool updating;

        public MultiMeterMCEControl()
        {
            panelId = "MultiMeterMCEControl";
            BackColor = Color.White;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(10) };
            layout.Controls.Add(lblBricks);
            layout.SetColumnSpan(lblBricks, 2);
            foreach (string component in Components)
            {
                var combo = new ComboBox { Name = component, DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
                // Item order matters: index 0 is not tested, 1 is OK and 2 is not OK, as
                // Result_Changed and SetAll read them.
                combo.Items.AddRange(new object[] { "Not tested", "OK", "Not OK" });
                combo.SelectedIndex = 0;
                // SelectionChangeCommitted fires only on a user's choice, so setting SelectedIndex
                // in code, as SetAll does, sends no per-component request.
                combo.SelectionChangeCommitted += Result_Changed;
                results[component] = combo;
                layout.Controls.Add(new Label { Text = component, AutoSize = true, Anchor = AnchorStyles.Left });
                layout.Controls.Add(combo);
            }
            var btnAllOk = new Button { Text = "All OK", AutoSize = true };
            var btnClear = new Button { Text = "Clear", AutoSize = true };
            // One bulk request goes first, then every combo box is set to OK locally; the twelve
            // rows send nothing more.
            btnAllOk.Click += (s, e) => { presenter.SendSetInfoRequest("UpdateAllTestResult", null); SetAll(1); };
            btnClear.Click += (s, e) => { presenter.SendSetInfoRequest("UpdateClearTestResult", null); SetAll(0); };
            layout.Controls.Add(btnAllOk);
            layout.Controls.Add(btnClear);
            layout.Controls.Add(cbReport);
            cbReport.CheckedChanged += (s, e) => { if (!updating) presenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { cbReport.Checked }); };
            Controls.Add(layout);
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new MultimeterMCEPresenter(id, this);
                presenter = SketchViewPresenter as MultimeterMCEPresenter;
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            UpdateBrickControl(presenter.SendGetInfoRequest("GetBrickValues"));
        }

        /// <summary>Shows the brick counts: { inverter, rectifier, fan }.</summary>
        public void UpdateBrickControl(object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateBrickControl(value)));
                return;
            }
            // Only an array of exactly three values is shown; anything else leaves the previous
            // text in place.
            var values = value as object[];
            if (values != null && values.Length == 3)
            {
                lblBricks.Text = string.Format("Inverter bricks: {0}   Rectifier bricks: {1}   Fans: {2}", values[0], values[1], values[2]);
            }
        }

        private void Result_Changed(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;
            // Index 0 gives NotTested true and TestResult false, 1 gives TestResult true, and 2
            // gives both false, which marks the component not OK.
            presenter.SendSetInfoRequest("UpdateTestResult", new IgbtMultimeterTestsInfo
            {
                IgbtTested = combo.Name,
                TestResult = combo.SelectedIndex == 1,
                NotTested = combo.SelectedIndex == 0
            });
        }

        private void SetAll(int index)
        {
            foreach (ComboBox combo in results.Values)
            {
                combo.SelectedIndex = index;
            }
        }
    }
}
