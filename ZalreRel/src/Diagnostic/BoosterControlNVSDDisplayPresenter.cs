/*
 * Streams a four-series trace, RPC, RPF, MPSN and MPAN, to the HMI every two seconds while the
 * panel has tracing switched on. Parameters and their "mbAddress" values are resolved once at
 * initialization; the timer starts disabled and the "StartOrStopTrace" action toggles it. On each
 * tick the four addresses are read from the device in a single "ReadParamsNonCons" call and
 * translated to display values, but the RPC series is replaced by the value stored in the model's
 * MSMonitorConf configuration. Each sample is sent with the current time as an "UpdateTrace"
 * event; ReleasePresenter stops and drops the timer.
 */
using NeraSketchViewCommon;
using DD.ProtMgr.Architecture;
using DriveTransportServices.DriveTransportTypes;
using System;
using ParametersManager.Services;
using System.Collections.Generic;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
    using System.Timers;

namespace ZalreRel.Diagnostic
{
    public class BoosterControlNVSDDisplayPresenter : CommonDtmPresenter.Diag.DiagCommonPresenter
    {
        /// <summary>
        /// Position matters: index 0 RPC, 1 RPF, 2 MPSN, 3 MPAN, matching parameterAddresses and
        /// the order of the read results.
        /// </summary>
        private readonly List<IParameter> traceParameter = new List<IParameter>(4);
        private System.Timers.Timer timer;

        private object[] parameterAddresses;

        public override bool InitializePresenter(string id)
        {
            bool result = base.InitializePresenter(id);
            GerParameterAddressesForTracing();

            // Disabled at creation so nothing is read before the HMI starts a trace; the 2000 ms
            // Elapsed handler runs on a thread-pool thread.
            timer = new System.Timers.Timer(2000d) { Enabled = false };
            timer.Elapsed += OnTimer_Elapsed;

            return result;
        }

        public override bool ReleasePresenter()
        {
            bool result = base.ReleasePresenter();

            if (timer != null)
                timer.Enabled = false;
            timer = null;

            return result;
        }

        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(KernelInterfaces.Techno.UiRequestMessage request)
        {
            KernelInterfaces.Techno.UiResponseMessage response;

            UIMessagesLibrary.UISpecificMessages.PerformActionRqst performActionRqst = request as UIMessagesLibrary.UISpecificMessages.PerformActionRqst;
            // Any other action, a non-action request or null is passed to the base; Arguments must
            // be a boxed bool or the cast throws InvalidCastException.
            if (performActionRqst != null && "StartOrStopTrace".Equals(performActionRqst.ActionId))
            {
                StartOrStopTrace((bool)performActionRqst.Arguments);
                response = new UIMessagesLibrary.UISpecificMessages.PerformActionRspExt(panelId) { Success = true };
            }
            else
            {
                response = base.TreatCurrentRequest(request);
            }

            return response;
        }

        private void GerParameterAddressesForTracing()
        {
            if (DeviceModel != null)
            {
                parameterAddresses = new object[4];
                IConfiguration ram = DeviceModel.GetConfiguration("RAM");
                if (ram != null)
                {
                    traceParameter.Add(ram.GetParameter("RPC"));
                    traceParameter.Add(ram.GetParameter("RPF"));
                    traceParameter.Add(ram.GetParameter("MPSN"));
                    traceParameter.Add(ram.GetParameter("MPAN"));

                    parameterAddresses[0] = traceParameter[0].GetAttribute("mbAddress").AsObject();
                    parameterAddresses[1] = traceParameter[1].GetAttribute("mbAddress").AsObject();
                    parameterAddresses[2] = traceParameter[2].GetAttribute("mbAddress").AsObject();
                    parameterAddresses[3] = traceParameter[3].GetAttribute("mbAddress").AsObject();
                }
            }
        }

        private void StartOrStopTrace(bool start)
        {
            if (timer != null)
                timer.Enabled = start;
        }

