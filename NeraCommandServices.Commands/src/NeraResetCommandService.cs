/*
 * Sets the reset flag on the shared service tool. The background service sends it with its next
 * command write and then clears it, so one call produces one reset. It returns false only when no
 * service tool is available.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;


namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service for the reset order.
    /// </summary>
    internal class NeraResetCommandService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "ResetCommandService";
        
        public NeraResetCommandService(IArchitectureElement serviceOwner)
            : base("ResetCommandService", serviceOwner) {
            
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = true;
            if (ServiceTool != null) {
                ServiceTool.ResetOrder = true;
            } else {
                result = false;
            }
            return new object[] { result };
        }
    }
}
