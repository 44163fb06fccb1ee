using System.Collections.Generic;
using System.Data;
using CommonDtmPresenter;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.ParameterList
{
    /// <summary>
    /// Presenter for the standard input grid panel. It builds text-only columns from the grid
    /// settings and fills them with blank rows; it answers only grid settings requests.
    /// </summary>
    class STDInPutGridPanelBusinessPresenter : IOScanFlatGridBusinessPresenterBase
    {
        private DataTable _gridDataTable;

        /// <summary>
        /// Initialize le presenter.
        /// </summary>
        /// <param name="paramPanelId">Id du panel courant.</param>
        /// <returns>Le resultat d'initialisation.</returns>
        public override bool InitializePresenter(string paramPanelId)
        {
            bool lResult = true;

            // Stores the panel id before the base initialization runs, so the base class sees the
            // id already set.
            panelId = paramPanelId;

            // The local result is always true, so the outcome depends only on the base
            // initialization.
            return lResult && base.InitializePresenter(paramPanelId);
        }

        /// <summary>
        /// Gère le traitement de la case du message courant.
        /// </summary>
        /// <param name="request">Le message source.</param>
        /// <returns>Le message résultant.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Any request other than a grid settings request gets a null response.
            UiResponseMessage lMessage = null;

            if (request != null)
            {
                if (request is GetFlatGridSettingsRequest)
                {
                    lMessage = GetListGridSettings();
                }
            }

            return lMessage;
        }

        /// <summary>
        /// Charge les données du grid pour l'affichage.
        /// </summary>
        /// <returns>La dataTable.</returns>
        public override DataTable LoadGridData()
        {
            // Rebuilds the table from the current column settings on every load. The table is null
            // when the settings are not a List of ColumnSetting.
            _gridDataTable = CreateGridDataStructure(gridSettings.ColumnsSettings as List<ColumnSetting>);

            // One array is reused for every row. Rows.Add copies its values into each new row, so
            // later changes do not affect rows already added.
            object[] values = new object[5];

            // The grid always shows 27 rows of empty strings, whatever the column count.
            for (int i = 0; i < 27; i++)
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";


                // The null-conditional skips adding rows when no table could be built, and the
                // method then returns null.
                _gridDataTable?.Rows.Add(values);

            }

         

            return _gridDataTable;
        }

        /// <summary>
        /// Crée la structure de la table du grid.
        /// </summary>
        /// <param name="columnsSettings">Les paramètres des colonnes.</param>
        /// <returns>La table créée.</returns>
        private DataTable CreateGridDataStructure(List<ColumnSetting> columnsSettings)
        {
            DataTable lTable = null;

            if (columnsSettings != null)
            {
                lTable = new DataTable("List");

                // Only Text columns get a DataColumn, typed as string, so other display types have
                // no column in the table.
                columnsSettings.ForEach(cs =>
                {
                    if (cs.ColumnDisplayType == ColumnDisplayType.Text)
                    {
                        // The column label is the column name, so two settings with the same label
                        // would clash in the table.
                        lTable.Columns.Add(new DataColumn(cs.Label, typeof(string)));
                    }
                });
            }

            return lTable;
        }

        /// <summary>
        /// Vide les lignes du grid lors du changement de profil.
        /// </summary>
        /// <param name="tableRowData">Les données des lignes.</param>
        public override void UpdateGridOnProfileChange(Dictionary<string, RowData> tableRowData)
        {
            // Clears rows only; the columns stay. The row data passed in is not used.
            _gridDataTable.Rows.Clear();


        }
    }
}
