// Stand-in for the maker's DTM framework (parameter model): base of the file encoders a model
// names for its files; the model calls EncodeContent, CanWriteData, WriteInFile and
// ValidateFileContent with the file's content.
using ArchitectureLayer.Architecture;
using KernelInterfaces.Techno;

namespace ParametersManager.Valorizations.Files
{
    public abstract class FileEncoder
    {
        protected IKernel kernel;

        protected FileEncoder()
        {
            kernel = Environment.ApplicationContext.ApplicationContextManager.Kernel;
        }

        public IKernel Kernel
        {
            get { return kernel; }
            set { kernel = value; }
        }

        public virtual byte[] EncodeContent(IFileContent fileToEncode)
        {
            return null;
        }

        public virtual byte[] EncodeContent(IFileContent fileToEncode, string confName)
        {
            return EncodeContent(fileToEncode);
        }

        public virtual byte[] EncodeContent(IFileContent fileToEncode, string confName, object[] arguments)
        {
            return EncodeContent(fileToEncode, confName);
        }

        public virtual bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
            return true;
        }

        public virtual void WriteInFile(IFileContent fileToEncode, byte[] fileData)
        {
        }

        public virtual void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            WriteInFile(fileToEncode, fileData);
        }

        public virtual TypeOfDatasetChange ValidateFileContent(IFileContent fileToEncode, byte[] fileData, string configName)
        {
            return TypeOfDatasetChange.NoChange;
        }
    }
}
