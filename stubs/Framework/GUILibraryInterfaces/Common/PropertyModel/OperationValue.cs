// Stand-in for the maker's DTM framework: GUILibraryInterfaces.Common.PropertyModel.OperationValue, how a panel property follows its
// model attribute. Holds every spelling the code uses; spellings with one meaning share one value.
namespace GUILibraryInterfaces.Common.PropertyModel
{
    public enum OperationValue
    {
        None = 0,
        NONE = None,
        eOper_None = None,
        No_Operation = None,
        NoOperation = None,
        Unknown = 1,
        Set = 2,
        SET = Set,
        set = Set,
        AssignTo = Set,
        Write = Set,
        Equal = 3,
        EQUAL_TO = Equal,
        OP_EXACTVALUE = Equal,
        get = 4,
        Dynamic = 5,
        Ignore = 6,
        setToDefault = 7,
        Update = 8,
        ToProperty = 9,
        ModifyProperty = 10,
        NoChild = 11,
        Fixed = 12,
        Choose = 13,
    }
}
