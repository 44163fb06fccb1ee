using PrmFileEncoder;

namespace BasicEtherNetFileEncoderV2
{
    public class BasicEtherNetFileEncoderV2 : PrmFileEncoder.BasicEtherNet
    {
        
        /// <summary>
        /// A V2 configuration block is 2330 bytes; the section offsets come from ConfConstants below.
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
