// Stand-in for the maker's DTM framework (parameter model): one element of a file's content: an attribute of the
// model named by its path.
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Files
{
    public class FileContentElement
    {
        private readonly IElement root;

        public FileContentElement(IElement root, string path)
        {
            this.root = root;
            Path = path;
        }

        /// <summary>Path of the attribute from the model ("CFG#A|PRM#B|ATB#Value").</summary>
        public string Path { get; }

        public IAttribute GetAttribute()
        {
            return root?.GetChild(Path) as IAttribute;
        }

        public IElement GetElement()
        {
            return root?.GetChild(Path);
        }
    }
}
