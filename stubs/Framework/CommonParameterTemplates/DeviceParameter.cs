// Stand-in for the maker's DTM framework (parameter templates): a drive parameter with its
// description attributes (Address, Mnemonic, Unit, ...).
namespace CommonParameterTemplates
{
    public class DeviceParameter : BaseDeviceParameter
    {
        public DeviceParameter(string id)
            : base(id)
        {
        }

        private string mnemo;

        /// <summary>The drive's mnemonic of the parameter (its Mnemo attribute, else its id, until the interpreter gives it).</summary>
        public string Mnemo
        {
            get { return mnemo ?? GetAttributeValue("Mnemo") ?? Id; }
            set { mnemo = value; }
        }

        public string UnitLabel { get; set; }

        public string ShortLabel { get; set; }

        public string LongLabel { get; set; }

        private string displayedValue;

        public string DisplayedValue
        {
            get { return displayedValue; }
            set
            {
                if (displayedValue == value) return;
                displayedValue = value;
                OnAttributeChanged("DisplayedValue");
            }
        }

        private string displayedFactoryValue;

        public string DisplayedFactoryValue
        {
            get { return displayedFactoryValue; }
            set
            {
                if (displayedFactoryValue == value) return;
                displayedFactoryValue = value;
                OnAttributeChanged("DisplayedFactoryValue");
            }
        }

        private string displayedMinValue;

        public string DisplayedMinValue
        {
            get { return displayedMinValue; }
            set
            {
                if (displayedMinValue == value) return;
                displayedMinValue = value;
                OnAttributeChanged("DisplayedMinValue");
            }
        }

        private string displayedMaxValue;

        public string DisplayedMaxValue
        {
            get { return displayedMaxValue; }
            set
            {
                if (displayedMaxValue == value) return;
                displayedMaxValue = value;
                OnAttributeChanged("DisplayedMaxValue");
            }
        }

        public bool GatingOffStatus { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>Whether attributes of this parameter are linked to another parameter's (none in this model).</summary>
        public bool HasLinkedAttributes()
        {
            return false;
        }
    }
}
