/*
 * Translates the port 2 link setting between a configuration string and bits in bytes 12-13 of a
 * 14-byte section. EncodeData starts from the section bytes already in the outgoing image. It
 * rewrites only the auto-negotiation, speed and duplex bits from the parameter named by
 * GetPort2SettingParam, then lets the SwitchControl base finish. DecodeData lets the base fill
 * Data first, turns those two bytes into a string with GetRateSettings, and stores it back in the
 * same parameter.
 */
using EthetNet.EtherNet;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedSwitchControl : SwitchControl
    {
        public AdvancedSwitchControl(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[14];
                }

                return _data;
            }
        }

        protected override UInt16 HeaderIndex => EtherNetConfConstants.SwitchControl_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.SwitchControl_Advanced_DataIndex;

        public override void EncodeData(ref byte[] datatoEncode)
        {
            // Seeds Data with the current image bytes, so every bit not touched below goes back
            // unchanged, both in these two bytes and in the other twelve.
            Array.Copy(datatoEncode, DataIndex, Data, 0, Data.Length);

            var port2Rate = new byte[2];
            Array.Copy(Data, 12, port2Rate, 0, port2Rate.Length);
            // BitArray numbers bits from the least significant bit of byte 12, so bit 8 is the
            // lowest bit of byte 13.
            BitArray rateBitArray = new BitArray(port2Rate);

            IConfiguration configuration = GetConfiguration();
            string port2Setting = null;

            if (configuration != null)
            {
                string paramName = GetPort2SettingParam();
                var parameter = configuration.GetParameter(paramName);
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        port2Setting = attribute.AsString();
                    }
                }
            }

            // With no configuration, parameter or Value attribute, the rate bytes are written back
            // exactly as read.
            if (port2Setting != null)
            {
                bool speedStart;
                bool speedEnd;
                bool duplexStart;
                bool duplexEnd;
                // Exact, case-sensitive match. AUTO turns on auto-negotiation and all four speed
                // and duplex bits; any other spelling takes the fixed-rate branch.
                if (port2Setting.Equals("AUTO"))
                {
                    rateBitArray[AutoNegotiationBit] = true;
                    speedStart = true;
                    speedEnd = true;
                    duplexStart = true;
                    duplexEnd = true;
                }
                else
                {
                    rateBitArray[AutoNegotiationBit] = false;
                    // A fixed setting containing 100 sets the end speed bit and clears the start
                    // one, and one containing an uppercase F does the same for duplex. For
                    // example, 100F sets SpeedEndBit and DuplesEndBit, while 10H sets SpeedSrtBit
                    // and DuplexSrtBit.
                    if (port2Setting.Contains("100"))
                    {
                        speedStart = false;
                        speedEnd = true;
                    }
                    else
                    {
                        speedStart = true;
                        speedEnd = false;
                    }
                    if (port2Setting.Contains("F"))
                    {
                        duplexStart = false;
                        duplexEnd = true;
                    }
                    else
                    {
                        duplexStart = true;
                        duplexEnd = false;
                    }
                }
                rateBitArray[SpeedSrtBit] = speedStart;
                rateBitArray[SpeedEndBit] = speedEnd;
                rateBitArray[DuplexSrtBit] = duplexStart;
                rateBitArray[DuplesEndBit] = duplexEnd;
            }
            // Packs the bits back into the two bytes and returns them to offset 12 before the base
            // encode runs.
            rateBitArray.CopyTo(port2Rate, 0);
            Array.Copy(port2Rate, 0, Data, 12, port2Rate.Length);
            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, String currentUsecase)
        {
            // Data is parsed only after the base call, so it reflects whatever the base decode
            // placed there.
            base.DecodeData(ref uploadedData, currentUsecase);

            var port2Rate = new byte[2];
            Array.Copy(Data, 12, port2Rate, 0, port2Rate.Length);
            string deviceSetting = GetRateSettings(port2Rate);

            IConfiguration configuration = GetConfiguration();

            if (configuration != null)
            {
                string paramName = GetPort2SettingParam();
                var parameter = configuration.GetParameter(paramName);
                if (parameter != null)
                {
                    IExtendedAttribute attribute = parameter.GetAttribute("Value");
                    if (attribute != null)
                    {
                        UpdateAttributeStringValue(attribute, deviceSetting);
                    }
                }
            }
        }


        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformationAdvanced");
        }
    }
}
