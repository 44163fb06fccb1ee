using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel
{
    /// <summary>
    /// Presenter for the MOTOR CONTROL block.
    /// </summary>
    public class MotorControlBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        #region Constants

        /// <summary>
        /// Attribute path into the parameter model. Each segment is tagged MDL#, CFG#, PRM# or
        /// ATB#, and segments are separated by '|'.
        /// </summary>
        private const string VgpPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";
        private const string GetCurrentVgp = "GetCurrentVgp";

        #endregion

        #region Public Methods

        /// <summary>
        /// The generic treatment of request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The response or null.</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage result = null;

            // Only the GetCurrentVgp info id is handled here. Every other request gets a null
            // response.
            if (request is GetInfoRqst getInfoRqst && getInfoRqst.InfoId == GetCurrentVgp)
            {
                result = GetInfoIdValue(getInfoRqst.InfoId);
            }

            return result;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Gets the data of the specified information id.
        /// </summary>
        /// <param name="infoId">The information id.</param>
        /// <returns>The ui response.</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            var rsp = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            // An unknown info id still gets a response with this InfoId, but its Value is left
            // unset.
            if (infoId == GetCurrentVgp)
            {
                rsp.Value = GetVgpInfo();
            }

            return rsp;
        }

        #endregion

        #region Private Methods 

        /// <summary> Get the value of VGP </summary>
        /// <returns>VGP value</returns>
        private string GetVgpInfo()
        {
            // Every step uses ?., so a missing device, parameters manager or attribute yields a
            // null value and no exception. The cast itself still throws if SystemDevice is a
            // different type.
            return ((DD.SysDev.Architecture.DeviceBrick)SystemDevice)?.ParametersManager?.GetAttribute(VgpPath)?.AsString();
        }

        #endregion
    }
}
