// Stand-in for the maker's DTM framework (parameter model): a file the model defines: its name and the ordered
// elements (attributes) its encoder writes.
using System.Collections.Generic;

namespace ParametersManager.Valorizations.Files
{
    public interface IFileContent
    {
        string GetName();

        string GetVersion();

        IList<FileContentElement> GetContent();
    }
}
