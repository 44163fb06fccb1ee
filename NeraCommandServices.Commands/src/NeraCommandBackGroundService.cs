/*
 * Runs one cycle of the drive command exchange. It reads the drive status through the protocols
 * manager, works out whether local forcing is active and publishes that into the environment
 * model. It then writes the run, reset and reverse orders together with the speed target. Those
 * orders are flags on the single service tool shared through the kernel's elements provider. The
 * run, stop, reverse, forward and reset services only set these flags, and this service is what
 * sends them. The connect and disconnect services toggle IsCommandActive, which decides whether
 * the published forcing state is the computed one or false.
 */
using System;
using System.Collections;
using System.Globalization;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Architecture.ElementsProvider;
using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using DriveTransportServices.DriveTransportTypes;

namespace NeraCommandServices.Commands

{
    /// <summary>
    /// This services is used to update status and velocity.
    /// </summary>
    public class NeraCommandBackGroundService : NeraCommandBaseService
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "CommandBackgroundService";
        /// <summary>
        /// Holds the value sent to the DS402.
        /// </summary>
        private IAttribute commandValue;
        /// <summary>
        /// Service mask.
        /// </summary>
        private const ushort UpdateStatusAndVelocity = 0x0101;
        /// <summary>
        /// Index to the status result.
        /// </summary>
        private const ushort StatusIndex = 0;
        /// <summary>
        /// Index to the velocity result.
        /// </summary>
        private const ushort ResultIndex = 1;
        private const string ReadObjectsActionID = "ReadObjects";
        private const ushort ActiveCmdChannelBytePosition = 1;
        private const ushort UpdateStatusAndVelocityResLength = 2;
        private const ushort UpdateStatusAndVelocityReadObjectResLength = 1;
        /// <summary>
        /// These positions index the BitArray built in DoExecute, where index n is bit n of the
        /// four status bytes read as a big-endian 32-bit word. So 7 is the top bit of byte 3, and 8
        /// and 9 are the two lowest bits of byte 2.
        /// </summary>
        private const byte ControlledByACommToolBitPosition = 7;
        private const byte ControlledByMyCommToolBitPosition = 8;
        private const byte ForcedLocalBitPosition = 9;

        /// <summary>
        /// Holds the local forcing state published in the environment model.
        /// </summary>
        private IAttribute forcedLocalAttrib;

        public NeraCommandBackGroundService(IArchitectureElement serviceOwner)
            : base("CommandBackgroundService", serviceOwner)
        {
            var parametersManager = DeviceBrick.ParentDevice.ExtraDataParametersManager;

            if (parametersManager != null)
            {
                var environmentModel = parametersManager.GetModel("Environment");
                // Both attributes stay null when the parent device has no extra data parameters
                // manager, and DoExecute then uses a zero speed target and skips the forcing state.
                commandValue = environmentModel.GetConfiguration("ATVCommandState").GetParameter("Command_Value").GetAttribute("command.value");
                forcedLocalAttrib = environmentModel.GetConfiguration("ATVCommandState").GetParameter("State_LocalForcingActive").GetAttribute("command.state");
            }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = true;
            if (ServiceTool != null)
            {
                var run = ServiceTool.RunOrder;
                var reset = ServiceTool.ResetOrder;
                var reverse = ServiceTool.ReverseOrder;

                var val = (short)0;
                // TryParse leaves val at 0 when the attribute is null or its displayed text is not
                // a 16-bit integer. For example, "1500" gives 1500, but "40000" or an unparsable
                // text gives 0, so a zero speed target is written.
                short.TryParse(commandValue?.AsDisplayedValue(), out val);

                IProtocolsManagerPort protocolsManager = ServiceTool.GetProtocolsManager(kernel);
                if (protocolsManager != null)
                {
                    if (!protocolsManager.IsInTimeout())
                    {
                        object[] readArguments = {UpdateStatusAndVelocity};
                        object[] commandResult = protocolsManager.ExecuteCommunicationService(ReadObjectsActionID, readArguments);
                        // Only a two-element result whose first element is true carries status
                        // data. Anything else skips the forcing update but still falls through to
                        // the command write below.
                        if (commandResult != null && commandResult.Length == UpdateStatusAndVelocityResLength && (bool)commandResult[StatusIndex])
                        {
                            ReadObjectResult[] res = (ReadObjectResult[])commandResult[ResultIndex];
                            if (res != null && res.Length == UpdateStatusAndVelocityReadObjectResLength)
                            {
                                byte[] statusResult = res[0].value;

                                byte activeCmdChannel = statusResult[ActiveCmdChannelBytePosition];
                                bool controlledByACommTool = activeCmdChannel.ToString(CultureInfo.InvariantCulture) == "2";

                                // The bytes are reversed so that index 0 is the least significant
                                // bit of statusResult[3]. This needs a status value of at least
                                // four bytes.
                                BitArray statusBitResult = new BitArray(new byte[] { statusResult[3], statusResult[2], statusResult[1], statusResult[0] });
                                bool controlledByMyCommTool = !statusBitResult[ControlledByACommToolBitPosition];
                                controlledByMyCommTool = controlledByMyCommTool && !statusBitResult[ControlledByMyCommToolBitPosition];

                                // Forcing is reported when bit 9 is set or the active channel is
                                // 2, and only when bits 7 and 8 are both clear. For example,
                                // channel 2 with bit 7 set gives false, while bit 9 alone with
                                // bits 7 and 8 clear gives true.
                                bool localForcingActive = statusBitResult[ForcedLocalBitPosition] || controlledByACommTool;

                                localForcingActive &= controlledByMyCommTool;

                                // Outside command mode, false is published whatever the drive
                                // status says.
                                if (ServiceTool.IsCommandActive)
                                {
                                    forcedLocalAttrib?.ChangeFrom(this, localForcingActive, true);
                                }
                                else
                                {
                                    forcedLocalAttrib?.ChangeFrom(this, false, true);
                                }

                            }
                        }

                        var writeArguments = new object[] { run, reset, reverse, val };
                        protocolsManager.ExecuteCommunicationService("WriteCmdAndTarget", writeArguments);

                        /* reset the reset order */
                        if (ServiceTool.ResetOrder && reset) {
                            // The reset order is cleared only if it was captured at the start of
                            // this cycle and has just been written. A reset set after the capture
                            // therefore survives to the next cycle's write.
                            ServiceTool.ResetOrder = false;
                        }
                    }
                }
                else
                {
                    // Only a missing protocols manager makes the result false. During a timeout
                    // the result stays true, although nothing is read or written.
                    result = false;
                    string.Format(CultureInfo.InvariantCulture, NeraCommandServiceTool._ErrorMsgCanNotGetProtocolManager, GetType().FullName, _FunctionNameDoExecute);
                }
            }

            return new object[] { result };
        }
    }
}
