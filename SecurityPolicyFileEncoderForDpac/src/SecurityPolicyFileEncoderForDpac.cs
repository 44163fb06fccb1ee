using ArchitectureLayer.SecureCommunication;
using SecurityFileEncoder.SecurityPolicyFileEncoder;

namespace SecurityPolicyFileEncoderForDpac
{
    /// <summary>
    /// セキュリティポリシーファイルエンコーダークラスForDpacです。
    /// </summary>
    public class SecurityPolicyFileEncoderForDpac : SecurityEncoderBase
    {
        /// <summary>
        /// 各種パラメータのパスです。
        /// </summary>
        protected override string SecurityPolicyParameterPath
        { get { return "MDL#DeviceParameters|CFG#SecurityPolicyConfiguration|PRM#SecurityPolicyPrmDpac"; } }

        /// <summary>
        /// セキュリティ用共有メモリのアドレスです。
        /// </summary>
        protected override SlotId SlotId
        { get { return SlotId.SECURITY_POLICY_DPAC; } }
    }
}
