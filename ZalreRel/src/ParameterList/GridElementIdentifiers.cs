namespace ZalreRel.ParameterList
{
    /// <summary>
    /// Grid business elements identifiers
    /// </summary>
    public class GridElementIdentifiers
    {
        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string GridGeneralConfigId = "GridGeneral";

        /// <summary>
        /// Name of the single parameter inside the general configuration whose attributes hold all
        /// grid-wide settings; without it the general settings keep their defaults.
        /// </summary>
        public const string GridParameterId = "Grid";

        #region grid attributes

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string MultiSelectionAttributeId = "MultiSelection";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string SelectionModeAttributeId = "SelectionMode";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string RowHeadersVisibleAttributeId = "RowHeadersVisible";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DefaultBackColorAttributeId = "DefaultBackColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DefaultForeColorAttributeId = "DefaultForeColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DefaultSelectionBackColorAttributeId = "DefaultSelectionBackColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DefaultSelectionForeColorAttributeId = "DefaultSelectionForeColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DefaultFontFamilyAttributeId = "DefaultFontFamily";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DefaultFontSizeAttributeId = "DefaultFontSize";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColHeaderBackColorAttributeId = "ColHeaderBackColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColHeaderForeColorAttributeId = "ColHeaderForeColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColHeaderFontFamilyAttributeId = "ColHeaderFontFamily";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColHeaderFontSizeAttributeId = "ColHeaderFontSize";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColHeaderFontStyleAttributeId = "ColHeaderFontStyle";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string AlternateBackColorAttributeId = "AlternateBackColor";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string HandleContextMenuAttributeId = "HandleContextMenu";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string HandleDeleteKeyAttributeId = "HandleDeleteKey";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string HandleEnterKeyAttributeId = "HandleEnterKey";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string DeleteActionAttributeId = "DeleteAction";

        #endregion grid attributes

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColumnsConfigId = "Columns";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ContextMenuId = "ContextMenu";

    }

}
