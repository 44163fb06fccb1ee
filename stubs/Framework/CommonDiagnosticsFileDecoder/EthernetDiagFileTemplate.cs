// Stand-in for the maker's DTM framework (diagnostics file decoder): reads the layout of an Ethernet
// diagnostics file from the data folder: <FileStructure><Field key= offset= type= [length=]/>...</FileStructure>.
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace CommonDiagnosticsFileDecoder
{
    public class EthernetDiagFileTemplate
    {
        private Template template;

        public void CreateFileStructureTemplate(string xmlFilePath)
        {
            template = new Template();
            foreach (var field in XDocument.Load(xmlFilePath).Root.Elements("Field"))
            {
                template.Fields.Add(new FileTemplateField
                {
                    Key = (string)field.Attribute("key"),
                    Offset = int.Parse((string)field.Attribute("offset"), CultureInfo.InvariantCulture),
                    Type = (string)field.Attribute("type"),
                    Length = (int?)field.Attribute("length") ?? 0
                });
            }
        }

        public IFileTemplate GetFileTemplate()
        {
            return template;
        }

        private class Template : IFileTemplate
        {
            public IList<FileTemplateField> Fields { get; } = new List<FileTemplateField>();
        }
    }
}
