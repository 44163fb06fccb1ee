// Stand-in for the maker's DTM framework: a text box showing one model value: the attribute (AttributeName, "Value" when empty) of a
// parameter (ParameterName) of a configuration (ConfigurationName) of the drive's parameter model, or the attribute
// at FullPath; a diagnostic panel (DiagCommonPanel) fills it with the value its business presenter sends.
using System.Windows.Forms;

namespace CommonDtmControls
{
    public class DtmTextControl : TextBox
    {
        public string ConfigurationName { get; set; }

        public string ParameterName { get; set; }

        public string AttributeName { get; set; }

        public string FullPath { get; set; }
    }
}
