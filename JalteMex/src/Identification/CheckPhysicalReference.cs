/*
 * Provides a synchronous service whose execution ignores its arguments and returns a one-element
 * result holding true.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;

namespace JalteMex.Identification
{
    [DefaultService(true)]
    class CheckPhysicalReference : SynchronousService
    {
        private const string SERVICE_ID = "CheckPhysicalReference";

        /// <summary>
        /// The owner is cast to IServiceOwner, so passing a brick that does not implement it throws
        /// InvalidCastException during construction.
        /// </summary>
        public CheckPhysicalReference(DD.SysDev.Architecture.IDeviceBrick serviceOwner)
            : base(SERVICE_ID, (IServiceOwner)serviceOwner)
        {
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            return new object[] { true };
        }
    }
}
