// Stand-in for the maker's DTM framework (parameter model): the data type of an attribute: conversion, text,
// bytes, range.
using System;

namespace ParametersManager.Descriptors.DataTypes
{
    public interface IDataType : ParametersManager.GeneratedTypes.Attributes.DataTypeId
    {
        string Name { get; }

        Type ValueType { get; }

        object DefaultValue { get; }

        /// <summary>The value as this type's value type; throws when it can't be converted.</summary>
        object Convert(object value);

        object Parse(string text);

        string Format(object value);

        string Display(object value);

        byte[] GetBytes(object value);

        bool IsInRange(object value);
    }
}
