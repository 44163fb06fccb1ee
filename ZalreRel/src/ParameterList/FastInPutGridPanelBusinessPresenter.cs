/*
 * Builds and refreshes the fast input grid of a flat-grid panel. LoadGridData creates the
 * DataTable from the column settings and must run before UpdateGridOnProfileChange. That method
 * clears and refills the same table from the profile's row data and pushes it to the panel in a
 * "Reload" event. Only GetFlatGridSettingsRequest is answered; any other request returns null.
 */
using System.Collections.Generic;
using System.Data;
using GUILibraryInterfaces.DataObjects;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using GUIManager;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Valorizations.Attributes;
using System.Linq;
using GUIDeviceLibrary.SketchView;

namespace ZalreRel.ParameterList
{
    class FastInPutGridPanelBusinessPresenter : IOScanFlatGridBusinessPresenterBase
    {
        private DataTable _gridDataTable;

        /// <summary>
        /// panelId is stored before base initialization runs. The result is the base result, since
        /// true &amp; x equals x.
        /// </summary>
        public override bool InitializePresenter(string paramPanelId)
        {         
            var response = true;
            panelId = paramPanelId;
            return response & base.InitializePresenter(paramPanelId);
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;
            if (request != null && request is GetFlatGridSettingsRequest)
            {
                response = GetListGridSettings();
            }
            return response;
        }

        public override DataTable LoadGridData()
        {
            _gridDataTable = CreateGridDataStructure(gridSettings.ColumnsSettings as List<ColumnSetting>);          
            return _gridDataTable;
        }

        /// <summary>
        /// Rows follow key order under the default string comparer. Each row carries six values, so
        /// the table needs at least six columns or Rows.Add throws. Example: keys A, B, C, D with B
        /// and D null give lastNotNullValues 2. A fills row 1; B becomes "Not used" because
        /// rowIndex 1 &lt; 2; C fills row 3; D is blank because 3 &lt; 2 fails.
        /// </summary>
        public override void UpdateGridOnProfileChange(Dictionary<string, RowData> tableRowData)
        {
            _gridDataTable.Rows.Clear();
            int rowIndex = 0;
            int lastNotNullValues = 0;

            tableRowData = tableRowData.OrderBy(d => d.Key).ToDictionary(d => d.Key, d => d.Value);

            for (int i = 0; i < tableRowData.Count; i++)
            {
                if (tableRowData.ElementAt(i).Value != null)
                {
                    lastNotNullValues = i;
                }
            }

            foreach (var key in tableRowData)
            {

                if (key.Value != null)
                {
                    _gridDataTable.Rows.Add(++rowIndex, key.Value.Code, key.Value.LongLabel, key.Value.Address, key.Key,  key.Value.Length);
                }

                else if (rowIndex < lastNotNullValues)
                {
                    _gridDataTable.Rows.Add(++rowIndex, "-", "Not used", "0000", key.Key, "0");
                }
                
                else
                {
                    _gridDataTable.Rows.Add(++rowIndex, "", "", "", key.Key,  "0");
                }
            }
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "Reload", _gridDataTable), false);
        }
        /// <summary>
        /// Returns null for null settings. Each Column-type setting becomes a string column named
        /// by its label, in settings order, and a repeated label makes Columns.Add throw.
        /// </summary>
        private DataTable CreateGridDataStructure(List<ColumnSetting> columnsSettings)
        {
            DataTable table = null;
            if (columnsSettings != null)
            {
                table = new DataTable("List");

                columnsSettings.ForEach(cs =>
                {
                    if (cs.ColumnDisplayType == ColumnDisplayType.Column)
                    {
                        table.Columns.Add(new DataColumn(cs.Label, typeof (string)));
                    }
                });
            }
            return table;
        }
    }
}
