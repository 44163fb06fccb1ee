/*
 * Serializable name and unsigned value pair, kept as public fields.
 */
using System;
namespace NeraSketchViewCommon
{

    [Serializable]
    public class SetCounterValuesInfo
    {
        public string ParamName;
        public uint Paramvalue;
    }
}
