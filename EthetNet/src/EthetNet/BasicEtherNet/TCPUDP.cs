/*
 * Maps two boolean settings of the EmbeddedEthernetServicesConfiguration model, EnableFTP and
 * EnableHTTP, onto bit 0 of two 2-byte fields inside a 34-byte section. Encoding copies the
 * section out of the file image, patches the two bits, then calls the base encode. Decoding lets
 * the base decode run first, then pushes the two bits back into the model attributes. Both
 * directions use the same fields, Data[2..3] and Data[10..11], so changing an offset on one side
 * requires the same change on the other.
 */
using EtherNet;
using ParametersManager.Valorizations.Model;
using System;
using ParametersManager.Valorizations.Attributes;
using System.Collections;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace EthetNet.BasicEtherNet
{
    public class TCPUDP : EtherNetSection
    {

        public TCPUDP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {

        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[34];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get
            {
                return EtherNetConfConstants.TCPUDP_Basic_HeaderIndex;
            }
        }

        protected override ushort DataIndex
        {
            get
            {
                return EtherNetConfConstants.TCPUDP_Basic_DataIndex;
            }
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            // Refreshes Data from the file image, so every bit except the two patched below keeps
            // its current value.
            Array.Copy(datatoEncode, DataIndex, Data, 0, Data.Length);

            byte[] tcpSettings = new byte[2];
            byte[] udpSettings = new byte[2];

            // Both flags default to true, so a missing configuration, parameter or Value attribute
            // sets the bits rather than clearing them.
            bool enableFTP = true;
            bool enableHTTP = true;

            IConfiguration configeTCPUDP = GetConfiguration();
            if (configeTCPUDP != null)
            {
                IParameter ftpEnableParam = configeTCPUDP.GetParameter("EnableFTP");
                if (ftpEnableParam != null)
                {
                    IExtendedAttribute wc1ValueAtt = ftpEnableParam.GetAttribute("Value");
                    if (wc1ValueAtt != null)
                    {
                        enableFTP = wc1ValueAtt.AsBoolean();
                    }
                }

                IParameter httpEnableParam = configeTCPUDP.GetParameter("EnableHTTP");
                if (httpEnableParam != null)
                {
                    IExtendedAttribute wc2ValueAtt = httpEnableParam.GetAttribute("Value");
                    if (wc2ValueAtt != null)
                    {
                        enableHTTP = wc2ValueAtt.AsBoolean();
                    }
                }
            }
            // Offset 2 makes the first field Data[2..3]. BitArray index 0 is the least significant
            // bit of Data[2].
            int modbusTCPBytePosition = 0;
            modbusTCPBytePosition += 0x2;
            Array.Copy(Data, modbusTCPBytePosition, tcpSettings, 0, tcpSettings.Length);
            BitArray tcpControlBitArray = new BitArray(tcpSettings);
            tcpControlBitArray[0] = enableFTP;
            // The bits go back into the two-byte copy, which is then copied into Data. Changing
            // only tcpControlBitArray would leave Data untouched.
            tcpControlBitArray.CopyTo(tcpSettings, 0);
            Array.Copy(tcpSettings, 0, Data, modbusTCPBytePosition, tcpSettings.Length);

            // 2 + 8 gives offset 10, so the second field is Data[10..11] and its bit 0 is the low
            // bit of Data[10].
            modbusTCPBytePosition += 0x8;
            Array.Copy(Data, modbusTCPBytePosition, udpSettings, 0, udpSettings.Length);
            BitArray udpControlBitArray = new BitArray(udpSettings);
            udpControlBitArray[0] = enableHTTP;
            udpControlBitArray.CopyTo(udpSettings, 0);
            Array.Copy(udpSettings, 0, Data, modbusTCPBytePosition, udpSettings.Length);

            base.EncodeData(ref datatoEncode);
        }
        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Stays 0 and is used below only as the bit index into each BitArray, not as a byte
            // offset.
            int modbusTCPBytePosition = 0;
            // Runs before Data is read, so the bits taken below come from Data as the base decode
            // leaves it.
            base.DecodeData(ref uploadedData, currentUsecase);

            byte[] tcpSettings = new byte[2];
            byte[] udpSettings = new byte[2];


            int settingsBytePosition = 0;
            settingsBytePosition += 0x2;

            Array.Copy(Data, settingsBytePosition, tcpSettings, 0, tcpSettings.Length);
            BitArray tcpControlBitArray = new BitArray(tcpSettings);
            // 2 + 8 = 10, mirroring the offsets used by EncodeData.
            settingsBytePosition += 0x8;

            Array.Copy(Data, settingsBytePosition, udpSettings, 0, udpSettings.Length);
            BitArray udpControlBitArray = new BitArray(udpSettings);

            IConfiguration configeTCPUDP = GetConfiguration();
            if (configeTCPUDP != null)
            {
                IParameter ftpEnableParam = configeTCPUDP.GetParameter("EnableFTP");
                if (ftpEnableParam != null)
                {
                    IExtendedAttribute ftpEnableAtt = ftpEnableParam.GetAttribute("Value");
                    if (ftpEnableAtt != null)
                    {
                        // Pushes bit 0 of Data[2] into the EnableFTP value. Nothing changes when
                        // the configuration, parameter or attribute is absent.
                        ftpEnableAtt.ChangeFrom(this, tcpControlBitArray[modbusTCPBytePosition], true);
                    }
                }

                IParameter httpEnableParam = configeTCPUDP.GetParameter("EnableHTTP");
                if (httpEnableParam != null)
                {
                    IExtendedAttribute httpEnableAtt = httpEnableParam.GetAttribute("Value");
                    if (httpEnableAtt != null)
                    {
                        // Same for EnableHTTP, using bit 0 of Data[10].
                        httpEnableAtt.ChangeFrom(this, udpControlBitArray[modbusTCPBytePosition], true);
                    }
                }
            }
        }

        /// <summary>
        /// Virtual, so an override can read the flags from another configuration. A null return
        /// skips all model access in both EncodeData and DecodeData.
        /// </summary>
        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("EmbeddedEthernetServicesConfiguration");
        }
    }
}
