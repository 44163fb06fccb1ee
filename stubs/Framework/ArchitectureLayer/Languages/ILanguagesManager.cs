// Stand-in for the maker's DTM framework: the languages manager, an element of the kernel that knows the language the
// DTM shows (its id, e.g. "1033").
namespace ArchitectureLayer.Languages
{
    public interface ILanguagesManager
    {
        string GetCurrentLanguageId();
    }
}
