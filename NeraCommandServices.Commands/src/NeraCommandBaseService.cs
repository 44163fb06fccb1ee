using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using System;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;


namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Base class to all services in assembly NeraCommandServices.Commands.
    /// </summary>
    public abstract class NeraCommandBaseService : SynchronousService
    {
        private readonly DeviceBrick _device;

        /// <summary>
        /// Base service system device.
        /// </summary>
        protected SystemDeviceBrick systemDevice;
        
        /// <summary>
        /// Name of the DoExecute function used in error messages.
        /// </summary>
        protected const string _FunctionNameDoExecute = "DoExecute";
        /// <summary>
        /// The communication service has returned an unexpected count of data.
        /// </summary>
        protected const string _ErrorMsgCommunicationServiceReturnBadLength = "{0}-{1} : the communication service has returned an unexpected count of data.";
        /// <summary>
        /// Can not get the communication result data.
        /// </summary>
        protected const string _ErrorMsgCanNotGetCommunicationResultData = "{0}-{1} : can not get the communication result data.";
        /// <summary>
        /// Can not get protocol manager.
        /// </summary>
        protected const string _ErrorMsgCanNotGetProtocolManager = "{0}-{1} : Connection Lost Occuared. Protocol manager in Timout !!!";
        /// <summary>
        /// Data model for the command parameters.
        /// </summary>
        private IParametersManagerPort port;
        /// <summary>
        /// Service tool object used by commands to retrieve protocol manager port.
        /// </summary>
        protected NeraCommandServiceTool serviceTool;
        /// <summary>
        /// Is Command Active Mode.
        /// </summary>
        protected bool isCommandActive;

        /// <summary>
        /// Every member derived from the owner stays null when it is not a DeviceBrick or its
        /// parent is not a SystemDeviceBrick.
        /// </summary>
        protected NeraCommandBaseService(string serviceId, IArchitectureElement serviceOwner)
            : base(serviceId, (IServiceOwner) serviceOwner)
        {
            _device = null;
            _device = serviceOwner as DeviceBrick;
            systemDevice = _device?.ParentDevice as SystemDeviceBrick;
            // The parameters manager comes from the system device, so IsOnline is always false
            // without one.
            port = systemDevice?.ExtraDataParametersManager;
        }
        /// <summary>
        /// Gets the owner Device Brick of the service.
        /// </summary>
        protected DeviceBrick DeviceBrick
        {
            get { return _device; }
        }

        /// <summary>
        /// IsOnline Method.
        /// </summary>
        /// <returns></returns>
        protected bool IsOnline() {
            // Returns true only when the Synchronized attribute reads exactly "YES"; a missing
            // manager or attribute counts as offline.
            bool returnValue = false;
            if (this.port != null) {
                var parameter = this.port.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value");
                if (parameter != null) {
                    returnValue = parameter.AsString() == "YES";
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Gets the owner system device.
        /// </summary>
        protected SystemDeviceBrick SystemDevice
        {
            get
            {
                return systemDevice;
            }
        }

        /// <summary>
        /// Retrieves service tool ojbect required by a command service.
        /// </summary>
        protected NeraCommandServiceTool ServiceTool
        {
            get
            {
                // The first access registers one shared tool in the kernel, so all command
                // services see the same run, reset and reverse orders.
                if (kernel != null && !kernel.ElementsProvider.ContainsElement("ServiceTool"))
                {
                    var serviceToolElem = new NeraCommandServiceTool();
                    kernel.ElementsProvider.RegisterElement("ServiceTool", serviceToolElem);
                }

                /* We have no link between base class then in the mean time we try to use this pattern*/
                if (kernel != null && kernel.ElementsProvider.ContainsElement("ServiceTool"))
                {
                    // The cached field is refreshed from the kernel on each access; without a
                    // kernel the last cached value, possibly null, is returned.
                    serviceTool = kernel.ElementsProvider.GetElement("ServiceTool") as NeraCommandServiceTool;
                }

                return serviceTool;

            }
        }
    }
}