        /// <summary>
        /// Read the database model the MSMonitorConf configuration and MAST parameter
        /// </summary>
        private double GetRPCFromMSMonitorService()
        {
            // Stays 0 when the configuration is absent, no parameter matches, the attribute is
            // empty, or its first token is not a number.
            double rpfMonitorValue = 0;
            IConfiguration configuration = DeviceModel.GetConfiguration("MSMonitorConf");
            if (configuration != null)
            {
                IParameter parameter = null;
                // The first parameter whose "MS_Device_MPDT" equals "MAST" or "MAST1" exactly,
                // case-sensitively, is used; later matches are ignored.
                foreach (IParameter param in configuration.GetParameters())
                {
                    string value = param.GetAttributeValue("MS_Device_MPDT");
                    if (value != null)
                    {
                        if (value.Equals("MAST") || value.Equals("MAST1"))
                        {
                            parameter = param;
                            break;
                        }
                    }
                }

                if (parameter != null)
                {
                    string rpfMonitorString = parameter.GetAttributeValue("MS_Device_RPC");
                    if (!string.IsNullOrEmpty(rpfMonitorString))
                    {
                        // Only the leading token is parsed, so a stored "1500 rpm" yields 1500.
                        string[] stringArray = rpfMonitorString.Split(' ');
                        // TryParse uses the current culture and sets rpfMonitorValue to 0 when
                        // parsing fails.
                        if (stringArray.Length >= 1)
                            double.TryParse(stringArray[0], out rpfMonitorValue);
                    }
                }
            }
            return rpfMonitorValue;
        }

        private void OnTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            double[] parameterValues = GetParameterValuesFromDevice();
            // Null means a timeout or failed read, and then no sample is sent at all, not even the
            // model-based RPC value.
            if (parameterValues != null && parameterValues.Length == 4)
            {
                NvsdTraceData trace = new NvsdTraceData() { Y = new Dictionary<string, double>(4) };
                trace.X = DateTime.Now;
                // RPC is taken from the model on every tick instead of from parameterValues[0], so
                // this series shows the stored monitor setting.
                trace.Y["RPC"] = GetRPCFromMSMonitorService();
                trace.Y["RPF"] = parameterValues[1];
                trace.Y["MPSN"] = parameterValues[2];
                trace.Y["MPAN"] = parameterValues[3];
                
                UIMessagesLibrary.UISpecificMessages.EventInfo info = new UIMessagesLibrary.UISpecificMessages.EventInfo(panelId) { InfoId = "UpdateTrace", Value = trace };
                NotifyHMIEventOccured(new UIMessagesLibrary.UISpecificMessages.EventInfo[] { info });
            }
        }

        private double[] GetParameterValuesFromDevice()
        {
            double[] result = null;

            if (DeviceBrick != null && DeviceBrick.ProtocolsManager != null && !DeviceBrick.ProtocolsManager.IsInTimeout())
            {
                // Read the traceParameter
                object[] responses = DeviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", parameterAddresses);

                // The read counts as successful only when the answer has exactly two items, a true
                // bool first and the ReadParamResult array second.
                if (responses != null && responses.Length == 2 && responses[0] is bool && (bool)responses[0])
                {
                    ReadParamResult[] readParamResults = (ReadParamResult[])responses[1];

                    if (readParamResults != null && readParamResults.Length == 4)
                    {
                        // Entries start at 0 and stay 0 when the parameter is null, the
                        // translation returns null or its text does not parse, so a failed value
                        // looks like a zero reading.
                        result = new double[4];

                        for (int k = 0; k < readParamResults.Length; k++)
                        {
                            IParameter parameter = traceParameter[k];
                            if (parameter != null)
                            {
                                IExtendedAttribute attribute = parameter.GetAttribute("Value");
                                // Each raw reading is handed to the TranslateFrom service as text
                                // with the parameter's "Value" attribute; answer[0] is expected to
                                // be the translated string.
                                object[] answer = DeviceBrick.Kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.TranslateFrom, attribute, readParamResults[k].value.ToString() });

                                if (answer != null)
                                {
                                    string transformResult = answer[0] as string;
                                    double transformValueRet;
                                    if ((transformResult != null) && double.TryParse(transformResult, out transformValueRet))
                                        result[k] = transformValueRet;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
