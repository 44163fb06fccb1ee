/*
 * Sets the reverse flag on the shared service tool. The background service includes it in each
 * command write until the forward service clears it. It returns false only when no service tool is
 * available.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service for the reverse order.
    /// </summary>
    public class NeraReverseCommandService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "ReverseCommandService";
        
        public NeraReverseCommandService(IArchitectureElement serviceOwner)
            : base("ReverseCommandService", serviceOwner) {
            
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = true;
            if (ServiceTool != null) {
                ServiceTool.ReverseOrder = true;
            } else {
                result = false;
            }
            return new object[] { result };
        }
    }
}
