// Stand-in for the maker's DTM framework (parameter model): the ids of the "ParametersManagerServices" requests as the
// code casts them to PMServicesType; each id has the value of the request of the same name.
namespace ParametersManager.Services
{
    public static class ParameterManagerServicesId
    {
        public enum ServicesId
        {
            GET_ATTRIBUTE_DISPLAY_VALUE_OF_SPECIFIC_VALUE = PMServicesType.GET_ATTRIBUTE_DISPLAY_VALUE_OF_SPECIFIC_VALUE,
            GET_DICT_IND_OF_SPECIFIC_VALUE = PMServicesType.GET_DICT_IND_OF_SPECIFIC_VALUE
        }
    }
}
