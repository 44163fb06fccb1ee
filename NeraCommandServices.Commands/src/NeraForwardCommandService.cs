/*
 * Clears the reverse flag on the shared service tool, so the background service's next command
 * write sends a forward order. It returns false only when no service tool is available, and
 * nothing is sent to the drive here.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service for the forward order.
    /// </summary>
    internal class NeraForwardCommandService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "ForwardCommandService";
        
        public NeraForwardCommandService(IArchitectureElement serviceOwner)
            : base("ForwardCommandService", serviceOwner) {
            
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = true;
            if (ServiceTool != null) {
                ServiceTool.ReverseOrder = false;
            } else {
                result = false;
            }
            return new object[] { result };
        }
    }
}
