/*
 * IgbtTestsInfo carries one IGBT name with a SrtStop flag; IgbtWoMotorTestsInfo carries a list of
 * names with an IsStop flag.
 */
using System;
using System.Collections.Generic;
namespace NeraSketchViewCommon
{
    [Serializable]
    public class IgbtTestsInfo
    {
        public string IgbtToTest { get; set; }
        public bool SrtStop { get; set; }
    }

    [Serializable]
    public class IgbtWoMotorTestsInfo
    {
        public List<string> IgbtToTest { get; set; }
        public bool IsStop { get; set; }
    }
}
