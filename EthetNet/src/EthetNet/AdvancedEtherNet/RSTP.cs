/*
 * Maps the rapid spanning tree settings between the RSTP parameter configuration and a 30-byte
 * section of the configuration image. EncodeData copies the section's current bytes from the
 * outgoing image into Data. It then overlays the state bit, bridge priority, hello and max age
 * times, and each port's priority, path cost and select flag at fixed offsets, and calls the
 * EtherNetSection encode. DecodeData runs the base decode first, reads the same offsets out of
 * Data, and writes each value back to its parameter. Both methods must keep identical offsets for
 * a value to survive a round trip.
 */
using EtherNet;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections;

namespace EthetNet.AdvancedEtherNet
{
    public class RSTP : EtherNetSection
    {
        public RSTP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        /// <summary>
        /// 30 bytes is exactly the field layout: 2 state, 2 bridge priority, 2 hello, 2 max age, 6
        /// untouched, then 2 + 4 + 2 for port 1 and 2 + 4 + 2 for port 2.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[30];
                }
                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.RSTP_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.RSTP_Advanced_DataIndex;
        /// <summary>
        /// Reads each RSTP parameter's Value attribute into a local, then writes them over the
        /// image bytes in layout order. Offsets come out as: state word 0-1, bridge priority 2-3,
        /// hello time 4-5, max age 6-7, untouched 8-13, port 1 priority 14-15, path cost 16-19,
        /// select 20-21, port 2 priority 22-23, path cost 24-27, select 28-29.
        /// </summary>
        public override void EncodeData(ref byte[] datatoEncode)
        {
            bool rstpState = false;
            // A null here means its parameter or attribute was missing, and the field is then left
            // as the image had it.
            byte[] bridgePriority = null;
            byte[] helloTime = null;
            byte[] maxAgeTime = null;
            byte[] port1Priority = null;
            byte[] port1PathCost = null;
            // The select arrays start as {0,0} rather than null, so an absent select parameter
            // still writes two zero bytes over the image.
            byte[] port1Select = new byte[2];
            byte[] port2Priority = null;
            byte[] port2PathCost = null;
            byte[] port2Select = new byte[2];
            // Starts from the image's current bytes, so the untouched block at 8-13, any skipped
            // fields and the other fifteen bits of the state word are kept.
            Array.Copy(datatoEncode, DataIndex, Data, 0, Data.Length);

            // Parameter reads, the byte layout and the base encode all sit inside this check, so
            // they run only when the model has an RSTP configuration.
            IConfiguration configuration = deviceParametersModel.GetConfiguration("RSTP");

            if (configuration != null)
            {
                // Each lookup below follows the same pattern: a missing parameter or Value
                // attribute leaves the matching local at its initial value.
                var parameter = configuration.GetParameter("RSTPState");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        // Compares the value's text with 1, so 1 enables the state and anything
                        // else, such as 0, 2 or true, disables it.
                        rstpState = attribute.AsObject().ToString().Equals("1");
                    }
                }
                parameter = configuration.GetParameter("BridgePriority");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        // AsBytes output is copied verbatim below, so its length and byte order
                        // decide what lands in the field.
                        bridgePriority = attribute.AsBytes();
                    }
                }

                parameter = configuration.GetParameter("HelloTime");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        helloTime = attribute.AsBytes();
                    }
                }

                parameter = configuration.GetParameter("MaxAgeTime");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        maxAgeTime = attribute.AsBytes();
                    }
                }
                parameter = configuration.GetParameter("Port1Priority");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        port1Priority = attribute.AsBytes();
                    }
                }

                parameter = configuration.GetParameter("Port1PathCost");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        port1PathCost = attribute.AsBytes();
                    }
                }

                parameter = configuration.GetParameter("Port1Select");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        // A stored value whose first byte is 1 becomes the byte pair {0,1}; any
                        // other first byte becomes {1,0}. DecodeData reads only the second byte,
                        // so {0,1} comes back as 1 and {1,0} as 0.
                        if (attribute.AsBytes()[0] == 1)
                        {
                            port1Select[1] = 1;
                        }
                        else
                        {
                            port1Select[0] = 1;
                        }
                    }
                }
                parameter = configuration.GetParameter("Port2Priority");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        port2Priority = attribute.AsBytes();
                    }
                }

                parameter = configuration.GetParameter("Port2PathCost");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        port2PathCost = attribute.AsBytes();
                    }
                }

                parameter = configuration.GetParameter("Port2Select");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        // Same mapping as Port1Select, landing at offsets 28-29.
                        if (attribute.AsBytes()[0] == 1)
                        {
                            port2Select[1] = 1;
                        }
                        else
                        {
                            port2Select[0] = 1;
                        }
                    }
                }

                int currentIndex = 0;

                UInt16 BitIndex = 0;
                var downloadData = new byte[2];
                Array.Copy(Data, currentIndex, downloadData, 0, downloadData.Length);


                // Only bit 0, the lowest bit of byte 0, carries the state; the BitArray round trip
                // leaves the remaining fifteen bits as the image had them. Example: image bytes
                // {0x06,0x00} with the state on become {0x07,0x00}.
                BitArray downloadBit = new BitArray(downloadData);
                downloadBit[(int)BitIndex] = rstpState;
                downloadBit.CopyTo(downloadData, 0);
                Array.Copy(downloadData, 0, Data, currentIndex, downloadData.Length);
                // The index moves to 2, the start of the bridge priority.
                currentIndex += downloadData.Length;

                // Offsets advance by each field's fixed width, 2 bytes or 4 bytes for path costs,
                // whether or not its value is present; a skipped field keeps its image bytes. A
                // value must come back at that width to fill its field exactly.
                if (bridgePriority != null)
                {
                    Array.Copy(bridgePriority, 0, Data, currentIndex, bridgePriority.Length);
                }
                // Example: a two-byte bridge priority lands at 2-3, and the index moves to 4
                // whether or not it was written.
                currentIndex += 2;

                if (helloTime != null)
                {
                    Array.Copy(helloTime, 0, Data, currentIndex, helloTime.Length);
                }
                currentIndex += 2;

                if (maxAgeTime != null)
                {
                    Array.Copy(maxAgeTime, 0, Data, currentIndex, maxAgeTime.Length);
                }
                currentIndex += 2;

                // Bytes 8-13 are passed over here and in DecodeData, so their image contents go
                // out unchanged.
                currentIndex += 2;

                currentIndex += 2;
                currentIndex += 2;

                if (port1Priority != null)
                {
                    Array.Copy(port1Priority, 0, Data, currentIndex, port1Priority.Length);
                }
                currentIndex += 2;

                if (port1PathCost != null)
                {
                    Array.Copy(port1PathCost, 0, Data, currentIndex, port1PathCost.Length);
                }
                // Path costs are 4 bytes wide, unlike the 2-byte priority and time fields.
                currentIndex += 4;

                // Writes the two select bytes at offsets 20-21: {0,1}, {1,0}, or {0,0} when the
                // parameter was absent.
                if (port1Select != null)
                {
                    Array.Copy(port1Select, 0, Data, currentIndex, port1Select.Length);
                    currentIndex += port1Select.Length;
                }

                if (port2Priority != null)
                {
                    Array.Copy(port2Priority, 0, Data, currentIndex, port2Priority.Length);
                }
                currentIndex += 2;

                if (port2PathCost != null)
                {
                    Array.Copy(port2PathCost, 0, Data, currentIndex, port2PathCost.Length);
                }
                currentIndex += 4;

                // Always written, closing the 30-byte layout at offset 29.
                Array.Copy(port2Select, 0, Data, currentIndex, port2Select.Length);

                // Called only once Data holds every field.
                base.EncodeData(ref datatoEncode);
            }
        }

        /// <summary>
        /// Lets the base decode fill Data, then slices the fields from the same offsets EncodeData
        /// wrote and updates each RSTP parameter that exists. Missing configuration, parameters or
        /// attributes are skipped without error.
        /// </summary>
        public override void DecodeData(ref byte[] uploadedData, String currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);

            int currentIndex = 0;
            UInt16 BitIndex = 0;

            byte[] bridgePriority = new byte[2];
            byte[] helloTime = new byte[2];
            byte[] maxAgeTime = new byte[2];

            byte[] port1Priority = new byte[2];
            byte[] port1PathCost = new byte[4];
            byte[] port1Select = new byte[2];
            byte[] port2Priority = new byte[2];
            byte[] port2PathCost = new byte[4];
            byte[] port2Select = new byte[2];

            // The state word is rebuilt from bytes 0 and 1, so BitIndex 0 picks the lowest bit of
            // byte 0, the same bit EncodeData sets.
            BitArray rstpBitArray = new BitArray(new byte[] { Data[0], Data[currentIndex + 1] });
            currentIndex += 2;
            Array.Copy(Data, currentIndex, bridgePriority, 0, bridgePriority.Length);
            // Each field is read with BitConverter in the machine's byte order. Bridge priority
            // and path costs come out unsigned, the times and port priorities as Int16, so a
            // stored 0xFFFF reads back as 65535 for the bridge but -1 for a port.
            UInt16 bPriority = BitConverter.ToUInt16(bridgePriority, 0);
            currentIndex += 2;

            Array.Copy(Data, currentIndex, helloTime, 0, helloTime.Length);
            Int16 hTime = BitConverter.ToInt16(helloTime, 0);
            currentIndex += 2;

            Array.Copy(Data, currentIndex, maxAgeTime, 0, maxAgeTime.Length);
            Int16 mAgeTime = BitConverter.ToInt16(maxAgeTime, 0);
            currentIndex += 2;

            // Six bytes matching the block EncodeData leaves untouched; port 1 priority starts at
            // 14.
            currentIndex += 6;

            Array.Copy(Data, currentIndex, port1Priority, 0, port1Priority.Length);
            Int16 p1Priority = BitConverter.ToInt16(port1Priority, 0);
            currentIndex += 2;

            Array.Copy(Data, currentIndex, port1PathCost, 0, port1PathCost.Length);
            // Example: bytes {0x10,0x27,0x00,0x00} at 16-19 read as 10000 on a little-endian
            // machine.
            UInt32 p1PathCost = BitConverter.ToUInt32(port1PathCost, 0);
            currentIndex += 4;

            Array.Copy(Data, currentIndex, port1Select, 0, port1Select.Length);
            // The flag comes from the second select byte alone: {0,1} gives 1, while {1,0} and
            // {0,0} both give 0.
            Byte p1Select = Data[currentIndex + 1];
            currentIndex += 2;

            Array.Copy(Data, currentIndex, port2Priority, 0, port2Priority.Length);
            Int16 p2Priority = BitConverter.ToInt16(port2Priority, 0);
            currentIndex += 2;

            Array.Copy(Data, currentIndex, port2PathCost, 0, port2PathCost.Length);
            UInt32 p2PathCost = BitConverter.ToUInt32(port2PathCost, 0);
            currentIndex += 4;

            Array.Copy(Data, currentIndex, port2Select, 0, port2Select.Length);
            Byte p2Select = Data[currentIndex + 1];
            currentIndex += 2;

            // The configuration is looked up only after all fields are parsed; when it is absent,
            // the parsed values go nowhere.
            IConfiguration configuration = deviceParametersModel.GetConfiguration("RSTP");

            if (configuration != null)
            {
                var parameter = configuration.GetParameter("RSTPState");
                if (parameter != null)
                {
                    IAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        // The bit is stored as Int16 1 or 0, matching the 1 that EncodeData looks
                        // for in the value's text.
                        UpdateAttributeValue(attribute, rstpBitArray[BitIndex] ? (Int16)1 : (Int16)0);
                    }
                }
                parameter = configuration.GetParameter("BridgePriority");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, bPriority);
                    }
                }

                parameter = configuration.GetParameter("HelloTime");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, hTime);
                    }
                }

                parameter = configuration.GetParameter("MaxAgeTime");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, mAgeTime);
                    }
                }

                parameter = configuration.GetParameter("Port1Priority");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, p1Priority);
                    }
                }

                parameter = configuration.GetParameter("Port1PathCost");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, p1PathCost);
                    }
                }
                parameter = configuration.GetParameter("Port1Select");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    Int16 selected = 0;
                    // Any second byte other than 1 is stored as 0, so a select value other than 0
                    // or 1 does not survive an encode and decode round trip; a value of 2, for
                    // example, comes back as 0.
                    if (p1Select.Equals(1))
                        selected = 1;
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, selected);
                    }
                }
                parameter = configuration.GetParameter("Port2Priority");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, p2Priority);
                    }
                }

                parameter = configuration.GetParameter("Port2PathCost");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, p2PathCost);
                    }
                }

                parameter = configuration.GetParameter("Port2Select");
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    Int16 selected = 0;
                    if (p2Select.Equals(1))
                        selected = 1;
                    if (attribute != null)
                    {
                        UpdateAttributeValue(attribute, selected);
                    }
                }
            }
        }

     }
}
