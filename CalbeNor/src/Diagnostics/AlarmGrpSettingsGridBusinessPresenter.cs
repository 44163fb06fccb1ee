using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using GUIDeviceLibrary.SketchView;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;
using ZenvaRio;

namespace CalbeNor.Diagnostics
{
    /// <summary>
    /// Presenter of the alarm group settings grid ("AlarmSettingsPanel"): one row per alarm with
    /// its five group flags, in AlarmGroup.CreateAlarmRow's column order. The dialog presenter
    /// passes the cells the user changes (UpdateGridData) and asks for them to be written to the
    /// model (UpdateParamModel).
    /// </summary>
    public class AlarmGrpSettingsGridBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>Column of the first group flag in a row (after Code and LongLabel).</summary>
        private const int FirstGroupColumn = 2;

        private readonly List<AlarmGroup> alarms = new List<AlarmGroup>();

        private readonly DataTable gridTable = new DataTable("AlarmGroups");

        public AlarmGrpSettingsGridBusinessPresenter()
        {
            gridTable.Columns.Add("Code", typeof(string));
            gridTable.Columns.Add("LongLabel", typeof(string));
            for (int group = 1; group <= 5; group++)
            {
                gridTable.Columns.Add("Group" + group, typeof(bool));
            }
            gridTable.Columns.Add("RowPathIdentifier", typeof(string));
            gridTable.Columns.Add("AlarmParameterId", typeof(string));
        }

        /// <summary>
        /// Loads one row per parameter of the model's "AlarmGroups" configuration (an alarm: its
        /// LongLabel, BitNo and Group1..5RelatedParam attributes); the alarm is in group n when bit
        /// BitNo of group n's related parameter is set.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            bool success = base.InitializePresenter(id);
            var port = Device?.ParametersManager;
            foreach (var parameter in DeviceModel?.GetConfiguration("AlarmGroups")?.GetParameters() ?? new ParametersManager.Valorizations.Parameters.IParameter[0])
            {
                string[] related = Enumerable.Range(1, 5).Select(group => parameter.GetAttributeValue("Group" + group + "RelatedParam")).ToArray();
                string bitNo = parameter.GetAttributeValue("BitNo");
                bool[] inGroup = related.Select(path => port?.GetAttribute(path ?? "") is IAttribute word && long.TryParse(word.AsString(), out long value)
                    && int.TryParse(bitNo, out int bit) && (value & (1L << bit)) != 0).ToArray();
                AddAlarm(new AlarmGroup
                {
                    Code = parameter.Id, LongLabel = parameter.GetAttributeValue("LongLabel"), BitNo = bitNo,
                    RowPathIdentifier = parameter.Path, AlarmParameterId = parameter.Id,
                    Group1RelatedParam = related[0], Group2RelatedParam = related[1], Group3RelatedParam = related[2], Group4RelatedParam = related[3], Group5RelatedParam = related[4],
                    Group1Value = inGroup[0], Group2Value = inGroup[1], Group3Value = inGroup[2], Group4Value = inGroup[3], Group5Value = inGroup[4],
                });
            }
            return success;
        }

        /// <summary>The grid rows, one per alarm.</summary>
        public DataTable GridTable => gridTable;

        /// <summary>Adds an alarm row to the grid.</summary>
        public void AddAlarm(AlarmGroup alarm)
        {
            alarms.Add(alarm);
            gridTable.Rows.Add(alarm.CreateAlarmRow());
        }

        /// <summary>
        /// Sets one cell: the row is counted among the rows the filter selects (all rows when the
        /// filter is empty), the column is the grid column. The panel is told with an
        /// "UpdateGridTable" event carrying the setting.
        /// </summary>
        public void UpdateGridData(AlarmGrpSetting value)
        {
            if (value == null)
            {
                return;
            }

            DataRow[] rows = string.IsNullOrEmpty(value.RowFilter) ? gridTable.Select() : gridTable.Select(value.RowFilter);
            if (value.Rowno < 0 || value.Rowno >= rows.Length || value.Columnno < 0 || value.Columnno >= gridTable.Columns.Count)
            {
                return;
            }

            rows[value.Rowno][value.Columnno] = value.ValofCell;
            NotifyHMIEventOccured(new EventInfo(panelId) { InfoId = "UpdateGridTable", Value = value });
        }

        /// <summary>
        /// Writes each alarm's group flags to the model: in group n's related parameter, bit
        /// BitNo is set when the alarm belongs to the group and cleared otherwise.
        /// </summary>
        public void UpdateParamModel()
        {
            var port = Device?.ParametersManager;
            if (port == null)
            {
                return;
            }

            for (int index = 0; index < alarms.Count && index < gridTable.Rows.Count; index++)
            {
                AlarmGroup alarm = alarms[index];
                DataRow row = gridTable.Rows[index];
                string[] relatedParams = { alarm.Group1RelatedParam, alarm.Group2RelatedParam, alarm.Group3RelatedParam, alarm.Group4RelatedParam, alarm.Group5RelatedParam };
                if (!int.TryParse(alarm.BitNo, NumberStyles.Integer, CultureInfo.InvariantCulture, out int bit))
                {
                    continue;
                }

                for (int group = 0; group < relatedParams.Length; group++)
                {
                    IAttribute attribute = string.IsNullOrEmpty(relatedParams[group]) ? null : port.GetAttribute(relatedParams[group]);
                    if (attribute != null && long.TryParse(attribute.AsString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long word))
                    {
                        bool inGroup = row[FirstGroupColumn + group] is bool flag && flag;
                        long newWord = inGroup ? word | (1L << bit) : word & ~(1L << bit);
                        if (newWord != word)
                        {
                            attribute.ChangeFrom(this, newWord);
                        }
                    }
                }
            }
        }
    }
}
