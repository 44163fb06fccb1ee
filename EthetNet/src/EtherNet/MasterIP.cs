/*
 * Maps the GenericInformation configuration to and from the section's Data bytes. EncodeData
 * writes the enable flag into the control word and each master's address into its entry, then
 * hands over to the base. DecodeData lets the base run first and then reads the same positions
 * back; in the online compare use case it only compares the addresses, otherwise it updates the
 * parameters. When the configuration is absent, neither method touches Data or the parameters.
 */
using System;
using System.Collections;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// IP master section: a control word (bit 0: IP master enabled), then three 6-byte entries,
    /// one per master, each starting with the master's four address octets; the other bytes keep
    /// what was last read.
    /// </summary>
    public class MasterIP : EtherNetSection
    {
        private const int IP_MASTER_ENABLED_BIT = 0;
        private const int ENTRY_SIZE = 6;

        public MasterIP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        /// <summary>
        /// Virtual so a derived section can read another configuration; a null result skips all
        /// field work in both directions.
        /// </summary>
        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformation");
        }

        /// <summary>
        /// Dotted text parameters the online compare sets its result on.
        /// </summary>
        protected virtual string Master1IPAddress { get { return "Master1IPAddress"; } }

        protected virtual string Master2IPAddress { get { return "Master2IPAddress"; } }

        protected virtual string Master3IPAddress { get { return "Master3IPAddress"; } }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                // BitArray takes Data[0] first, least significant bit first, so bit 0 is the low
                // bit of Data[0]. Copying back rewrites both bytes with only that bit possibly
                // changed, e.g. 0x06 with the master enabled becomes 0x07.
                BitArray control = new BitArray(new[] { Data[0], Data[1] });
                IExtendedAttribute enabled = configuration.GetParameter("EnableIPMaster")?.GetAttribute("Value");
                if (enabled != null)
                {
                    control[IP_MASTER_ENABLED_BIT] = enabled.AsBoolean();
                }
                control.CopyTo(Data, 0);

                for (int master = 1; master <= 3; master++)
                {
                    // Entries start at bytes 2, 8 and 14 for masters 1 to 3, so the block ends at
                    // byte 20; AddressField gets the whole Data array and the start offset.
                    AddressField.Encode(configuration, "Master" + master + "IPAddress", Data, 2 + (master - 1) * ENTRY_SIZE);
                }
            }

            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Runs before Data and CurrentUsecase are read below.
            base.DecodeData(ref uploadedData, currentUsecase);

            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                BitArray control = new BitArray(new[] { Data[0], Data[1] });
                IExtendedAttribute enabled = configuration.GetParameter("EnableIPMaster")?.GetAttribute("Value");
                if (enabled != null)
                {
                    UpdateAttributeValue(enabled, control[IP_MASTER_ENABLED_BIT]);
                }

                // Compare takes the ids from the overridable properties, while Decode and Encode
                // build the names from the master number.
                string[] compareIds = { Master1IPAddress, Master2IPAddress, Master3IPAddress };
                for (int master = 1; master <= 3; master++)
                {
                    int offset = 2 + (master - 1) * ENTRY_SIZE;
                    if ("OnlineCompare".Equals(CurrentUsecase))
                    {
                        AddressField.Compare(this, configuration, compareIds[master - 1], Data, offset);
                    }
                    else
                    {
                        AddressField.Decode(this, configuration, "Master" + master + "IPAddress", Data, offset);
                    }
                }
            }
        }
    }
}
