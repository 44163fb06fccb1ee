using PrmFileEncoder;

namespace BasicEtherNetFileEncoderV2
{
    public class BasicEtherNetFileEncoderV2 : BasicEtherNet
    {
        
        /// <summary>
        /// Only override here; all other encoding behaviour comes from BasicEtherNet.
        /// </summary>
        protected override int SizeOfConfig
        {
            get
            {
                return 2330;
            }
        }
    }
}
