// Stand-in for the frame application (a host program): the maker's parameter-list panel in its
// plainest form: a grid of a device's parameter groups and parameters, whose values the user edits (written to the drive
// at once while connected, as the panels' binding does) and whose values it follows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace Frame
{
    public class ParameterListView : UserControl
    {
        private readonly IParametersManagerPort port;
        private readonly List<IExtendedAttribute> rows = new List<IExtendedAttribute>();
        private readonly IAttributeValueChangedHandler onValueChanged;
        private bool filling;

        public ParameterListView(IParametersManagerPort port)
        {
            this.port = port;
            Dock = DockStyle.Fill;
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
            };
            Grid.Columns.Add("Group", "Group");
            Grid.Columns.Add("Parameter", "Parameter");
            Grid.Columns.Add("Value", "Value");
            Grid.Columns.Add("Unit", "Unit");
            foreach (DataGridViewColumn column in Grid.Columns)
            {
                column.ReadOnly = column.Name != "Value";
            }
            Grid.CellValueChanged += (s, e) =>
            {
                if (!filling && e.RowIndex >= 0 && Grid.Columns[e.ColumnIndex].Name == "Value")
                {
                    SetValue(e.RowIndex, Convert.ToString(Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                }
            };
            Controls.Add(Grid);
            onValueChanged = (s, a) => FollowValue(a as IExtendedAttribute);
            Disposed += (s, e) => rows.ForEach(r => r.ValueChanged -= onValueChanged);
            Fill();
        }

        /// <summary>The device a value taken while connected goes to at once (its "WriteSynchronizedParameter"), or null.</summary>
        public Func<DD.SysDev.Architecture.IDeviceBrick> WriteThrough { get; set; }

        /// <summary>A value changed in the model (upload, monitoring, consistency) shows in its row, on the window's thread.</summary>
        private void FollowValue(IExtendedAttribute attribute)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() => FollowValue(attribute)));
                }
                return;
            }
            if (!filling)
            {
                filling = true;
                try
                {
                    for (int row = 0; row < rows.Count; row++)
                    {
                        if (rows[row] == attribute)
                        {
                            Grid.Rows[row].Cells["Value"].Value = attribute.AsString();
                        }
                    }
                }
                finally
                {
                    filling = false;
                }
            }
        }

        public DataGridView Grid { get; }

        /// <summary>Reported after each edit: the parameter and whether the model took the value.</summary>
        public event Action<string, bool> ValueEdited;

        /// <summary>Lists every group of the port's models (sub-groups included) with its parameters.</summary>
        public void Fill()
        {
            filling = true;
            try
            {
                Grid.Rows.Clear();
                rows.ForEach(r => r.ValueChanged -= onValueChanged);
                rows.Clear();
                foreach (var model in port.GetModels())
                {
                    foreach (var group in model.GetGroups())
                    {
                        AddGroup(group, group.Id);
                    }
                }
            }
            finally
            {
                filling = false;
            }
        }

        private void AddGroup(IGroup group, string name)
        {
            foreach (var parameter in group.GetParameters())
            {
                var value = parameter.GetAttribute("Value");
                if (value == null)
                {
                    continue;
                }
                rows.Add(value);
                value.ValueChanged += onValueChanged;
                Grid.Rows.Add(name, parameter.Id, value.AsString(), Unit(parameter, value));
            }
            foreach (var sub in group.GetGroups())
            {
                AddGroup(sub, name + "/" + sub.Id);
            }
        }

        private static string Unit(IParameter parameter, IAttribute value)
        {
            return parameter.GetAttributeValue("Unit") ?? (value.DataType as ParametersManager.Descriptors.DataTypes.DataType)?.Unit ?? string.Empty;
        }

        /// <summary>Changes a row's value as the user would; then shows every value again.</summary>
        public bool SetValue(int row, string text)
        {
            var attribute = rows[row];
            var accepted = attribute.ChangeFromString(this, text, true) && attribute.AsString() == text;
            var device = accepted ? WriteThrough?.Invoke() : null;
            var parameter = (attribute as IElement)?.Parent as IParameter;
            if (device != null && parameter != null && device.SynchronousServiceExists(CommonDtmPresenter.Common.ParameterControlsBinding.WriteServiceId))
            {
                var result = device.ExecuteSynchronousDeviceService(CommonDtmPresenter.Common.ParameterControlsBinding.WriteServiceId, parameter);
                accepted = FrameApplication.Succeeded(result);
            }
            var id = Convert.ToString(Grid.Rows[row].Cells["Parameter"].Value);
            Refresh();
            ValueEdited?.Invoke(id, accepted);
            return accepted;
        }

        /// <summary>The row of a parameter, or -1.</summary>
        public int RowOf(string parameterId)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Parameter"].Value) == parameterId).Select(r => r.Index).DefaultIfEmpty(-1).First();
        }

        /// <summary>
        /// Unlike Control.Refresh, which only invalidates and redraws, this also reads every row's
        /// value from the model again before redrawing.
        /// </summary>
        public override void Refresh()
        {
            filling = true;
            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    Grid.Rows[i].Cells["Value"].Value = rows[i].AsString();
                }
            }
            finally
            {
                filling = false;
            }
            base.Refresh();
        }
    }
}
