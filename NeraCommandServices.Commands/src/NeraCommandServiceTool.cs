using ArchitectureLayer.Architecture;
using ArchitectureLayer.Architecture.ElementsProvider;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;

namespace NeraCommandServices.Commands
{
    /// <summary>
    /// Service tool class used to mutualise accessed to protocol manager port.
    /// </summary>
    public class NeraCommandServiceTool : IAccessible
    {
        /// <summary>
        /// Kernel element id under which the drive device brick is looked up.
        /// </summary>
        private const string NeraDeviceBrickId = "NERA#DEV#Drive#DeviceModule.DD.Device";
        public const string _ErrorMsgCanNotGetProtocolManager = "{0}-{1} : can not get protocol manager.";

        /// <summary>
        /// Holds the protocols manager.
        /// </summary>
        private IProtocolsManagerPort protocolManager;

        /// <summary>
        /// Command state
        /// <para>true, the button is pressed and the drive is running.</para>
        /// <para>false, the button is released and the drive is stopped.</para>
        /// </summary>
        public bool RunOrder { get; set; }
        /// <summary>
        /// Is Command Active status.
        /// </summary>
        public bool IsCommandActive { get; set; }

        /// <summary>
        /// Reset state
        /// <para>true, the button is pressed and the reset is ordered.</para>
        /// <para>Falses otherwise.</para>
        /// </summary>
        public bool ResetOrder { get; set; }

        /// <summary>
        ///  Reverse state
        /// <para>true, the button is pressed and the drive run order is reverse.</para>
        /// <para>false, the button is released and the drive run order is forward.</para>
        /// </summary>
        public bool ReverseOrder { get; set; }

        /// <summary>
        /// Gets the protocol manager.
        /// </summary>
        /// <param name="kernel">Elements provider.</param>
        /// <returns>returns the protocol manager port instance.</returns>
        public IProtocolsManagerPort GetProtocolsManager(IKernel kernel)
        {
            // The protocols manager is cached after the first successful lookup and never
            // refreshed afterward.
            if (protocolManager == null)
            {
                // When the element is not registered yet, null is returned and the lookup is
                // retried on the next call.
                if (kernel.ElementsProvider.ContainsElement(NeraCommandServiceTool.NeraDeviceBrickId))
                {
                    /* retrieve the device brick from the elements provider */
                    var neraDeviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(NeraCommandServiceTool.NeraDeviceBrickId);
                    protocolManager = neraDeviceBrick.ProtocolManager;
                }
            }

            return protocolManager;
        }
    }
}
