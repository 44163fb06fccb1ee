/*
 * Byte offsets and lengths of the leading record fields; PCD spans bytes 2–3, so LAC starts at 4.
 */
using ParametersManager.Valorizations.Files;

namespace CfgParametersProtectionVar
{
    public enum CfgParametersProtectionVarBytePosition
    {
        ULR = 0,
        DLR = 1,
        PCD = 2,
        LAC = 4,
    }
    public enum CfgParametersProtectionVarByteSize
    {
        ULR      = 1,
        DLR      = 1,
        PCD      = 2,
        LAC      = 1,
    }
}
