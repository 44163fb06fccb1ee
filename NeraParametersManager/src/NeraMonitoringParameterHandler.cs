/*
 * Supplies the monitoring handler with fixed names: two IO group names, three monitoring group
 * names, no parameter set for the display tab, and a list of monitored parameters that may be set
 * from the monitoring tab.
 */
using CommonDtmComponent;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmInterfaces;
using System.Collections.Generic;

namespace NeraParametersManager
{
    public class NeraMonitoringParameterHandler : DtmMonitoringParameterHandlerV2
    {
        /// <summary>
        /// Twenty-four parameter IDs. ListOfMonitoredSettingsParameters returns this same instance,
        /// so a caller that changes it changes every later result.
        /// </summary>
        private readonly List<string> MonitoredSettingsParamList = new List<string>
        {
            "RPI",
            "R1",
            "R2",
            "R3",
            "R4",
            "R5",
            "R6",
            "R60",
            "R61",
            "R62",
            "R63",
            "R64",
            "R65",
            "R66",
            "AO1",
            "AO2",
            "DO1",
            "DO11",
            "DO12",
            "PTO",
            "AIV1",
            "AIV2",
            "AIV3",
            "RLS"
        };
        #region Constructor
        /// <summary>
        /// Creates an instance for <see cref="NeraMonitoringParameterHandler"/>
        /// </summary>
        /// <param name="baseHandlerManager">Base Handler Manager object</param>
        public NeraMonitoringParameterHandler(IBaseHandlerManager baseHandlerManager)
           :base(baseHandlerManager)
        {

        }
        #endregion
        public override List<string> ListOfIOGroups
        {
            get
            {
                // A new list is built on each get, so changes made by a caller are not kept.
                return new List<string>
                {
                    "OperateIOSupportedParameters",
                    "OperateAllIOAnalogParameters"
                };
            }
        }

        /// <summary>
        /// OperateIOSupportedParameters appears both here and in ListOfIOGroups.
        /// </summary>
        public override List<string> MonitoringParameterGroups
        {
            get
            {
                return new List<string>
                {
                    "MonitoringParameterList",
                    "OperateMonitoringSupportedParameters",
                    "OperateIOSupportedParameters"
                };
            }
        }

        public override string MonitoringParametersForDisplayTab
        {
            get
            {
                // Returns null, so no parameter set is named for the display tab.
                return null;
            }
        }


        #region Overrides
        /// <summary>
        /// Gets the List of monitored parameters to be settable through monitoring tab
        /// </summary>
        public override List<string> ListOfMonitoredSettingsParameters
        {
            get { return this.MonitoredSettingsParamList; }
        }
        #endregion

    }
}
