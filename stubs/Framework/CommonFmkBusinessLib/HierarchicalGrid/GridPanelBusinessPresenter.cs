// Stand-in for the maker's DTM framework: the business presenter of the hierarchical grid panel (GridPanel): for a data
// source (a group of the drive's "DeviceParameters" model, "GetHierarchyLevelList") it builds one row per group and
// parameter, with the columns Code, Label, CurrentValue, PresetValue, DefaultValue, MinValue, MaxValue, Unit and
// CompareValue; the current value cells follow the model ("VALUE_CHANGED" events); a cell the user edits
// ("CellValueChanged") is written to the model after the safety check (GetSafetyDialogResult), except in bulk update mode,
// through the kernel's "ParametersManagerServices" (read back in the unit it is shown with);
// a parameter added to or removed from the group shown has the panel build its rows again ("ROWS_CHANGED").
using System.Collections.Generic;
using System.Linq;
using CommonFmkBusinessLib.ExtPSGridGrouping.Model;
using CommonParameterTemplates;
using GUIDeviceLibrary.SketchView;
using GUILibraryInterfaces.DataObjects.Common;
using GUILibraryInterfaces.DataObjects.ExtPSGridGrouplingModel;
using KernelInterfaces.Techno;
using ParametersManager.Services;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonFmkBusinessLib.HierarchicalGrid
{
    public class GridPanelBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        public static readonly string[] Columns = { "Code", "Label", "CurrentValue", "PresetValue", "DefaultValue", "MinValue", "MaxValue", "Unit", "CompareValue" };

        /// <summary>The grid's rows by row id (a parameter's path, a group's path).</summary>
        protected Dictionary<string, RowInfo> rowsInformation = new Dictionary<string, RowInfo>();

        private readonly Dictionary<string, IParameter> rowParameters = new Dictionary<string, IParameter>();
        private readonly List<CellElement> cells = new List<CellElement>();

        /// <summary>The group the grid shows, followed for its parameters added or removed.</summary>
        private IGroup shownGroup;

        /// <summary>The parameter model the grid's data sources are groups of.</summary>
        protected IModel dataSourcePM
        {
            get { return DeviceModel; }
        }

        /// <summary>While true (a download runs), the grid's edits are refused.</summary>
        public bool IsBulkUpdate { get; set; }

        /// <summary>A parameter row was built: its cells, its parameter, its id.</summary>
        public virtual void ApplyExtededCellSettingsForTheRow(List<CellElement> listOfCellElements, IParameter param, string rowId)
        {
        }

        /// <summary>A row is dropped from the grid.</summary>
        public virtual void RemoveExtendedCellSettingsForTheRow(RowInfo info)
        {
            rowsInformation.Remove(info.RowId);
            rowParameters.Remove(info.RowId);
        }

        /// <summary>Whether an edit of the parameter may go ahead.</summary>
        public virtual bool GetSafetyDialogResult(string paramCode)
        {
            return true;
        }

        /// <summary>The cells of the listed parameters' rows become read-only (or editable again).</summary>
        protected void SetParameterReadOnly(List<string> parameterIds, bool readOnly)
        {
            foreach (var row in rowParameters.Where(p => parameterIds != null && parameterIds.Contains(p.Value.Id)).ToList())
            {
                rowsInformation[row.Key].CellElements.ForEach(c => c.ReadOnly = readOnly);
                NotifyHMIEventOccured(new UiEventMessage[] { new HMIEventMessage(panelId, "READONLY_CHANGED", new object[] { row.Key, readOnly }) }, false);
            }
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            var getInfo = request as GetInfoRqst;
            if (getInfo != null && getInfo.InfoId == "GetHierarchyLevelList")
            {
                var source = getInfo.arguments != null && getInfo.arguments.Length > 0 ? getInfo.arguments[0] as string : null;
                return new GetInfoRsp(panelId) { InfoId = getInfo.InfoId, Value = BuildRows(source) };
            }
            var setInfo = request as SetInfoRqst;
            if (setInfo != null && setInfo.InfoId == "CellValueChanged")
            {
                return new SetInfoRsp(panelId) { InfoId = setInfo.InfoId, Success = ChangeCellValue(setInfo.Value as CellValueChangedEventArgs) };
            }
            return base.TreatCurrentRequest(request);
        }

        public override bool ReleasePresenter()
        {
            Follow(null);
            ClearRows();
            return base.ReleasePresenter();
        }

        private void ClearRows()
        {
            cells.ForEach(c => c.RemoveEditAttributeValueChnageSubscription());
            cells.Clear();
            foreach (var row in rowsInformation.Values.ToList())
            {
                RemoveExtendedCellSettingsForTheRow(row);
            }
            rowsInformation.Clear();
            rowParameters.Clear();
        }

        private List<RowInfo> BuildRows(string dataSourceId)
        {
            ClearRows();
            var rows = new List<RowInfo>();
            var group = dataSourceId == null ? null : dataSourcePM?.GetGroup(dataSourceId);
            if (group != null)
            {
                AddRows(group, 0, rows);
            }
            Follow(group);
            return rows;
        }

        private void Follow(IGroup group)
        {
            if (shownGroup != null)
            {
                shownGroup.OnParameterAdded -= OnGroupChanged;
                shownGroup.OnParameterRemoved -= OnGroupChanged;
            }
            shownGroup = group;
            if (shownGroup != null)
            {
                shownGroup.OnParameterAdded += OnGroupChanged;
                shownGroup.OnParameterRemoved += OnGroupChanged;
            }
        }

        private void OnGroupChanged(IGroup group, IParameter parameter)
        {
            NotifyHMIEventOccured(new UiEventMessage[] { new HMIEventMessage(panelId, "ROWS_CHANGED", group.Id) }, false);
        }

        private void AddRows(IGroup group, int level, List<RowInfo> rows)
        {
            var groupRow = new RowInfo { RowId = group.Path ?? group.Id, IsGroup = true, Level = level };
            groupRow.CellElements.Add(new CellElementInfo { ColumnId = "Code", DisplayedValue = group.Id, EditModeValue = group.Id });
            rowsInformation[groupRow.RowId] = groupRow;
            rows.Add(groupRow);
            foreach (var parameter in group.GetParameters() ?? new List<IParameter>())
            {
                rows.Add(AddParameterRow(parameter, level + 1));
            }
            foreach (var subgroup in group.GetSubgroups() ?? new List<IGroup>())
            {
                AddRows(subgroup, level + 1, rows);
            }
        }

        private RowInfo AddParameterRow(IParameter parameter, int level)
        {
            var rowId = parameter.Path ?? parameter.Id;
            var row = new RowInfo { RowId = rowId, ParameterPath = rowId, Level = level };
            var device = parameter as DeviceParameter;
            var baseDevice = parameter as BaseDeviceParameter;
            var valueAttribute = parameter.GetAttribute("Value");
            var rowCells = new List<CellElement>();
            foreach (var column in Columns)
            {
                object value;
                switch (column)
                {
                    case "Code": value = device?.Mnemo ?? parameter.Id; break;
                    case "Label": value = device?.LongLabel ?? parameter.GetAttributeValue("LongLabel") ?? parameter.GetAttributeValue("Label"); break;
                    case "CurrentValue": value = device?.DisplayedValue ?? valueAttribute?.AsDisplayedValue(); break;
                    case "PresetValue": value = baseDevice?.DisplayedConf0Value; break;
                    case "DefaultValue": value = device?.DisplayedFactoryValue; break;
                    case "MinValue": value = device?.DisplayedMinValue; break;
                    case "MaxValue": value = device?.DisplayedMaxValue; break;
                    case "Unit": value = device?.UnitLabel; break;
                    default: value = null; break;
                }
                var info = new CellElementInfo { ColumnId = column, DisplayedValue = value, EditModeValue = value ?? string.Empty, HideRow = baseDevice != null && baseDevice.Hidden };
                row.CellElements.Add(info);
                if (column == "CurrentValue")
                {
                    var cell = new CellElement(rowId, column, info, valueAttribute, OnCellChanged);
                    rowCells.Add(cell);
                    cells.Add(cell);
                }
            }
            rowsInformation[rowId] = row;
            rowParameters[rowId] = parameter;
            ApplyExtededCellSettingsForTheRow(rowCells, parameter, rowId);
            return row;
        }

        private void OnCellChanged(CellElement cell)
        {
            var args = new CellValueChangedEventArgs(cell.RowId, cell.ColId, cell.Info.DisplayedValue, cell.Info.EditModeValue, true);
            NotifyHMIEventOccured(new UiEventMessage[] { new HMIEventMessage(panelId, "VALUE_CHANGED", args) }, false);
        }

        /// <summary>Writes a current value the user edited, read back through the kernel's value conversions
        /// ("ParametersManagerServices", which the DTM gives its parameters' units), as the grid shows it; the model's value
        /// goes back to the panel.</summary>
        private bool ChangeCellValue(CellValueChangedEventArgs change)
        {
            IParameter parameter;
            if (change == null || change.ColumnId != "CurrentValue" || !rowParameters.TryGetValue(change.RowId, out parameter))
            {
                return false;
            }
            var attribute = parameter.GetAttribute("Value");
            var code = (parameter as DeviceParameter)?.Mnemo ?? parameter.Id;
            var accepted = attribute != null && !IsBulkUpdate && !rowsInformation[change.RowId].CellElements.Any(c => c.ReadOnly)
                && GetSafetyDialogResult(code)
                && kernel.ServicesManager.ExecuteInternalService(ParametersManagerServices.ServiceId, PMServicesType.SetVisualString, attribute, System.Convert.ToString(change.EditModeValue))?.FirstOrDefault() as bool? == true;
            if (!accepted)
            {
                var value = (parameter as DeviceParameter)?.DisplayedValue ?? attribute?.AsDisplayedValue();
                NotifyHMIEventOccured(new UiEventMessage[] { new HMIEventMessage(panelId, "VALUE_CHANGED", new CellValueChangedEventArgs(change.RowId, change.ColumnId, value, value, false)) }, false);
            }
            return accepted;
        }
    }
}
