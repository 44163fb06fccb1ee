/*
 * Sets the run flag on the shared service tool. The background service sends it on each command
 * write until the stop service clears it. It returns false only when no service tool is available,
 * and nothing is sent to the drive here.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service for the run order.
    /// </summary>
    public class NeraRunCommandService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "RunCommandService";
        
        public NeraRunCommandService(IArchitectureElement serviceOwner)
            : base("RunCommandService", serviceOwner) {
            
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = true;
            if (ServiceTool != null) {
                ServiceTool.RunOrder = true;
            } else {
                result = false;
            }
            return new object[] { result };
        }
    }
}
