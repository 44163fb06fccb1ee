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
    /// Presenter for the standard output grid panel. It builds text-only columns from the grid
    /// settings and fills them with blank rows; it answers only grid settings requests.
    /// </summary>
    class STDOutPutGridPanelBusinessPresenter : IOScanFlatGridBusinessPresenterBase
    {
        private DataTable _gridDataTable;

        /// <summary>
        /// Initialize le presenter.
        /// </summary>
        /// <param name="pnlId">Id du panel courant.</param>
        /// <returns>Le resultat d'initialisation.</returns>
        public override bool InitializePresenter(string pnlId)
        {
            bool lResult = true;

            // The id is set on the field before the base initialization, which receives the same
            // value through the field.
            panelId = pnlId;

            return lResult && base.InitializePresenter(panelId);
        }

        /// <summary>
        /// Gère le traitement de la case du message courant.
        /// </summary>
        /// <param name="request">Le message source.</param>
        /// <returns>Le message résultant.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Requests other than grid settings requests are answered with null.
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

        /// <summary>Charge les données du grid pour l'affichage.</summary>
        /// <returns>La table des données.</returns>
        public override DataTable LoadGridData()
        {
            // The table is recreated on every load; it is null if the settings are not a List of
            // ColumnSetting.
            _gridDataTable = CreateGridDataStructure(gridSettings.ColumnsSettings as List<ColumnSetting>);

            // Rows.Add copies the array's values, so one array can serve every row.
            object[] values = new object[5];

            // The row count is fixed at 27 empty-string rows.
            for (int i = 0; i < 27; i++)
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";


                // No rows are added when the table is null, and null is returned.
                _gridDataTable?.Rows.Add(values);

            }

       

            return _gridDataTable;
        }

        /// <summary>Crée la structure de la table du grid.</summary>
        /// <param name="columnsSettings">Les paramètres des colonnes.</param>
        /// <returns>La table créée.</returns>
        private DataTable CreateGridDataStructure(List<ColumnSetting> columnsSettings)
        {
            DataTable lTable = null;

            if (columnsSettings != null)
            {
                lTable = new DataTable("List");

                // Only Text display columns become string DataColumns named by their label.
                columnsSettings.ForEach(cs =>
                {
                    if (cs.ColumnDisplayType == ColumnDisplayType.Text)
                    {
                        lTable.Columns.Add(new DataColumn(cs.Label, typeof(string)));
                    }
                });
            }

            return lTable;
        }

        /// <summary>Vide les lignes du grid lors du changement de profil.</summary>
        /// <param name="tableRowData">Les données des lignes.</param>
        public override void UpdateGridOnProfileChange(Dictionary<string, RowData> tableRowData)
        {
            // Only the rows are removed; the column structure is kept for the next load.
            _gridDataTable.Rows.Clear();


        }
    }
}
