/*
 * The serializable root of the reference data: family and firmware entries plus the default family
 * name, with the entry list starting empty on construction.
 */
using System.Collections.Generic;

namespace MimeRa.Services
{
    [System.Serializable]
    public class FamilyFirmwareReferenceInfoCollection
    {
        public FamilyFirmwareReferenceInfoCollection()
        {
            FamilyFirmWareReferenceInfoCollObj = new List<FamilyFirmWareReferenceInfo>();
        }

        public List<FamilyFirmWareReferenceInfo> FamilyFirmWareReferenceInfoCollObj { get; set; }


        public string DefaultSelectedFamily { get; set; }
    }
}
