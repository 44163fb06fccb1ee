/*
 * Builds a Windows Forms panel that shows a device's characteristics as caption/value label pairs,
 * two drop-down lists of supported values, a hidden registration line, a strip for buttons and a
 * read-only grid of id/value rows. Setters and update methods go through OnUiThread, so calls from
 * a worker thread reach the controls on the UI thread. Getters read the controls directly. One
 * presenter is created lazily through the overridable NewPresenter factory and is returned for
 * every id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmShared.PanelBuilder;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;

namespace ElviLia.InformationTopologyPanel
{
    /// <summary>
    /// The information panel: the chosen device's characteristics (reference, hardware type,
    /// supply voltage, nominal power and current, firmware, device name and tag), the lists of
    /// references and firmware versions the model supports, the device's structure (one row per
    /// other value the business presenter sends) and the APM registration status.
    /// </summary>
    public class DrarovoInformationTopologyPanel : PanelContainer
    {
        /// <summary>The characteristics shown as labels, in display order, with their captions.</summary>
        private static readonly KeyValuePair<string, string>[] LabelIds =
        {
            new KeyValuePair<string, string>("REFERENCE_PATH", "Reference"),
            new KeyValuePair<string, string>("HWTYPE_PATH", "Hardware type"),
            new KeyValuePair<string, string>("SUPPLY_VOLTAGE_PATH", "Supply voltage"),
            new KeyValuePair<string, string>("NOMINAL_POWER_PATH", "Nominal power"),
            new KeyValuePair<string, string>("NOMINAL_CURRENT_PATH", "Nominal current"),
            new KeyValuePair<string, string>("SoftwareRelease", "Software release"),
            new KeyValuePair<string, string>("DEVICE_NAME_PATH", "Device name"),
            new KeyValuePair<string, string>("DEVICE_TAG_PATH", "Device tag"),
        };

        /// <summary>
        /// Keyed by the LabelIds keys, so only those ids have a label that can be read or changed.
        /// </summary>
        private readonly Dictionary<string, Label> valueLabels = new Dictionary<string, Label>();
        private readonly ComboBox cmbReferences;
        private readonly ComboBox cmbFirmwares;
        private readonly DataGridView gridStructure;
        private readonly Label lblRegistration;
        /// <summary>
        /// Protected so that subclasses can add their own buttons to this strip.
        /// </summary>
        protected readonly FlowLayoutPanel buttons;
        /// <summary>
        /// Stays null until CreateHMIPresenter first runs.
        /// </summary>
        private HMIPresenter presenter;

        public DrarovoInformationTopologyPanel()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
            // The first column is fixed at 160 px for captions, and the second column takes the
            // rest of the width.
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each entry adds a caption and then its value; with two columns they fill one row, so
            // the LabelIds order is the on-screen order.
            foreach (var label in LabelIds)
            {
                var value = new Label { Name = label.Key, AutoSize = true, Text = string.Empty };
                valueLabels[label.Key] = value;
                layout.Controls.Add(new Label { Text = label.Value, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                layout.Controls.Add(value);
            }
            cmbReferences = new ComboBox { Name = "cmbReferences", DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
            cmbFirmwares = new ComboBox { Name = "cmbFirmwares", DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
            layout.Controls.Add(new Label { Text = "Supported references", AutoSize = true });
            layout.Controls.Add(cmbReferences);
            layout.Controls.Add(new Label { Text = "Supported firmware versions", AutoSize = true });
            layout.Controls.Add(cmbFirmwares);
            lblRegistration = new Label { Name = "lblRegistration", AutoSize = true, Visible = false };
            layout.Controls.Add(lblRegistration);
            // Spans both columns so the whole registration line sits in one row; it stays hidden
            // until SetRegistrationStatus shows it.
            layout.SetColumnSpan(lblRegistration, 2);

            buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            gridStructure = new DataGridView
            {
                Name = "gridStructure",
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            gridStructure.Columns.Add("Id", "Item");
            gridStructure.Columns.Add("Value", "Value");

            // Docked controls are laid out from the last one added backwards, so the table docks
            // at the top first, the buttons dock beneath it, and the grid fills what is left.
            Controls.Add(gridStructure);
            Controls.Add(buttons);
            Controls.Add(layout);
            Dock = DockStyle.Fill;
        }

        public IList ReferenceList
        {
            get { return cmbReferences.DataSource as IList; }
            // When called from another thread the combo is filled asynchronously, so a read
            // straight after the set can still see the old items.
            set { OnUiThread(() => FillCombo(cmbReferences, value)); }
        }

        public IList FirmwareList
        {
            get { return cmbFirmwares.DataSource as IList; }
            set { OnUiThread(() => FillCombo(cmbFirmwares, value)); }
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is built only on the first call; later calls return it unchanged and
            // ignore their id.
            if (presenter == null)
            {
                presenter = NewPresenter(id);
            }
            return presenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            // Returns the single presenter whatever the id, or null before CreateHMIPresenter has
            // run.
            return presenter;
        }

        /// <summary>
        /// Subclasses override this to supply their own presenter type; it runs at most once per
        /// panel.
        /// </summary>
        protected virtual HMIPresenter NewPresenter(string id)
        {
            return new DrarovoTopologyInformationHMIPresenter(id, this);
        }

        /// <summary>The text a characteristic's label shows.</summary>
        public string GetLabelValue(string infoId)
        {
            Label label;
            // Returns null for any id that is not in LabelIds.
            return valueLabels.TryGetValue(infoId, out label) ? label.Text : null;
        }

        public void ChangeLabelValue(string infoId, string value)
        {
            OnUiThread(() =>
            {
                Label label;
                // Ids without a label are ignored silently.
                if (valueLabels.TryGetValue(infoId, out label))
                {
                    label.Text = value;
                }
            });
        }

        /// <summary>Shows or changes the row of one value of the device's structure.</summary>
        public void UpdateGridData(string infoId, string value)
        {
            OnUiThread(() =>
            {
                // A linear scan that matches the first cell against infoId; the first match is
                // updated and the lambda returns.
                foreach (DataGridViewRow row in gridStructure.Rows)
                {
                    if ((string)row.Cells[0].Value == infoId)
                    {
                        row.Cells[1].Value = value;
                        return;
                    }
                }
                // New ids are appended in the order they first arrive. For example, ("A","1"),
                // ("B","2") and then ("A","3") leave two rows, A=3 and B=2.
                gridStructure.Rows.Add(infoId, value);
            });
        }

        /// <summary>The value of one row of the device's structure, null when there is none.</summary>
        public string GetGridData(string infoId)
        {
            foreach (DataGridViewRow row in gridStructure.Rows)
            {
                if ((string)row.Cells[0].Value == infoId)
                {
                    // Gives null when the cell holds a value that is not a string.
                    return row.Cells[1].Value as string;
                }
            }
            return null;
        }

        public void SetRegistrationStatus(RegistrationStatusInfo registrationStatus)
        {
            OnUiThread(() =>
            {
                lblRegistration.Visible = registrationStatus.ShowRegistraionStatus;
                // A status of "Registered" with code "1234" gives "Registration: Registered
                // (1234)"; a null or empty code drops the parentheses.
                lblRegistration.Text = "Registration: " + registrationStatus.DeviceStatus
                    + (string.IsNullOrEmpty(registrationStatus.Unique4DigitCode) ? string.Empty : " (" + registrationStatus.Unique4DigitCode + ")");
            });
        }

        private static void FillCombo(ComboBox combo, IList values)
        {
            // DataSource is cleared first because a bound ComboBox does not allow its Items to be
            // modified. A null list leaves the combo empty.
            combo.DataSource = null;
            combo.Items.Clear();
            if (values != null)
            {
                foreach (var value in values)
                {
                    combo.Items.Add(value);
                }
            }
        }

        protected void OnUiThread(Action action)
        {
            // Marshals only when a handle exists and the call comes from another thread. Before
            // the handle is created, the action runs inline on the caller's thread. BeginInvoke
            // queues the action and returns at once.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
