// Stand-in for the maker's DTM framework: the kind of hazard a safety popup states.
namespace DD.FM.Architecture.SafetyParams
{
    public enum eSafetyType
    {
        Danger = 0,
        Warning = 1,
        Caution = 2,
        Notice = 3,
    }
}
