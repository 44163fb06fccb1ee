// Stand-in for the maker's DTM framework: the drive's parameter set behind the interpreter.

namespace CommonDtmInterfaces
{
    public interface IDtmParameterHandler
    {
        bool InstantiateGp(string ps3PamDllPath);

        void InitializeParameters();

        void ResetAnyPersistedAttributes();

        void ResetReadOnlyPropertyOfParameters();
    }
}
