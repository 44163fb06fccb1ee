using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture;
using ElviLia.TopologyPanel;

namespace ValteLix.src.ImportExport
{
    /// <summary>
    /// The references of the drive's reference table (data\TopologyFiles\ReferenceFilterConfiguration) that an imported
    /// package's identification fits: the package's calibre code (NCV), voltage code (VCAL) and family. SetDataFromImport
    /// takes a single match as the topology's reference and lets the user choose among several.
    /// </summary>
    public class ReferenceInfoCollectionSearch
    {
        private const string ReferenceFilterConfigurationFilePath = @"data\TopologyFiles\ReferenceFilterConfiguration";

        /// <summary>The matching references by reference name, each once (a reference stands in every firmware group it
        /// exists in); empty when none fits.</summary>
        public Dictionary<string, ReferenceInfo> PopulateReferences(IKernel kernel, string ncv, string family, string vcal)
        {
            var configPath = kernel.FilesManager.DataFolderZipped
                ? kernel.FilesManager.ExtractFileToIsoLatedStorage(ReferenceFilterConfigurationFilePath)[0]
                : kernel.GetFullAbsoluteDataPath(null, ReferenceFilterConfigurationFilePath);
            var table = new ReferenceFilterUtility();
            table.LoadReferenceDependancies(configPath);
            var references = new Dictionary<string, ReferenceInfo>();
            List<FamilyFirmWareReferenceInfo> groups;
            if (table.FamilyFirmWareReferenceInfoMapping == null || !table.FamilyFirmWareReferenceInfoMapping.TryGetValue(family ?? string.Empty, out groups))
            {
                return references;
            }
            foreach (var reference in groups.SelectMany(group => group.ReferenceInfoCollection))
            {
                if (reference != null && reference.NCV == ncv && reference.VCAL == vcal && !references.ContainsKey(reference.Reference))
                {
                    references.Add(reference.Reference, reference);
                }
            }
            return references;
        }
    }
}
