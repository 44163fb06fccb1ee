/*
 * Numbers the parameter sets 1 to 3, with None as zero.
 */
namespace NeraSketchViewCommon
{
    public enum ParameterSet
    {
        None = 0,
        Set1 = 1,
        Set2 = 2,
        Set3 = 3
    }
}
