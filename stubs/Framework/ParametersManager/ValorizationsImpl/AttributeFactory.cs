// Stand-in for the maker's DTM framework (parameter model): creates the attribute class that goes
// with a data type (UInt16Attribute, Int16EnumAttribute, UInt16MixedAttribute, RegisterUInt32Attribute, ...).
using System;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Descriptors.DataTypes.Mixed;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;

namespace ParametersManager.ValorizationsImpl
{
    public static class AttributeFactory
    {
        public static AttributeElement Create(string id, IDataType dataType, object initialValue = null, bool property = false)
        {
            if (property) return new PropertyElement(id, dataType, initialValue);
            var name = ScalarName(dataType.ValueType);
            switch (dataType)
            {
                case AbstractEnumType enumType:
                    return name != null
                        ? (AttributeElement)Activator.CreateInstance(Type.GetType("ParametersManager.Valorizations.Attributes.Enum." + name + "EnumAttribute"), id, enumType, initialValue)
                        : (AttributeElement)Activator.CreateInstance(typeof(EnumAttribute<>).MakeGenericType(dataType.ValueType), id, enumType, initialValue);
                case AbstractMixedType mixedType:
                    return name != null
                        ? (AttributeElement)Activator.CreateInstance(Type.GetType("ParametersManager.Valorizations.Attributes.Mixed." + name + "MixedAttribute"), id, mixedType, initialValue)
                        : new EnumAttributeElement(id, mixedType, initialValue);
                case EnumeratedDataType enumerated:
                    return new EnumAttributeElement(id, enumerated, initialValue);
                case GenericRegisterType _:
                    return name != null
                        ? (AttributeElement)Activator.CreateInstance(Type.GetType("ParametersManager.Valorizations.Attributes.Register" + name + "Attribute"), id, dataType, initialValue)
                        : new RegisterBaseAttribute(id, dataType, initialValue);
                case UInt16Type _: return new UInt16Attribute(id, dataType, initialValue);
                case Int16Type _: return new Int16Attribute(id, dataType, initialValue);
                case UInt32Type _: return new UInt32Attribute(id, dataType, initialValue);
                case Int32Type _: return new Int32Attribute(id, dataType, initialValue);
                case StringType _: return new StringAttribute(id, dataType, initialValue);
                case BooleanType _: return new BooleanAttribute(id, dataType, initialValue);
                case DoubleType _: return new DoubleAttribute(id, dataType, initialValue);
                case ListOfStringsType _: return new ListOfStringsAttribute(id, dataType, initialValue);
                default: return new AttributeElement(id, dataType, initialValue);
            }
        }

        private static string ScalarName(Type type)
        {
            if (type == typeof(ushort)) return "UInt16";
            if (type == typeof(short)) return "Int16";
            if (type == typeof(uint)) return "UInt32";
            if (type == typeof(int)) return "Int32";
            return null;
        }
    }
}
