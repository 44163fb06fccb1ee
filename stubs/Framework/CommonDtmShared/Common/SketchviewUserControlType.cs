// Stand-in for the maker's DTM framework: CommonDtmShared.Common.SketchviewUserControlType, the layout kind of a SketchviewUserControl.
// Holds every spelling the code uses; spellings with one meaning share one value.
namespace CommonDtmShared.Common
{
    public enum SketchviewUserControlType
    {
        Default = 0,
        Standard = Default,
        Normal = Default,
        Parameter = Default,
        TextBox = 1,
        Text = TextBox,
        SketchviewTextBoxUserControl = TextBox,
        Label = 2,
        Lable_TextBox = 3,
        ValueWithLabel = 4,
        ComboBox = 5,
        ENUM = 6,
        EEnumCombo = ENUM,
        Integer = 7,
        STRING_TYPE = 8,
        CUSTOM = 9,
        Hardware = 10,
        EditorForm = 11,
        ValueControlWithOutModifyAll = 12,
    }
}
