// Stand-in for the maker's DTM framework (parameter templates): the state of a drive configuration (OEM configuration).
namespace CommonParameterTemplates
{
    public enum ConfigurationState : byte
    {
        Inactive = 0,
        Active = 1
    }
}
