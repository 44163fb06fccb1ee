/*
 * Adds to SketchviewControlInfo a Mandatory flag and an optional value with its ValueControlType;
 * OptValue is an untyped object.
 */
using System;
using CommonDtmShared.Common;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class MntReportControlInfo : SketchviewControlInfo
    {
        public bool Mandatory { get; set; }
        public ValueControlType OptValueControlType { get; set; }
        public object OptValue { get; set; }
    }
}
