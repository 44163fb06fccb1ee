// Stand-in for the maker's DTM framework: CommonDtmShared.Common.ValueControlType, the kind of value control a
// panel shows for a parameter. Holds every spelling the code uses; spellings with one meaning share one value.
namespace CommonDtmShared.Common
{
    public enum ValueControlType
    {
        NONE = 0,
        WithoutControl = NONE,

        TextBox = 1,
        TEXTBOX = TextBox,
        Text = TextBox,
        TEXTBOX_CONTROL = TextBox,
        TEXTUAL = TextBox,

        ComboBox = 2,
        COMBOBOX = ComboBox,
        COMBO = ComboBox,
        Combo = ComboBox,
        COMBOBOX_CONTROL = ComboBox,

        Label = 3,
        LABEL = Label,

        NumericUpDown = 4,
        NUMERICUPDOWN = NumericUpDown,
        NUM_UPDOWN = NumericUpDown,
        NumericUpDownControl = NumericUpDown,

        DateTimeUpDown = 5,
        DatePicker = DateTimeUpDown,
        DATE_PICKER = DateTimeUpDown,
        DATETIMEPICKER = DateTimeUpDown,

        Numeric = 6,
        Number = Numeric,
        Numeral = Numeric,

        NumericTextBox = 7,
        NumberTextBox = NumericTextBox,

        ENUM = 8,
        EnumDropdown = ENUM,
        ENoCombo = ENUM,

        COMBOBOX_CONTROL_AUTOCOMPLETE = 9,
        AssignmentComboBox = 10,
        EasyComboBox = 11,
        ComboWithEdit = 12,
        NumericCombobox = 13,
        ComboBoxWithLabel = 14,
        TextBoxWithLabel = 15,
        TextWithTableDisplay = 16,
        TextSpinBox = 17,
        EditWithValidation = 18,
        EditIndicator = 19,
        NumericEdit = 20,
        Float = 21,
        MaskText = 22,
        ListBox = 23,
        RadioButton = 24,
        ERadioYesNo = 25,
        TimeHHMMSS = 26,
        TimerHourMinute = 27,
        Image = 28,
        Indicator = 29,
        Led = 30,
    }
}
