// Stand-in for the maker's DTM framework: a panel property (back colour, visibility, widget identifier) tied to a model attribute.
namespace GUILibraryInterfaces.Common.PropertyModel
{
    public class PanelProperty
    {
        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }
}
