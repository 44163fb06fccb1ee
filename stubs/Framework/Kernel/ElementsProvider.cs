// Stand-in for the maker's DTM framework: the kernel's elements by id. "DRAROVO#..." ids name
// the same elements as the domain's own "NERA#..." ids.
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture.ElementsProvider;

namespace Kernel
{
    public class ElementsProvider : IElementsProvider
    {
        private const string OtherDomainPrefix = "DRAROVO#";
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();
        private readonly string domainPrefix;

        public ElementsProvider(string domainId)
        {
            domainPrefix = domainId + "#";
        }

        private string Normalize(string id)
        {
            id = id ?? string.Empty;
            return id.StartsWith(OtherDomainPrefix) ? domainPrefix + id.Substring(OtherDomainPrefix.Length) : id;
        }

        public T GetElement<T>(string id) where T : class
        {
            lock (elements)
            {
                elements.TryGetValue(Normalize(id), out var element);
                return element as T;
            }
        }

        public object GetElement(string id)
        {
            return GetElement<object>(id);
        }

        public IList<T> GetElements<T>() where T : class
        {
            lock (elements)
            {
                return elements.Values.OfType<T>().Distinct().ToList();
            }
        }

        public bool ContainsElement(string id)
        {
            lock (elements)
            {
                return elements.ContainsKey(Normalize(id));
            }
        }

        public void RegisterElement(string id, object element)
        {
            lock (elements)
            {
                elements[Normalize(id)] = element;
            }
        }

        public void UnregisterElement(string id)
        {
            lock (elements)
            {
                elements.Remove(Normalize(id));
            }
        }
    }
}
