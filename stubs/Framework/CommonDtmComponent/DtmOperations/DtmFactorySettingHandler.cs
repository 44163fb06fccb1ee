// Stand-in for the maker's DTM framework: the drive's factory-settings commands (the DTM's own
// handler passes them to its brick).
using CommonDtmInterfaces;

namespace CommonDtmComponent.DtmOperations
{
    public abstract class DtmFactorySettingHandler : DtmHandler, IDtmFactorySettingHandler
    {
        protected DtmFactorySettingHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public abstract void ResetToFactorySettings();

        public abstract void ExecuteOemFactorySettings();

        public abstract void ExecuteAdvancedEthernetFCS();

        public abstract int NameArraySize { get; }
    }
}
