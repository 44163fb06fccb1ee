// Stand-in for the maker's DTM framework (scope): a scope's ten channel slots.
namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeChannelsConfigAttributes
    {
        public const int NumberOfChannels = 10;

        public ScopeChannelsConfigAttributes()
        {
            for (int i = 0; i < ChannelsArray.Length; i++)
            {
                ChannelsArray[i] = new ChannelAttributes();
            }
        }

        public ChannelAttributes[] ChannelsArray { get; } = new ChannelAttributes[NumberOfChannels];
    }
}
