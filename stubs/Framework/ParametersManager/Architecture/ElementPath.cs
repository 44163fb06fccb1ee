// Stand-in for the maker's DTM framework (parameter model): elements named by their full path,
// the parameters manager brick's id then "|MDL#...".
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Architecture
{
    public static class ElementPath
    {
        public static IAttribute GetAttribute(string fullPath, IKernel kernel)
        {
            return ParametersManagerBrick.GetElementFromFullPath(kernel, fullPath) as IAttribute;
        }
    }
}
