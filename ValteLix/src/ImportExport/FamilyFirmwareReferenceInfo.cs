/*
 * Serializable data holders that group firmware versions with lists of ReferenceInfo items: the
 * collection class owns a list of entries, and each entry pairs a firmware version string with its
 * own reference list.
 */
using ElviLia.TopologyPanel;
using System.Collections.Generic;

namespace ValteLix.ImportExport
{
    [System.Serializable]
    public class FamilyFirmwareReferenceInfoCollection
    {
        public FamilyFirmwareReferenceInfoCollection()
        {
            // Starts with an empty list so a new instance can be filled without a null check; the
            // public setter can still assign null.
            FamilyFirmWareReferenceInfoCollObj = new List<FamilyFirmWareReferenceInfo>();
        }

        public List<FamilyFirmWareReferenceInfo> FamilyFirmWareReferenceInfoCollObj
        {
            get;
            set;
        }
    }
    [System.Serializable]
    public class FamilyFirmWareReferenceInfo
    {
        public FamilyFirmWareReferenceInfo()
        {
            ReferenceInfoCollection = new List<ReferenceInfo>();
        }

        public List<ReferenceInfo> ReferenceInfoCollection
        {
            get;
            set;
        }
        public string FirmWareVersion
        {
            get;
            set;
        }
    }
}
