/*
 * Summary of IGBT tests as three flags plus lists of failed and untested IGBT names; both lists
 * are null until assigned.
 */
using System;
using System.Collections.Generic;
namespace NeraSketchViewCommon
{
    [Serializable]
    public class IgbtPreconditionInfo
    {
        public bool AllIgbtTestCompleted { get; set; }
        public bool AnyIgbtTestFailed { get; set; }
        public bool AnyIgbtTestNotDone { get; set; }
        public List<string> IgbtFailed { get; set; }
        public List<string> IgbtNotTested { get; set; }
    }
}
