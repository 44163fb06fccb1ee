/*
 * Loads a serialized table of firmware groups per drive family and answers the topology panel's
 * queries against it. LoadReferenceDependancies fills the family-keyed mapping and has to succeed
 * first: until then the populate methods leave their lists untouched, the filters return null and
 * the lookups return empty results. Every query goes through Groups, which picks one family's
 * groups or all of them, and then References, which flattens those groups so that each reference
 * is listed once. Filter, Values and Convert then narrow, project or cross-map those references,
 * and a reference's firmware versions come from the pipe-separated version strings of the groups
 * that hold it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// The drive's reference table (data\TopologyFiles\ReferenceFilterConfiguration, a
    /// FamilyFirmwareReferenceInfoCollection stored with the binary formatter) and the filters the
    /// topology panel applies to it: by family, firmware, supply voltage, power (kW or HP), current,
    /// IP rating and country standard. An empty criterion matches every reference; the family "All"
    /// (or an empty family) matches every family.
    /// </summary>
    public class ReferenceFilterUtility
    {
        /// <summary>
        /// Family value that Groups treats like an empty family: it selects every group of every
        /// family.
        /// </summary>
        public const string AllFamilies = "All";
        /// <summary>
        /// Power units for Filter: only PowerInHp switches the comparison to the HP column;
        /// PowerInKw, like any other value, compares the kW column.
        /// </summary>
        public const string PowerInKw = "Power";
        public const string PowerInHp = "HP";
        /// <summary>
        /// Phase values for Filter: only SinglePhase selects the single-phase voltage column, and
        /// any other value, null included, selects the three-phase one.
        /// </summary>
        public const string ThreePhase = "ThreePhase";
        public const string SinglePhase = "SinglePhase";

        /// <summary>The table's firmware groups by family; null until a table is loaded.</summary>
        public Dictionary<string, List<FamilyFirmWareReferenceInfo>> FamilyFirmWareReferenceInfoMapping { get; private set; }

        /// <summary>The family the table preselects.</summary>
        public string DefaultSelectedFamily { get; private set; }

        public void LoadReferenceDependancies(string binaryConfigurationFilePath)
        {
            // Cleared before reading, so a file that fails to open, throws while deserializing or
            // holds another type leaves no table loaded rather than the previous one.
            FamilyFirmWareReferenceInfoMapping = null;
            FamilyFirmwareReferenceInfoCollection collection;
            using (var stream = File.Open(binaryConfigurationFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                collection = new BinaryFormatter().Deserialize(stream) as FamilyFirmwareReferenceInfoCollection;
            }
            // Wrong type: the mapping stays null and DefaultSelectedFamily keeps its previous
            // value.
            if (collection == null)
            {
                return;
            }
            DefaultSelectedFamily = collection.DefaultSelectedFamily;
            // Null groups are dropped and a null family is keyed as empty; since Groups maps an
            // empty family to all families, those groups are reached only through the all-families
            // view. Groups keep their file order within a family.
            FamilyFirmWareReferenceInfoMapping = collection.FamilyFirmWareReferenceInfoCollObj
                .Where(group => group != null)
                .GroupBy(group => group.Family ?? string.Empty)
                .ToDictionary(group => group.Key, group => group.ToList());
        }

        /// <summary>
        /// Eight-list form: fills the same lists as the full overload and discards the IP and
        /// country standard lists that overload computes.
        /// </summary>
        public void PopulateReferenceDependancies(string family, ref List<ReferenceInfo> refInfoList, ref List<string> powerList,
            ref List<string> singlePhaseVoltageList, ref List<string> threePhaseVoltageList, ref List<string> hpList,
            ref List<string> firmwareList, ref List<string> currentList)
        {
            List<string> ipList = null;
            List<string> countryStandardList = null;
            PopulateReferenceDependancies(family, ref refInfoList, ref powerList, ref singlePhaseVoltageList, ref threePhaseVoltageList,
                ref hpList, ref firmwareList, ref currentList, ref ipList, ref countryStandardList);
        }

        /// <summary>Fills the lists with the family's references and the distinct values of their ratings.</summary>
        public void PopulateReferenceDependancies(string family, ref List<ReferenceInfo> refInfoList, ref List<string> powerList,
            ref List<string> singlePhaseVoltageList, ref List<string> threePhaseVoltageList, ref List<string> hpList,
            ref List<string> firmwareList, ref List<string> currentList, ref List<string> ipList, ref List<string> countryStandardList)
        {
            // Nothing loaded: every ref argument keeps what the caller passed in.
            if (FamilyFirmWareReferenceInfoMapping == null)
            {
                return;
            }
            refInfoList = References(family).ToList();
            powerList = Values(refInfoList, r => r.Power);
            singlePhaseVoltageList = Values(refInfoList, r => r.SinglePhase);
            threePhaseVoltageList = Values(refInfoList, r => r.ThreePhase);
            hpList = Values(refInfoList, r => r.HP);
            // Taken from the family's groups rather than from refInfoList, so it lists the
            // versions of every group of the family.
            firmwareList = SetFirmwareVersionsBasedOnFamily(family);
            currentList = Values(refInfoList, r => r.Current);
            ipList = Values(refInfoList, r => r.IP);
            countryStandardList = Values(refInfoList, r => r.CountryStandard);
        }

        /// <summary>The firmware versions the family's references exist in.</summary>
        public List<string> SetFirmwareVersionsBasedOnFamily(string family)
        {
            // Versions keep first-seen order; for a family not in the table, or before a load, the
            // list is empty.
            return Groups(family).SelectMany(group => Versions(group.FirmWareVersion)).Distinct().ToList();
        }

        /// <summary>The firmware versions a reference exists in.</summary>
        public List<string> GetFirmWareListForReference(ReferenceInfo reference)
        {
            if (reference == null || FamilyFirmWareReferenceInfoMapping == null)
            {
                return new List<string>();
            }
            // Looks only in the groups of the reference's own Family (all families if that is
            // empty or null) and matches by Reference text, so a copy of the object still matches.
            // Example: a reference held in groups "A|B" and "B|C" gets A, B, C.
            return Groups(reference.Family)
                .Where(group => group.ReferenceInfoCollection.Any(r => r != null && r.Reference == reference.Reference))
                .SelectMany(group => Versions(group.FirmWareVersion)).Distinct().ToList();
        }

        /// <summary>
        /// All seven public filter methods pass their arguments straight to Filter; only the
        /// country standard and firmware forms add a criterion, and the others leave those two
        /// unset.
        /// </summary>
        public List<ReferenceInfo> SetFilterForFamily(string family, string voltage, string phase, string power, string powerUnit, string current, string ip)
        {
            return Filter(family, null, voltage, phase, power, powerUnit, current, ip, null);
        }

        public List<ReferenceInfo> SetReferencesBasedOnVoltage(string family, string voltage, string phase, string power, string powerUnit, string current, string ip)
        {
            return Filter(family, null, voltage, phase, power, powerUnit, current, ip, null);
        }

        public List<ReferenceInfo> SetReferencesBasedOnPower(string family, string voltage, string phase, string power, string powerUnit, string current, string ip)
        {
            return Filter(family, null, voltage, phase, power, powerUnit, current, ip, null);
        }

        public List<ReferenceInfo> SetReferencesBasedOnCurrent(string family, string voltage, string phase, string power, string powerUnit, string current, string ip)
        {
            return Filter(family, null, voltage, phase, power, powerUnit, current, ip, null);
        }

        public List<ReferenceInfo> SetReferencesBasedOnIp(string family, string voltage, string phase, string power, string powerUnit, string current, string ip)
        {
            return Filter(family, null, voltage, phase, power, powerUnit, current, ip, null);
        }

        public List<ReferenceInfo> SetReferencesBasedOnCountryStandard(string family, string voltage, string phase, string power, string powerUnit, string current, string ip, string countryStandard)
        {
            return Filter(family, null, voltage, phase, power, powerUnit, current, ip, countryStandard);
        }

        /// <summary>
        /// Firmware narrows the groups before the references are flattened, so a reference
        /// qualifies if any group holding it lists that version.
        /// </summary>
        public List<ReferenceInfo> SetReferencesBasedOnFirmware(string family, string firmware, string voltage, string phase, string power, string powerUnit, string current, string ip)
        {
            return Filter(family, firmware, voltage, phase, power, powerUnit, current, ip, null);
        }

        /// <summary>The kW rating of the references rated at the given HP; empty when none is.</summary>
        public string ToggleHPtokW(string hp)
        {
            return Convert(hp, r => r.HP, r => r.Power, false);
        }

        public string ToggleHPtokW690V(string hp)
        {
            return Convert(hp, r => r.HP, r => r.Power, true);
        }

        /// <summary>The HP rating of the references rated at the given kW; empty when none is.</summary>
        public string TogglekWtoHp(string kw)
        {
            return Convert(kw, r => r.Power, r => r.HP, false);
        }

        public string TogglekWtoHp690V(string kw)
        {
            return Convert(kw, r => r.Power, r => r.HP, true);
        }

        /// <summary>
        /// Before a load there are no groups, and an unknown family gives none rather than
        /// throwing.
        /// </summary>
        private IEnumerable<FamilyFirmWareReferenceInfo> Groups(string family)
        {
            if (FamilyFirmWareReferenceInfoMapping == null)
            {
                return Enumerable.Empty<FamilyFirmWareReferenceInfo>();
            }
            if (string.IsNullOrEmpty(family) || family == AllFamilies)
            {
                return FamilyFirmWareReferenceInfoMapping.Values.SelectMany(groups => groups);
            }
            List<FamilyFirmWareReferenceInfo> familyGroups;
            return FamilyFirmWareReferenceInfoMapping.TryGetValue(family, out familyGroups) ? familyGroups : Enumerable.Empty<FamilyFirmWareReferenceInfo>();
        }

        /// <summary>The family's references, each once (a reference stands in every firmware group it exists in).</summary>
        private IEnumerable<ReferenceInfo> References(string family, string firmware = null)
        {
            // GroupBy keeps the first occurrence, so the instance returned comes from the earliest
            // group in mapping order, and the result keeps that order.
            return Groups(family)
                .Where(group => string.IsNullOrEmpty(firmware) || Versions(group.FirmWareVersion).Contains(firmware))
                .SelectMany(group => group.ReferenceInfoCollection)
                .Where(reference => reference != null)
                .GroupBy(reference => reference.Reference)
                .Select(group => group.First());
        }

        private List<ReferenceInfo> Filter(string family, string firmware, string voltage, string phase, string power, string powerUnit,
            string current, string ip, string countryStandard)
        {
            if (FamilyFirmWareReferenceInfoMapping == null)
            {
                // Null, not an empty list, marks that no table is loaded.
                return null;
            }
            // Each criterion is an exact string match and is skipped when empty; the criteria
            // combine with AND. Example: voltage "380...480V" with phase null compares ThreePhase,
            // so a reference whose three-phase text is "380...480V" passes whatever its
            // single-phase value is.
            return References(family, firmware)
                .Where(r => string.IsNullOrEmpty(voltage) || (phase == SinglePhase ? r.SinglePhase : r.ThreePhase) == voltage)
                .Where(r => string.IsNullOrEmpty(power) || (powerUnit == PowerInHp ? r.HP : r.Power) == power)
                .Where(r => string.IsNullOrEmpty(current) || r.Current == current)
                .Where(r => string.IsNullOrEmpty(ip) || r.IP == ip)
                .Where(r => string.IsNullOrEmpty(countryStandard) || r.CountryStandard == countryStandard)
                .ToList();
        }

        /// <summary>
        /// The other rating of the first reference rated at the value: among the 600/690 V class
        /// references first for the 690V conversions, among the others first otherwise, then among all.
        /// </summary>
        private string Convert(string value, Func<ReferenceInfo, string> from, Func<ReferenceInfo, string> to, bool voltage690)
        {
            // Searches every family. Example: two references rated "1HP", the first with
            // three-phase "525...690V" and the second with "380...480V": ToggleHPtokW returns the
            // second's kW and ToggleHPtokW690V the first's; with only the first present, both
            // return it.
            var matches = References(AllFamilies).Where(r => from(r) == value).ToList();
            var match = matches.FirstOrDefault(r => Is690VClass(r) == voltage690) ?? matches.FirstOrDefault();
            // No match, or a match with no value in the target column, gives an empty string.
            return match == null ? string.Empty : to(match) ?? string.Empty;
        }

        private static bool Is690VClass(ReferenceInfo reference)
        {
            // Substring test on the three-phase text only; a reference with only a single-phase
            // voltage never counts as the 690 V class.
            var voltage = reference.ThreePhase ?? string.Empty;
            return voltage.Contains("600") || voltage.Contains("690");
        }

        private static List<string> Values(IEnumerable<ReferenceInfo> references, Func<ReferenceInfo, string> value)
        {
            // Null and empty values are dropped and duplicates are removed in first-seen order;
            // equality is ordinal, so "0.75kW" and "0.75 kW" both stay.
            return references.Select(value).Where(v => !string.IsNullOrEmpty(v)).Distinct().ToList();
        }

        /// <summary>A group's versions: "V1.1IEXX|V1.2IEXX" holds two; empty parts are skipped.</summary>
        private static IEnumerable<string> Versions(string firmWareVersion)
        {
            // Null gives no versions; "A||B" gives A and B. Parts are not trimmed.
            return (firmWareVersion ?? string.Empty).Split('|').Where(v => !string.IsNullOrEmpty(v));
        }
    }
}
