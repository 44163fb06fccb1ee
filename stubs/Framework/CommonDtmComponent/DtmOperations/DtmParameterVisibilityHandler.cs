// Stand-in for the maker's DTM framework: shows or hides the drive's parameters as the
// interpreter says: each device parameter is registered by its mnemonic, then the mnemonics the
// interpreter reports as changed get their visibility again.
using System.Collections.Generic;
using CommonDtmInterfaces;
using CommonParameterTemplates;

namespace CommonDtmComponent.DtmOperations
{
    public class DtmParameterVisibilityHandler : DtmHandler, IDtmParameterVisibilityHandler
    {
        private readonly Dictionary<string, DeviceParameter> parametersByMnemo = new Dictionary<string, DeviceParameter>();

        public DtmParameterVisibilityHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public virtual List<string> MonitoringParametersGroups
        {
            get { return new List<string>(); }
        }

        public void InitializeParameterForVisibilityMgmt(DeviceParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }
            var mnemo = string.IsNullOrEmpty(parameter.Mnemo) ? parameter.Id : parameter.Mnemo;
            parametersByMnemo[mnemo] = parameter;
            UpdateVisibility(mnemo, parameter);
        }

        public void UpdateParametersVisibility(object sender, List<string> mnemos)
        {
            if (mnemos == null)
            {
                return;
            }
            foreach (var mnemo in mnemos)
            {
                if (mnemo != null && parametersByMnemo.TryGetValue(mnemo, out var parameter))
                {
                    UpdateVisibility(mnemo, parameter);
                }
            }
        }

        private void UpdateVisibility(string mnemo, DeviceParameter parameter)
        {
            var interpreter = BaseHandlerManager.DtmInterpreter;
            if (interpreter != null)
            {
                parameter.Visible = interpreter.GetParameterVisibility(mnemo);
            }
        }
    }
}
