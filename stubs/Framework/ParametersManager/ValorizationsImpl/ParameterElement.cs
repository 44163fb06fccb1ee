// Stand-in for the maker's DTM framework (parameter model): a parameter of a model (the plain
// parameter class a model's description creates when it names none).
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.ValorizationsImpl
{
    public class ParameterElement : Parameter
    {
        public ParameterElement(string id)
            : base(id)
        {
        }
    }
}
