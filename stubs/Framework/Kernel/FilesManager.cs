// Stand-in for the maker's DTM framework: the DTM's data folder, laid beside the binaries
// (never zipped here, so nothing is extracted to isolated storage).
using System.IO;
using ArchitectureLayer.Architecture;

namespace Kernel
{
    public class FilesManager : IFilesManager
    {
        public FilesManager(string dataFolder)
        {
            DataFolderAbsolutePath = dataFolder;
        }

        public string DataFolderAbsolutePath { get; }

        public bool DataFolderZipped { get { return false; } }

        public string[] ExtractFileToIsoLatedStorage(string relativePath)
        {
            var path = Path.Combine(DataFolderAbsolutePath, (relativePath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar));
            return new[] { path, Path.GetDirectoryName(path) };
        }

        public void DeleteIsolatedStorageFile(string path)
        {
        }
    }
}
