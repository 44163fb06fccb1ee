// Stand-in for the maker's DTM framework: the kernel's registry of elements by id.
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture.ElementsProvider
{
    public interface IElementsProvider
    {
        T GetElement<T>(string id) where T : class;

        object GetElement(string id);

        IList<T> GetElements<T>() where T : class;

        bool ContainsElement(string id);

        void RegisterElement(string id, object element);

        void UnregisterElement(string id);
    }
}
