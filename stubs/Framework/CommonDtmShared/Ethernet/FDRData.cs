// Stand-in for the maker's DTM framework: the state of one FDR panel control as the business presenter sends it to the
// panel (its choices, current value and the modified flags of the value).
namespace CommonDtmShared.Ethernet
{
    public class FDRData
    {
        public string uiControl;
        public object uiValue;
        public string currentValue;
        public bool currentBoolValue;
        public bool modifiedValue;
        public bool modifiedValueCv;
        public bool isDirectMode;
    }
}
