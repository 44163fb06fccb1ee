// Stand-in for the maker's DTM framework: the identification parameters copied into the model.

namespace CommonDtmInterfaces
{
    public interface IDtmIdentificationParameterHandler
    {
        void UpdateIdentificationParameters(bool onlyReferenceChanged = false);
    }
}
