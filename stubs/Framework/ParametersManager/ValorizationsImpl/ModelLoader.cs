// Stand-in for the maker's DTM framework (parameter model): reads a model from its XML description
// in data/ (Model > Configuration/Group > Parameter > Attribute, Enum values, File definitions).
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Descriptors.DataTypes.Mixed;

using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.ValorizationsImpl
{
    public static class ModelLoader
    {
        private static readonly string[] ParameterReserved = { "id", "class", "type", "value", "min", "max", "unit", "template" };

        public static ModelElement Load(XElement xml)
        {
            var model = new ModelElement((string)xml.Attribute("id"));
            var parameterClass = (string)xml.Attribute("parameterClass");
            LoadChildren(model, xml, parameterClass);
            foreach (var file in xml.Elements("File"))
            {
                var definition = new FileDefinition(model, (string)file.Attribute("key"), (string)file.Attribute("version") ?? "V1",
                    (string)file.Attribute("name"), (string)file.Attribute("encoder"));
                foreach (var item in file.Elements("Item"))
                {
                    definition.Paths.Add((string)item.Attribute("path"));
                }
                model.AddFile(definition);
            }
            // <ConfigurationRef id= path=/>: a configuration of the model also reached under another name, where the
            // reference stands (e.g. the current drive, "CFG#System_Current|CFG#Drive_Current", also as "CFG#Drive_Current").
            foreach (var reference in xml.Descendants("ConfigurationRef"))
            {
                var containerPath = string.Join("|", reference.Ancestors().TakeWhile(a => a != xml)
                    .Reverse().Select(a => (a.Name.LocalName == "Group" ? "GRP#" : "CFG#") + (string)a.Attribute("id")));
                var container = (containerPath.Length == 0 ? model : model.GetChild(containerPath)) as Element;
                var target = model.GetChild((string)reference.Attribute("path")) as Element;
                if (container != null && target != null)
                {
                    container.AddAlias("CFG", (string)reference.Attribute("id"), target);
                }
            }
            return model;
        }

        private static void LoadChildren(ContainerElement container, XElement xml, string parameterClass)
        {
            foreach (var child in xml.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "Configuration":
                        var configuration = new ConfigurationElement((string)child.Attribute("id"));
                        container.AddChild(configuration);
                        LoadChildren(configuration, child, parameterClass);
                        break;
                    case "Group":
                        var group = new GroupElement((string)child.Attribute("id"));
                        container.AddChild(group);
                        foreach (var reference in child.Elements("ParameterRef"))
                        {
                            group.AddReference((string)reference.Attribute("path"));
                        }
                        LoadChildren(group, child, parameterClass);
                        break;
                    case "Parameter":
                        container.AddChild(LoadParameter(child, parameterClass));
                        break;
                    case "Attribute":
                        container.AddChild(LoadAttribute(child, false));
                        break;
                }
            }
        }

        private static ParameterElement LoadParameter(XElement xml, string parameterClass)
        {
            var id = (string)xml.Attribute("id");
            var className = (string)xml.Attribute("class") ?? parameterClass;
            var parameter = className == null
                ? new ParameterElement(id)
                : (ParameterElement)Activator.CreateInstance(Type.GetType(className, true), id);
            parameter.TemplateId = (string)xml.Attribute("template");
            if (xml.Attribute("type") != null)
            {
                parameter.AddChild(LoadAttribute(xml, false, "Value"));
            }
            foreach (var extra in xml.Attributes().Where(a => !ParameterReserved.Contains(a.Name.LocalName)))
            {
                parameter.AddChild(new StringAttribute(extra.Name.LocalName, new StringType(), extra.Value));
            }
            foreach (var attribute in xml.Elements("Attribute"))
            {
                parameter.AddChild(LoadAttribute(attribute, false));
            }
            foreach (var link in xml.Elements("Link"))
            {
                parameter.LinkedAttributes[(string)link.Attribute("attribute")] = (string)link.Attribute("path");
            }
            return parameter;
        }

        private static AttributeElement LoadAttribute(XElement xml, bool property, string id = null)
        {
            id = id ?? (string)xml.Attribute("id");
            var dataType = CreateDataType((string)xml.Attribute("type") ?? "String");
            if (dataType is DataType typed)
            {
                typed.Unit = (string)xml.Attribute("unit");
                if (xml.Attribute("min") != null) typed.Min = typed.Parse((string)xml.Attribute("min"));
                if (xml.Attribute("max") != null) typed.Max = typed.Parse((string)xml.Attribute("max"));
            }
            if (dataType is EnumeratedDataType enumerated)
            {
                foreach (var value in xml.Elements("Enum"))
                {
                    enumerated.AddValue((string)value.Attribute("code"), (string)value.Attribute("value"), (string)value.Attribute("label"));
                }
            }
            var text = (string)xml.Attribute("value");
            var initial = text == null ? null : dataType.Parse(text);
            var attribute = AttributeFactory.Create(id, dataType, initial, property);
            foreach (var child in xml.Elements("Property"))
            {
                attribute.AddChild(LoadAttribute(child, true));
            }
            return attribute;
        }

        /// <summary>"UInt16", "Int32", "String", "Boolean", ...; "Enum:UInt16", "Mixed:Int16", "Register:UInt16".</summary>
        public static IDataType CreateDataType(string name)
        {
            var parts = name.Split(':');
            var scalar = parts[parts.Length - 1];
            var clr = ClrType(scalar);
            if (parts.Length == 1)
            {
                return (IDataType)Activator.CreateInstance(Type.GetType("ParametersManager.Descriptors.DataTypes." + scalar + "Type", true));
            }
            switch (parts[0])
            {
                case "Enum": return (IDataType)Activator.CreateInstance(typeof(EnumType<>).MakeGenericType(clr));
                case "Mixed": return (IDataType)Activator.CreateInstance(typeof(MixedType<>).MakeGenericType(clr));
                case "Register": return (IDataType)Activator.CreateInstance(typeof(RegisterDataTypeTemplate<>).MakeGenericType(clr));
                default: throw new FormatException("Unknown data type " + name);
            }
        }

        private static Type ClrType(string scalar)
        {
            switch (scalar)
            {
                case "UInt16": return typeof(ushort);
                case "Int16": return typeof(short);
                case "UInt32": return typeof(uint);
                case "Int32": return typeof(int);
                case "Byte": return typeof(byte);
                case "Int64": return typeof(long);
                case "UInt64": return typeof(ulong);
                case "String": return typeof(string);
                case "Boolean": return typeof(bool);
                case "Double": return typeof(double);
                default: return typeof(object);
            }
        }
    }
}
