/*
 * Reports a connection type string for the owning device, derived from the EFW1 parameter.
 * DoExecute reads the Value attribute of EFW1 in the RAM configuration of the DeviceParameters
 * model and returns a one-element array. It holds "UAP0" when the value equals DPAC_EFW1_VALUE and
 * "IPCL" for any other non-empty value. It holds an empty string when the value is empty or any
 * step of the lookup is missing.
 */
using System.Runtime.CompilerServices;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;

namespace JalteMex
{
    public class NeraEthernetIdentifierService : SynchronousService
    {
        private readonly IDeviceBrick deviceBrick;
        private const string DPAC_EFW1_VALUE = "9";

        public NeraEthernetIdentifierService(IDeviceBrick serviceOwner) : base("NeraEthernetIdentifierService", serviceOwner)
        {
            // A null owner leaves deviceBrick null, and the parameter lookup then returns null.
            if (serviceOwner != null) deviceBrick = serviceOwner;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            string connectionType = string.Empty;
            // Any exception from the lookup is swallowed, leaving connectionType as the empty
            // string.
            try
            {
                string efw1Value = GetEFWIParameterValue();
                if (!string.IsNullOrEmpty(efw1Value))
                {
                    if (string.Equals(efw1Value, DPAC_EFW1_VALUE, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        connectionType = "UAP0";
                    }
                    else
                    {
                        connectionType = "IPCL";
                    }
                }
            }
            catch (System.Exception)
            {

            }
            return new object[] { connectionType };
        }

        /// <summary>
        /// Walks model, configuration, parameter and attribute in turn, and returns null at the
        /// first missing level, including a null device or parameters manager.
        /// </summary>
        private string GetEFWIParameterValue()
        {
            var eFWModel = deviceBrick?.ParametersManager?.GetModel("DeviceParameters");
            if (eFWModel == null)
            {
                return null;
            }

            var eFWConfig = eFWModel.GetConfiguration("RAM");
            if (eFWConfig == null)
            {
                return null;
            }

            var eFWParam = eFWConfig.GetParameter("EFW1");
            if (eFWParam == null)
            {
                return null;
            }

            var eFWAttribute = eFWParam.GetAttribute("Value");
            if (eFWAttribute == null)
            {
                return null;
            }

            return eFWAttribute.AsString();
        }
    }
}
