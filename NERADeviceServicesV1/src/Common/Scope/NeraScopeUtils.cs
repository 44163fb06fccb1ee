using System;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace NeraDeviceServicesV1.Common
{
    /// <summary>
    /// What the scope needs to know of a recorded parameter's value attribute to read its raw points:
    /// whether the value is signed, how many bits it has, and whether it is a register (a bit field).
    /// </summary>
    public class NeraScopeUtils
    {
        /// <summary>True for a value of a signed type (Int16, Int32, their enumerations and mixed types).</summary>
        public bool IsAttributeSigned(IAttribute attribute)
        {
            Type type = attribute?.DataType?.ValueType;
            return type == typeof(short) || type == typeof(int) || type == typeof(long) || type == typeof(sbyte);
        }

        /// <summary>32 for a value of a 32-bit (or wider) type, else 16.</summary>
        public ushort GetBitnessOfAttribute(IAttribute attribute)
        {
            Type type = attribute?.DataType?.ValueType;
            return (ushort)(type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong) ? 32 : 16);
        }

        /// <summary>True for a register (bit field) value, which keeps its full raw value.</summary>
        public bool IsRegisteredParameter(IAttribute attribute)
        {
            return attribute is RegisterBaseAttribute || attribute?.DataType is GenericRegisterType;
        }
    }
}
