using PrmFileEncoder;

namespace BasicEtherNetFileEncoderV2
{
    public class BasicEtherNetFileEncoderV2 : PrmFileEncoder.BasicEtherNet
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

        protected override EtherNetConfConstants ConfConstants
        {
            get { return new EthetNet.EtherNetConfConstantsV2(); }
        }
    }
}
