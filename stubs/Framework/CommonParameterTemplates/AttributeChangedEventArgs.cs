// Stand-in for the maker's DTM framework (parameter templates): which property of a device
// parameter changed.
using System;

namespace CommonParameterTemplates
{
    public class AttributeChangedEventArgs : EventArgs
    {
        public AttributeChangedEventArgs(string attributeName)
        {
            AttributeName = attributeName;
        }

        public string AttributeName { get; }
    }
}
