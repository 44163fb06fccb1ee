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

        public virtual void SetKernel(IKernel newKernel)
        {
            kernel = newKernel;
        }
    }
}
