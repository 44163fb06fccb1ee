namespace ZalreRel.ParameterList
{
    /// <summary>
    /// All names contained in this class are used in Column Grid User Control.
    /// </summary>
    public class ColumnNames
    {
        /// <summary>
        /// These are display captions matched against grid columns, so renaming one breaks the
        /// column it names unless the grid's column labels change with it.
        /// </summary>
        public const string ListParameterID = "Channel";

        public const string CodeParameterId = "Code";

        public const string LongLabelParameterId = "Description";

        public const string CommandParameterId = "Logical address";

        public const string LinkedParameterParameterId = "LinkedParameter";

        public const string LengthId = "Length";
    }
}
