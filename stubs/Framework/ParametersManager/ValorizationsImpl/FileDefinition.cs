// Stand-in for the maker's DTM framework (parameter model): a file a model defines (key, version,
// name, encoder class) and the attributes it holds, in order, by their path from the model.
using System.Collections.Generic;
using System.Linq;
using ParametersManager.Valorizations.Files;

namespace ParametersManager.ValorizationsImpl
{
    public class FileDefinition : IFileContent
    {
        private readonly ModelElement model;
        private readonly List<string> paths = new List<string>();

        public FileDefinition(ModelElement model, string key, string version, string name, string encoderClass)
        {
            this.model = model;
            Key = key;
            Version = version;
            Name = name ?? key;
            EncoderClass = encoderClass;
        }

        public string Key { get; }

        public string Version { get; }

        public string Name { get; }

        public string EncoderClass { get; }

        public IList<string> Paths { get { return paths; } }

        public string GetName()
        {
            return Name;
        }

        public string GetVersion()
        {
            return Version;
        }

        public IList<FileContentElement> GetContent()
        {
            return paths.Select(p => new FileContentElement(model, p)).ToList();
        }
    }
}
