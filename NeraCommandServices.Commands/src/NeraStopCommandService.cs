using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;


namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service for the stop order.
    /// </summary>
    internal class NeraStopCommandService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "StopCommandService";
        
        /// <summary>
        /// SYNCHRONIZED_PARAM attribute path.
        /// </summary>
        private const string SYNCHRONIZED_PARAM_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        /// <summary>
        /// The NO_VALUE for SYNCHRONIZED_PARAM_PATH attribute.
        /// </summary>
        private const string NOT_SYNCHRONIZED_VALUE = "NO";

        /// <summary>
        /// The owner is handed to the base class; this service works only through the shared
        /// service tool.
        /// </summary>
        public NeraStopCommandService(IArchitectureElement serviceOwner)
            : base("StopCommandService", serviceOwner) {
            
        }

        /// <summary>
        /// Stop only clears the shared run order; the drive stops when the next background write
        /// sends it.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            var result = true;
            if (ServiceTool != null) {
                ServiceTool.RunOrder = false;
            } else {
                // False only when the shared service tool cannot be reached.
                result = false;
            }
            return new object[] { result };
        }
    }
}
