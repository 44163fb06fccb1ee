/*
 * Holds descriptive strings about a device topology and defines equality as a match on a subset of
 * them. Equals delegates to IsExactMatch after null, identity and exact-type checks.
 */
using System;

namespace ValteLix.Identification
{
    /// <summary>
    /// Contains all the required information of the topology
    /// </summary>
    [Serializable]
    public class TopologyInfo
    {
        #region Properties

        public string Reference { get; set; }

        public string FirmwareVersion { get; set; }

        public string FWToUpdate { get; set; }

        public string SlotA { get; set; }

        public string SlotB { get; set; }

        public string SlotAName { get; set; }

        public string SlotAReference { get; set; }


        public string SlotBName { get; set; }

        public string SlotBReference { get; set; }

        public string Family { get; set; }

        public bool? IsStandardMode { get; set; }

        public string SinglePhase { get; set; }

        public string ThreePhase { get; set; }

        #endregion

        #region Methods

        /// <summary>
        ///  Compare the topology info Exact Match
        /// </summary>
        public bool IsExactMatch(TopologyInfo referenceTopologyInfo)
        {
            // The compared fields are Reference, FirmwareVersion, SlotAName, SlotBName, Family and
            // IsStandardMode; the others, such as SlotA, SlotAReference or FWToUpdate, play no
            // part. A null string on this side is a mismatch even when the other side is also
            // null. IsStandardMode uses nullable equality, so two nulls match. A null argument
            // throws as soon as a non-null field is compared.
            var isExactMatch = true;

            if (Reference == null || !Reference.Equals(referenceTopologyInfo.Reference))
            {
                isExactMatch = false;
            }
            else if (FirmwareVersion == null || !FirmwareVersion.Equals(referenceTopologyInfo.FirmwareVersion))
            {
                isExactMatch = false;
            }
            else if (SlotAName == null || !SlotAName.Equals(referenceTopologyInfo.SlotAName))
            {
                isExactMatch = false;
            }
            else if (SlotBName == null || !SlotBName.Equals(referenceTopologyInfo.SlotBName))
            {
                isExactMatch = false;
            }
            else if (Family == null || !Family.Equals(referenceTopologyInfo.Family))
            {
                isExactMatch = false;
            }
            else if (IsStandardMode != referenceTopologyInfo.IsStandardMode)
            {
                isExactMatch = false;
            }

            return isExactMatch;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so a derived instance never equals a base
            // instance.
            if (obj.GetType() != GetType()) return false;
            return IsExactMatch((TopologyInfo)obj);
        }

        #endregion
    }


}
