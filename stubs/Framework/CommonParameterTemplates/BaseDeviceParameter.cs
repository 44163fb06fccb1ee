// Stand-in for the maker's DTM framework (parameter templates): a drive parameter of a device
// model; besides its Value it keeps per-configuration values as string attributes
// (Conf0Value, CusConf1Value, OemConf0Value, ...), converted with the Value's data type.
using System;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.ValorizationsImpl;

namespace CommonParameterTemplates
{
    public class BaseDeviceParameter : ParameterElement
    {
        public BaseDeviceParameter(string id)
            : base(id)
        {
        }

        protected IAttribute ValueAttribute { get { return GetAttribute("Value"); } }

        /// <summary>Raised when a displayed property (DisplayedValue, DisplayedConf0Value, ...) changes.</summary>
        public event AttributeChangedEventHandler AttributeChanged;

        protected void OnAttributeChanged(string attributeName)
        {
            AttributeChanged?.Invoke(this, new AttributeChangedEventArgs(attributeName));
        }

        /// <summary>Whether the parameter is hidden from the lists that show it.</summary>
        public bool Hidden { get; set; }

        private string displayedConf0Value;

        /// <summary>The configuration 0 value as displayed.</summary>
        public string DisplayedConf0Value
        {
            get { return displayedConf0Value; }
            set
            {
                if (displayedConf0Value == value) return;
                displayedConf0Value = value;
                OnAttributeChanged("DisplayedConf0Value");
            }
        }

        private string displayedUserFactoryValue;

        /// <summary>The user factory value as displayed.</summary>
        public string DisplayedUserFactoryValue
        {
            get { return displayedUserFactoryValue; }
            set
            {
                if (displayedUserFactoryValue == value) return;
                displayedUserFactoryValue = value;
                OnAttributeChanged("DisplayedUserFactoryValue");
            }
        }

        /// <summary>The bytes (little-endian) a value given as text has in the Value's data type.</summary>
        public byte[] ValueInBytes(string value)
        {
            var attribute = ValueAttribute;
            if (attribute == null || value == null) return null;
            try
            {
                return attribute.DataType.GetBytes(attribute.DataType.Parse(value));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A value (decoded from a file) as the text a configuration attribute keeps.</summary>
        public string BytesToString(object value)
        {
            var attribute = ValueAttribute;
            if (attribute == null) return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                return attribute.DataType.Format(attribute.DataType.Convert(value));
            }
            catch (Exception)
            {
                return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
