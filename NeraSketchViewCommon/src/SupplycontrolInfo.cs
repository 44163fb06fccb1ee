using CommonDtmShared.Common;

namespace NeraSketchViewCommon
{
    /// <summary>
    /// SupplycontrolInfo - Common info written from UI,
    ///                   common info read from Model
    /// </summary>
    public class SupplycontrolInfo
    {
    }
}
