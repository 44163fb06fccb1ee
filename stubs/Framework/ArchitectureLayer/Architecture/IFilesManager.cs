// Stand-in for the maker's DTM framework: the kernel's access to the DTM's data folder.
namespace ArchitectureLayer.Architecture
{
    public interface IFilesManager
    {
        string DataFolderAbsolutePath { get; }

        bool DataFolderZipped { get; }

        /// <summary>[0]: the extracted file, [1]: the folder to delete afterwards.</summary>
        string[] ExtractFileToIsoLatedStorage(string relativePath);

        void DeleteIsolatedStorageFile(string path);
    }
}
