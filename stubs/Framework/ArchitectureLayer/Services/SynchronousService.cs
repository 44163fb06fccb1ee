// Stand-in for the maker's DTM framework: a service run to its end in the caller's thread.
namespace ArchitectureLayer.Services
{
    public abstract class SynchronousService : Service
    {
        protected SynchronousService(string serviceId, IServiceOwner serviceOwner)
            : base(serviceId, serviceOwner)
        {
        }

        /// <summary>A service whose owner the code names as an architecture element (a device).</summary>
        protected SynchronousService(string serviceId, ArchitectureLayer.Architecture.IArchitectureElement serviceOwner)
            : this(serviceId, serviceOwner as IServiceOwner)
        {
        }

        public virtual bool BeforeExecute(params object[] arguments)
        {
            return BeforeExecute();
        }

        /// <summary>The check a service overrides before it runs (the project's services take no arguments here).</summary>
        public virtual bool BeforeExecute()
        {
            return true;
        }

        public object[] Execute(params object[] arguments)
        {
            return DoExecute(arguments);
        }

        protected abstract object[] DoExecute(params object[] arguments);

        public virtual void EndExecute()
        {
        }
    }
}
