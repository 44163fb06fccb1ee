/*
 * Gathers shared personalisation types: a combinable set of protection flags with alias names, a
 * unit-type choice, and serializable holders for parameter scaling details, menu items, menu
 * position pairs, hidden flags, node groups and node parameter info. The classes carry data only;
 * apart from Clone and a constructor they have no behaviour.
 */
using System;

namespace BriveDex.Personalisation
{
    public class DrarovoPersonalisationCommon
    {
        /// <summary>
        /// Values combine with bitwise OR, e.g. KeypadProtected | ModbusProtected gives 0x000A.
        /// CommunicationProtected (0x0A00) spans two bits, 0x0800 and 0x0200, so a test needs
        /// (state &amp; CommunicationProtected) == CommunicationProtected, as HasFlag does, not a
        /// mere non-zero check.
        /// </summary>
        [Flags]
        public enum PCDState
        {
            None = 0x0,
            KeypadProtected = 0x0002,
            ModbusProtected = 0x0008,
            CANopenProtected = 0x0040,
            CommunicationProtected = 0x0A00,
            // The same flags under the names the personalisation screen and presenter use.
            DISABLE = None,
            Terminal = KeypadProtected,
            MBus = ModbusProtected,
            Can = CANopenProtected,
            CommManager = CommunicationProtected,
        }


        public enum UnitType
        {
            /// <summary>
            /// Standard is 0, so a new ParameterPersonalizationDetails and default(UnitType) start
            /// as Standard.
            /// </summary>
            Standard = 0, Default = 1, Customized = 2
        }
        [Serializable]
        public class ParameterPersonalizationDetails : ICloneable
        {
            /// <summary>
            /// Shallow copy via MemberwiseClone; every property is a value type, enum or string, so
            /// the clone shares no mutable state with its source.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }
            public String ParamId { set; get; }
            public UInt32 ParamAddress { set; get; }
            public UInt16 Multiplier { set; get; }
            public UInt16 Divider { set; get; }
            public double Offset { set; get; }
            public Int16 OffsetRawValue{ set; get; }
            public String CustomizedPrmLabel { set; get; }
            public String CustomizedPrmUint { set; get; }
            public String UnitCfg { set; get; }
            public double ParameterCurrentValue { set; get; }
            public double ParamResultValue { set; get; }
            public Boolean IsValidated { set; get; }
            public UnitType UnitType { set; get; }
            public string UnitLabel { set; get; }
            public string ShortLabel { set; get; }
        }
        [Serializable]
        public class MenuDataItem
        {
            public HMIData hMIData;
            public int count;
            
            /// <summary>
            /// Stores the HMIData reference itself, so later changes to that object show through
            /// this item.
            /// </summary>
            public MenuDataItem(HMIData hMIData,int count)
            {
                this.hMIData = hMIData;
                this.count = count;
            }
        }
        [Serializable]
        public class SwapMenuElement
        {
            public int Position1 { set; get; }
            public int Position2 { set; get; }
        }

        [Serializable]
        public class ParamIdHiddenObject
        {
            public string ID { get; set; }

            public bool Hidden { get; set; }
        }

        [Serializable]
        public class NodeGrpObject
        {
            public string ID { get; set; }

            public string Name { get; set; }

            public string ParameterCode { get; set; }
        }

        [Serializable]
        public class HMINodeParameterInfo
        {
            public string TemplateID { get; set; }

            public bool IsHide { get; set; }

            public string IdentName { get; set; }

            public string ID { get; set; }

            public string ShortLabel { get; set; }

            public int TreePosition { get; set; }

            public int Rank { get; set; }
        }

        [Serializable]
        public class NodeParameterInfo
        {
            public string ShortLabel { get; set; }

            public string UnitLabel { get; set; }

            public string ParameterCurrentValue { get; set; }

            public string ParameterFactoryValue { get; set; }

            public string ParameterAddress { get; set; }

            public bool IsBoolean { get; set; }
        }
    }
}
