// Stand-in for the maker's DTM framework (parameter model): base of the model's elements; children
// are found by "PFX#id" path segments (ids compare without case).
using System;
using System.Collections.Generic;
using System.Linq;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;

namespace ParametersManager.ValorizationsImpl
{
    public abstract class Element : IElement
    {
        private readonly List<Element> children = new List<Element>();
        private readonly Dictionary<string, Element> index = new Dictionary<string, Element>(StringComparer.OrdinalIgnoreCase);

        protected Element(string id)
        {
            Id = id;
        }

        public string Id { get; protected set; }

        public IElement Parent { get; private set; }

        /// <summary>Path segment prefix: MDL, CFG, GRP, PRM, ATB or PPT.</summary>
        public abstract string Prefix { get; }

        public virtual string Path
        {
            get { return Parent == null ? Prefix + "#" + Id : Parent.Path + "|" + Prefix + "#" + Id; }
        }

        public string PMId { get { return Brick?.Id; } }

        public ModelElement Model
        {
            get
            {
                IElement element = this;
                while (element != null && !(element is ModelElement)) element = element.Parent;
                return element as ModelElement;
            }
        }

        public virtual ParametersManagerBrick Brick { get { return Model?.Brick; } }

        public IList<Element> Children { get { return children; } }

        public virtual void AddChild(Element child)
        {
            child.Parent = this;
            children.Add(child);
            index[child.Prefix + "#" + child.Id] = child;
        }

        /// <summary>Makes an element reachable from this one under a second id too: the same element, not a copy.</summary>
        public void AddAlias(string prefix, string id, Element element)
        {
            index[prefix + "#" + id] = element;
        }

        public Element FindChild(string prefix, string id)
        {
            if (id == null) return null;
            if (prefix == null)
            {
                return children.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
            }
            index.TryGetValue(prefix + "#" + id, out var child);
            return child;
        }

        /// <summary>The child a path segment names ("PRM#X", or a bare id).</summary>
        protected virtual IElement ResolveSegment(string prefix, string id)
        {
            return FindChild(prefix, id);
        }

        public IElement GetChild(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath)) return null;
            IElement current = this;
            foreach (var segment in relativePath.Split('|'))
            {
                if (segment.Length == 0) continue;
                var element = current as Element;
                if (element == null) return null;
                var sharp = segment.IndexOf('#');
                current = sharp < 0
                    ? element.ResolveSegment(null, segment)
                    : element.ResolveSegment(segment.Substring(0, sharp), segment.Substring(sharp + 1));
                if (current == null) return null;
            }
            return current;
        }

        protected IList<T> ChildrenOf<T>(string prefix) where T : class
        {
            return children.Where(c => c.Prefix == prefix).OfType<T>().ToList();
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
