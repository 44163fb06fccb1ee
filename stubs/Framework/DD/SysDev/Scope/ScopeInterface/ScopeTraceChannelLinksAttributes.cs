// Stand-in for the maker's DTM framework (scope): for each of the ten channel slots, the traces it draws on.
namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTraceChannelLinksAttributes
    {
        public ScopeTraceChannelLinksAttributes()
        {
            for (int i = 0; i < ChannelsLinksArray.Length; i++)
            {
                ChannelsLinksArray[i] = new ScopeTraceChannelLinkAttributes();
            }
        }

        public ScopeTraceChannelLinkAttributes[] ChannelsLinksArray { get; } = new ScopeTraceChannelLinkAttributes[ScopeChannelsConfigAttributes.NumberOfChannels];
    }
}
