// Stand-in for the maker's DTM framework (diagnostics file decoder): the layout of a drive's diagnostics file.
using System.Collections.Generic;

namespace CommonDiagnosticsFileDecoder
{
    public interface IFileTemplate
    {
        IList<FileTemplateField> Fields { get; }
    }
}
