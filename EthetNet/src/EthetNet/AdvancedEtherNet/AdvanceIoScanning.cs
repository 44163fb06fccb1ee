/*
 * Adapts the general I/O scanning section to the advanced profile. It supplies its own buffer
 * size, header and data offsets, parameter groups and starting parameter numbers, and IoScanning
 * does the encoding and decoding with these values. ChangeIoScanProfile writes "Custom" into the
 * Value attribute of the advanced profile selector parameter.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using System;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class AdvanceIoScanning : IoScanning
    {
        #region PUBLIC FUNCTIONS

        public AdvanceIoScanning(IModel deviceParametersModel,
                                 EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }

        #endregion

        #region PROTECTED PROPERTIES

        /// <summary>
        /// The buffer is allocated once, on the first read, and the same array is returned
        /// afterwards. All encode and decode calls therefore share these 130 bytes.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    /// Advanced profile - 64 words
                    _data = new byte[130];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.IoScanParam_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.IoScanParam_Advanced_DataIndex; }
        }

        /// <summary>
        /// Only the exact, case-sensitive name "Input" selects the input group. Any other name,
        /// including "input", gets the output group. A null name throws, because Equals is called
        /// on it.
        /// </summary>
        protected override IGroup GetGroup(string groupName)
        {
            if (groupName.Equals("Input"))
            {
                return deviceParametersModel.GetGroup("InPutAdvanceScanningParameters");
            }
            else
            {
                return deviceParametersModel.GetGroup("OutPutAdvanceScanningParameters");
            }

        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// 101 and 151 are the first input and output parameter numbers of the advanced tables.
        /// Assem100101 uses the same numbers when it builds the names P101 and P151.
        /// </summary>
        public override void GetCorrectInputAndOutputAddress()
        {
            StartInputParamNumber = 101;
            StartOutputParamNumber = 151;
        }

        public override void ChangeIoScanProfile()
        {
            // Looks up the selector through the IOScanningConfiguration configuration. If the
            // configuration or the parameter is missing, this line throws, because both results
            // are dereferenced directly.
            IParameter ioProfileselector = deviceParametersModel.GetConfiguration("IOScanningConfiguration").GetParameter("ModbusTCPIOAdvanceProfile");
            IExtendedAttribute ioVisualProfile = ioProfileselector.GetAttribute("Value") as IExtendedAttribute;
            UpdateAttributeValue(ioVisualProfile, "Custom");

        }
        #endregion
    }
}
