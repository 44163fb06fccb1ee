// Stand-in for the maker's DTM framework: base of every service, run by its id.
using ArchitectureLayer.Architecture;

namespace ArchitectureLayer.Services
{
    public abstract class Service
    {
        public IKernel kernel;

        protected Service(string serviceId, IServiceOwner serviceOwner)
        {
            Id = serviceId;
            Owner = serviceOwner;
            kernel = serviceOwner?.Kernel;
        }

        public string Id { get; protected set; }

        public IServiceOwner Owner { get; }

        /// <summary>The kernel the service runs in (the same as the field).</summary>
        public IKernel Kernel { get { return kernel; } }

        public virtual void SetKernel(IKernel newKernel)
        {
            kernel = newKernel;
        }

        /// <summary>Whether a service's or communication service's result says it succeeded: { true, ... }.</summary>
        protected static bool Succeeded(object[] result)
        {
            return result != null && result.Length > 0 && result[0] is bool && (bool)result[0];
        }
    }
}
