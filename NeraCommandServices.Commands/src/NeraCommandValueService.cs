/*
 * DoExecute ignores its arguments and always returns a one-element array holding true, with no
 * communication. The device references set up by the base constructor go unused here.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Command value service; always reports success.
    /// </summary>
    public class NeraCommandValueService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "CommandValueService";
        public NeraCommandValueService(IArchitectureElement serviceOwner)
            : base("CommandValueService", serviceOwner)
        {

        }

        protected override object[] DoExecute(params object[] arguments)
        {           
            return new object[] { true };
        }
    }
}
