// Stand-in for the maker's cyber-security tools: the password rules of a port's user policy, as the DTM sends them to
// the secure connection manager ("SetSecureUserPolicy").
namespace Tools.CyberSecurity
{
    public class CredentialRules
    {
        public byte MinimumLength { get; set; }

        public byte PasswordHistory { get; set; }

        public byte SpecialCharacter { get; set; }

        public byte NumericCharacters { get; set; }

        public byte AlphaCharacters { get; set; }

        public byte PolicyMode { get; set; }
    }
}
