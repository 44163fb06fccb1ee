/*
 * Overrides how FDR maps a boolean synchronization-mode parameter onto bits 2 and 3 of a control
 * BitArray passed in by the caller, and supplies the automatic-cycle parameter name. True is
 * encoded as bit 2 set and bit 3 clear; false as both clear. Decoding reverses this but leaves the
 * parameter unchanged when bit 3 is set.
 */
using EtherNet;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System.Collections;

namespace EthetNet
{
    public class FDRV2 : FDR
    {
        #region Constructor
        public FDRV2(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        #endregion Constructor

        #region Private or Protected Methods

        /// <summary>
        /// A null parameter or attribute leaves the model unchanged, and the BitArray is only read
        /// here.
        /// </summary>
        protected override void DecodeSynchronizationMode(IParameter synchroModeParameter, ref BitArray confControlBitArray)
        {
            ushort synchEnableBit = 2;
            ushort synchModeBit = 3;
            if (synchroModeParameter != null)
            {
                IExtendedAttribute synchroModeAttribute = synchroModeParameter.GetAttribute("Value");
                if (synchroModeAttribute != null)
                {
                    bool synchEnable = confControlBitArray[synchEnableBit];
                    bool synchMode = confControlBitArray[synchModeBit];

                    // With bit 3 set neither branch runs, and the attribute keeps its current
                    // value.
                    if (synchMode == false && synchEnable == true)
                    {
                        // Automatic SynchroMode
                        UpdateAttributeValue(synchroModeAttribute, true);
                    }
                    else if (synchMode == false && synchEnable == false)
                    {
                        //Manual SynchroMOde
                        UpdateAttributeValue(synchroModeAttribute, false);
                    }
                }
            }
        }

        /// <summary>
        /// Writes both bits only when the parameter and its Value attribute exist; otherwise the
        /// caller's bits stay as they were.
        /// </summary>
        protected override void EncodeSynchrnizationMode(IParameter synchroModeParameter, ref BitArray confControlBitArray)
        {
            ushort synchEnableBit = 2;
            ushort synchModeBit = 3;
            if (synchroModeParameter != null)
            {
                IExtendedAttribute synchroModeAttribute = synchroModeParameter.GetAttribute("Value");
                if (synchroModeAttribute != null)
                {
                    bool synchEnable = false;
                    bool synchMode = false;
                    if (synchroModeAttribute.AsBoolean() == true)
                    {
                        // Automatic SynchroMode
                        synchEnable = true;
                        synchMode = false;
                    }
                    else
                    {
                        //Manual SynchroMOde
                        synchEnable = false;
                        synchMode = false;
                    }
                    // Bit 3 ends up cleared in both branches, so a present attribute always yields
                    // mode bit 3 false.
                    confControlBitArray[synchEnableBit] = synchEnable;
                    confControlBitArray[synchModeBit] = synchMode;
                }
            }
        }
        /// <summary>
        /// Supplies AutomaticSynchroCycle as this class's override of the cycle parameter name.
        /// </summary>
        protected override string GetAutomaticSynchroCycleParameterName()
        {
            return "AutomaticSynchroCycle";
        }

        #endregion Private or Protected Methods
    }
}
