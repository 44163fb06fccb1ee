// Stand-in for the maker's DTM framework: what every handler reaches through its manager: the
// system device and the environment (extra data) parameter model.
using DD.SysDev.Architecture;
using ParametersManager.Architecture;

namespace CommonDtmInterfaces
{
    public interface IBaseHandler
    {
        ISystemDevice GetSystemDevice();

        IParametersManagerPort GetExtraDataParameterManagerPort();

        ParametersManagerBrick GetParametersManagerBrick();
    }
}
