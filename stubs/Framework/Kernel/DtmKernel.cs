// Stand-in for the maker's DTM framework: the kernel the frame creates for the DTM.
using System;
using System.IO;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Architecture.ElementsProvider;
using ArchitectureLayer.Services;
using KernelInterfaces.Architecture;

namespace Kernel
{
    public class DtmKernel : IKernel
    {
        public DtmKernel(string domainId, string binPath = null)
        {
            DomainId = domainId;
            BinPath = binPath ?? AppDomain.CurrentDomain.BaseDirectory;
            ElementsProvider = new ElementsProvider(domainId);
            ServicesManager = new ServicesManager();
            FilesManager = new FilesManager(Path.Combine(BinPath, "data"));
        }

        public string BinPath { get; }

        public string DomainId { get; }

        public DtmMode DtmMode { get; set; }

        public UserLevel UserLevel { get; set; }

        public bool IsControlInterface { get; set; }

        public bool IsControlInterfacePlus { get; set; }

        public IElementsProvider ElementsProvider { get; }

        public IServicesManager ServicesManager { get; }

        public IFilesManager FilesManager { get; }

        public string GetFullAbsoluteBinPath(string relativePath)
        {
            return Combine(BinPath, relativePath);
        }

        public string GetFullAbsoluteDataPath(string relativePath)
        {
            return Combine(FilesManager.DataFolderAbsolutePath, StripDataFolder(relativePath));
        }

        public string GetFullAbsoluteDataPath(IArchitectureElement owner, string relativePath)
        {
            return GetFullAbsoluteDataPath(relativePath);
        }

        private static string StripDataFolder(string relativePath)
        {
            var path = (relativePath ?? string.Empty).Replace('\\', '/').TrimStart('/');
            return path.StartsWith("data/", StringComparison.OrdinalIgnoreCase) ? path.Substring(5) : path;
        }

        private static string Combine(string root, string relativePath)
        {
            var path = (relativePath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
            return Path.Combine(root, path);
        }
    }
}
