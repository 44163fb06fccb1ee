using System;
using System.Collections.Generic;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// Groups the references that share one family and firmware version. It is marked serializable
    /// so it can be serialized together with its reference list.
    /// </summary>
    [Serializable]
    public class FamilyFirmWareReferenceInfo
    {
        public FamilyFirmWareReferenceInfo()
        {
            // The list starts empty so callers can add to it without a null check. The public
            // setter can still replace it with null.
            ReferenceInfoCollection = new List<ReferenceInfo>();
        }
        /// <summary>
        /// Gets or sets the reference info collection.
        /// </summary>
        /// <value>
        /// The reference info collection.
        /// </value>
        public List<ReferenceInfo> ReferenceInfoCollection { get; set; }
        /// <summary>
        /// Gets or sets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public string FirmWareVersion { get; set; }

        /// <summary>
        /// Gets or sets an external Family  Information value
        /// </summary>
        /// <value>The Family.</value>
        public string Family { get; set; }
    }

    /// <summary>
    /// Holds every family and firmware group, plus the family to preselect.
    /// </summary>
    [Serializable]
    public class FamilyFirmwareReferenceInfoCollection
    {
        public FamilyFirmwareReferenceInfoCollection()
        {
            // Starts empty for the same reason as ReferenceInfoCollection.
            FamilyFirmWareReferenceInfoCollObj = new List<FamilyFirmWareReferenceInfo>();
        }
        /// <summary>
        /// Gets or sets the reference info collection.
        /// </summary>
        /// <value>
        /// The reference info collection.
        /// </value>
        public List<FamilyFirmWareReferenceInfo> FamilyFirmWareReferenceInfoCollObj { get; set; }
        /// <summary>
        /// Gets or sets the default selected family.
        /// </summary>
        /// <value>The Family.</value>
        public string DefaultSelectedFamily { get; set; }

    }
}
