// Stand-in for the maker's DTM framework (parameter templates): a security policy of the drive's
// communication, held by the slot it applies to.
using ArchitectureLayer.SecureCommunication;
using ParametersManager.ValorizationsImpl;

namespace CommonParameterTemplates
{
    public class CALSecurityPolicyParameters : ParameterElement
    {
        public CALSecurityPolicyParameters(string id)
            : base(id)
        {
        }

        public SlotId SlotId { get; set; }

        private static readonly string[] PolicyAttributes = { "PolicyMode", "MinimumLength", "PasswordHistory", "SpecialCharacter", "NumericCharacters", "AlphaCharacters" };

        private byte ByteOf(string attributeId)
        {
            var value = GetAttribute(attributeId)?.AsObject();
            return value == null ? (byte)0 : System.Convert.ToByte(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public bool SecurityEnabled { get { return GetAttribute("SecurityEnabled")?.AsBoolean() ?? false; } }

        public byte PolicyMode { get { return ByteOf("PolicyMode"); } }

        public byte MinimumLength { get { return ByteOf("MinimumLength"); } }

        public byte PasswordHistory { get { return ByteOf("PasswordHistory"); } }

        public byte SpecialCharacter { get { return ByteOf("SpecialCharacter"); } }

        public byte NumericCharacters { get { return ByteOf("NumericCharacters"); } }

        public byte AlphaCharacters { get { return ByteOf("AlphaCharacters"); } }

        /// <summary>The values set become the policy's applied (saved) values.</summary>
        public void ApplyAttributeChanges()
        {
            foreach (var attribute in GetAttributes().Values) attribute.ApplyChanges();
        }

        /// <summary>The attribute goes back to its applied value.</summary>
        public void CancelAttributeChanges(string attributeId)
        {
            GetAttribute(attributeId)?.CancelChanges();
        }

        /// <summary>Whether the attribute's value differs from its applied one.</summary>
        public bool IsAttributeModified(string attributeId)
        {
            var attribute = GetAttribute(attributeId);
            return attribute != null && attribute.AsString() != attribute.PersistedValueAsString();
        }

        /// <summary>Whether any attribute of the policy differs from its applied value.</summary>
        public bool HasModifiedAttributes()
        {
            foreach (var attribute in GetAttributes().Values)
            {
                if (attribute.AsString() != attribute.PersistedValueAsString()) return true;
            }
            return false;
        }

        /// <summary>Whether a password rule was changed and not yet applied.</summary>
        public bool HasPolicyModified()
        {
            foreach (var id in PolicyAttributes)
            {
                var attribute = GetAttribute(id);
                if (attribute != null && attribute.AsString() != attribute.PersistedValueAsString()) return true;
            }
            return false;
        }
    }
}
