/*
 * A serializable record that pairs a family name and a firmware version with its references;
 * construction starts the list empty, not null.
 */
using System.Collections.Generic;

namespace MimeRa.Services
{
     [System.Serializable]
     public class FamilyFirmWareReferenceInfo
    {
        public FamilyFirmWareReferenceInfo()
        {
            ReferenceInfoCollection = new List<ReferenceInfo>();
        }

        public List<ReferenceInfo> ReferenceInfoCollection { get; set; }

        public string FirmWareVersion { get; set; }

        public string Family { get; set; }
    }
}
