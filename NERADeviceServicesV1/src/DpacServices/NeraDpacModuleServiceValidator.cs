namespace NERADeviceServicesV1.DpacServices
{
    using System.Collections.Generic;
    using ArchitectureLayer.Architecture;
    using CommonDtmServices.DPACServices;

    /// <summary> 
    /// NERASpecific validatore service
    /// </summary>
    class NeraDpacModuleServiceValidator : DpacModuleValidaterService
    {
        #region Fields
        /// <summary>
        /// Blacklisted Panel ID
        /// </summary>
        private List<string> blackListedPanelIDs = new List<string> { "SntpAdvancedPanel" };
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NeraDpacModuleServiceValidator" /> class.
        /// </summary>
        /// <param name="serviceOwner">IDevice brick element</param>
        public NeraDpacModuleServiceValidator(IArchitectureElement serviceOwner)
            : base(serviceOwner)
        {
        }

        /// <summary>
        /// Gets black listed Panel ID
        /// </summary>
        protected override List<string> BlackListedPanelIDs
        {
            // Returns the live list, so a change made by a caller changes which panels are hidden
            // for this validator.
            get { return this.blackListedPanelIDs; }
        }
    }
}
