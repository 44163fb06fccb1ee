// Stand-in for the maker's tools library: XML buffers written into a StringBuilder.
using System.Text;
using System.Xml;

namespace Tools.Xml
{
    public static class Writing
    {
        /// <summary>An XML writer into the builder; without declaration when omitDeclaration, indented when indent.</summary>
        public static XmlWriter CreateXmlWriter(bool omitDeclaration, bool indent, StringBuilder output)
        {
            var settings = new XmlWriterSettings { OmitXmlDeclaration = omitDeclaration, Indent = indent };
            return XmlWriter.Create(output, settings);
        }

        public static void StartBuffer(XmlWriter writer, string rootName)
        {
            writer.WriteStartElement(rootName);
        }

        public static void CloseBuffer(XmlWriter writer)
        {
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
        }
    }
}
