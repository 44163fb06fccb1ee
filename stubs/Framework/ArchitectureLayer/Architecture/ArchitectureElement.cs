// Stand-in for the maker's DTM framework: base of the kernel's elements (devices, bricks).
namespace ArchitectureLayer.Architecture
{
    public abstract class ArchitectureElement : IArchitectureElement
    {
        protected ArchitectureElement(string id, IKernel kernel)
        {
            Id = id;
            Kernel = kernel;
        }

        public string Id { get; protected set; }

        public IKernel Kernel { get; protected set; }

        public virtual string ElementVersion { get { return "1.0"; } }

        public virtual void SetKernel(IKernel kernel)
        {
            Kernel = kernel;
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
