namespace ZalreRel.ParameterList
{
    /// <summary>
    /// Column business elements identifiers
    /// </summary>
    public class ColumnElementIdentifiers
    {
        #region grid column attributes

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string LabelAttributeId = "Label";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColIndexAttributeId = "ColIndex";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ReadOnlyAttributeId = "ReadOnly";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string VisibleAttributeId = "Visible";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ResizableAttributeId = "Resizable";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string ColumnDisplayTypeAttributeId = "ColumnDisplayType";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string MutableAttributeId = "Mutable";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string AutoSizeMode = "AutoSizeMode";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string FillWeight = "FillWeight";
        #endregion grid column attributes
    }
}
