/*
 * Holds one error history entry: its code, label, HMI status code, index, when it occurred and the
 * fault context parameters keyed by name.
 */
using DiagnosticCommon.FaultInfo;
using System.Collections.Generic;

namespace ZalreRel.Services
{
    public class ExtendedErrorHistory
    {
        public string Code { get; set; }

        public string LongLabel { get; set; }

        /// <summary>
        /// A public field rather than a property, with no initializer, so it stays null until a
        /// caller assigns a dictionary.
        /// </summary>
        public Dictionary<string, CurrentFaultParameters> contextParameterAndValuesDict;

        public string OccuredTime { get; set; }

        public string OccuredDate { get; set; }

        public string HmiStatusCode { get; set; }

        public int ErrorIndex { get; set; }

    }
}
