/*
 * Serializable state of one setting parameter's UI control. It holds an id and a code, the value
 * in display, edit and raw text forms with a unit, two modified flags, a control type with an
 * enabled flag, optional enum items, and two validation flags.
 */
using CommonDtmShared.Common;
using System;
using System.Collections.ObjectModel;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class SettingParamControlInfo
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Value { get; set; }
        public string EditValue { get; set; }
        public string RawValue { get; set; }
        public string Unit { get; set; }
        public bool Modified { get; set; }
        public bool ModifiedCv { get; set; }
        public ValueControlType ValueControlType { get; set; }
        public bool ValueControlEnabled { get; set; }
        public Collection<string> EnumItems { get; set; }
        public bool ControlNotValidated { get; set; }
        public bool SafetyValidated { get; set; }        
    }
}
