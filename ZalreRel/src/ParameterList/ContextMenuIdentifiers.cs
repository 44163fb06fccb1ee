namespace ZalreRel.ParameterList
{
    /// <summary>
    /// ContextMenu business elements identifiers
    /// </summary>
    public class ContextMenuIdentifiers
    {
        #region grid context menu attributes

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string MenuElementTypeId = "MenuElementType";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string MenuTextId = "MenuText";

        /// <summary>
        /// Grid element identifier
        /// </summary>
        public const string MenuImageId = "MenuImage";
        #endregion grid context menu attributes


    }

}
