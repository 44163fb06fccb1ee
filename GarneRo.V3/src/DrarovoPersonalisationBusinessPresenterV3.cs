/*
 * Extends the base personalisation presenter with a few extra info IDs for its panel: QR code
 * label and address pairs in the "QRCodeParamsGroup" group, the DRKE and DRKP values of the "RAM"
 * configuration, the displayed values DRKE supports, and a keypad state read through the protocols
 * manager. GetInfoIdValue and SetInfoIdValue handle these IDs with private helpers and pass any
 * other ID to the base class. State is shared with the base through deviceModel, panelId,
 * deviceBrick and kernel. InitializePresenter must run first, because the keypad read needs the
 * protocols manager cached there.
 */
using System;
using System.Collections.Generic;
using GUILibraryInterfaces.UIPresenter;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Services;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes.Enum;
using DD.ProtMgr.Architecture;
using GarneRo.Personalisation;
using DriveTransportServices.DriveTransportTypes;

namespace GarneRo.V3.Personalisation
{
    /// <summary>
    /// Presenter used to manage the communications related to the Personalisation panel
    /// </summary>
    class DrarovoPersonalisationBusinessPresenterV3 : NeraPersonalisationBusinessPresenter
    {
        #region Constants

        /// <summary>
        /// Name of the kernel internal service that GetDisplayModeValue asks for an attribute's
        /// display mode.
        /// </summary>
        private const string PARAMETER_MANAGER_SERVICE = "ParametersManagerServices";

        #endregion

        #region Attributes

        /// <summary>
        /// Stays null until InitializePresenter runs, and while it is null GetKeypadState returns 0
        /// without any communication.
        /// </summary>
        private IProtocolsManagerPort protocolsManager;

        #endregion

        #region BusinessPresenter Redefinition

        /// <summary>
        /// Method called to initialize the presenter
        /// </summary>
        /// <param name="id">Id of the panel attached to the presenter</param>
        public override bool InitializePresenter(string id)
        {
            // The base initialization runs first and its result is what gets returned; the
            // protocols manager is read from deviceBrick whatever that result is.
            bool returnedValue = base.InitializePresenter(id);

            protocolsManager = deviceBrick.ProtocolsManager;

            return returnedValue;
        }

        /// <summary>
        /// Method called to release the presenter
        /// </summary>
        public override bool ReleasePresenter()
        {
            return base.ReleasePresenter();
        }

        #endregion

        #region Low level data management for specific data part

        /// <summary>
        /// Method called to treat incoming Labcom messages that we know are send to this function presnter.
        /// </summary>
        /// <param name="request">Incoming Labcom request message</param>
        /// <returns>The response to be sent back as XML or null if the method failed to treat the incoming message</returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            return base.TreatCurrentRequest(request);
        }

        /// <summary>
        /// Method called when the Business Presenter must return an InfoId value
        /// if the presenter don't know the method, he should return the result of the
        /// base class.
        /// </summary>
        /// <param name="infoId">The infoId asked</param>
        /// <returns>The message to send to the UI Presenter</returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            // Each ID listed here is answered by this class; the QR case can still reach the base
            // call below when the model or the group is missing.
            switch (infoId)
            {
                case "QR_Code_Info":
                    GetInfoRsp responseMessage = new GetInfoRsp(panelId);
                    responseMessage.InfoId = infoId;

                    if (deviceModel != null)
                    {
                        // The eight values are read in pairs, label then address, for codes 1 to
                        // 4, so Value[2n-2] is the label and Value[2n-1] the address of code n;
                        // for example Value[4] is QRCode3Lbl. All eight parameters must exist in
                        // the group, since the chained calls do not check for null.
                        IGroup qrCodeGroup = deviceModel.GetGroup("QRCodeParamsGroup");
                        if (qrCodeGroup != null)
                        {
                            responseMessage.Value = new string[] { qrCodeGroup.GetParameter("QRCode1Lbl").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode1Add").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode2Lbl").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode2Add").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode3Lbl").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode3Add").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode4Lbl").GetAttribute("Value").AsString(),
                                                                    qrCodeGroup.GetParameter("QRCode4Add").GetAttribute("Value").AsString()
                                                                    };
                            return responseMessage;
                        }
                    }
                    // Leaving the switch here hands the request to the base class instead of
                    // replying with an empty QR response.
                    break;
                case "AutoBackUpInfo":
                    // The helper returns a two-entry array, DRKE first and DRKP second, and an
                    // entry stays null when its parameter or attribute is missing.
                    return new GetInfoRsp(panelId) { InfoId = infoId, Value = GetAutobackupInfo() };
                case "GetDrkeSupportedValues":
                    return new GetInfoRsp(panelId) { InfoId = infoId, Value = GetDrkeSupportedValues() };
                case "KeypadState":
                    // The response carries 0 whenever the keypad state could not be read, so a
                    // real 0 and a failed read look the same.
                    return new GetInfoRsp(panelId) { InfoId = infoId, Value = GetKeypadState() };
            }
            return base.GetInfoIdValue(infoId);
        }

        /// <summary>
        /// Method called to set the info Id value received by the business presenter
        /// </summary>
        /// <param name="request">The request message receive</param>
        /// <returns>The response to send back to UI Presenter</returns>
        protected override UiResponseMessage SetInfoIdValue(SetInfoRqst request)
        {
            // A QR request is always answered from this branch and never reaches the base class,
            // even when nothing could be written.
            if (request != null && "QR_Code_Info".Equals(request.InfoId))
            {
                SetInfoRsp responseMessage = new SetInfoRsp(panelId);
                if (deviceModel != null)
                {
                    IGroup qrCodeGroup = deviceModel.GetGroup("QRCodeParamsGroup");
                    if (qrCodeGroup != null)
                    {
                        string[] qrcodeValues = request.Value as string[];
                        // Only an array of exactly eight strings is applied, in the same label and
                        // address order that GetInfoIdValue produces; any other shape returns the
                        // response without setting Success.
                        if (qrcodeValues != null && qrcodeValues.Length == 8)
                        {
                            qrCodeGroup.GetParameter("QRCode1Lbl").GetAttribute("Value").ChangeFrom(this, qrcodeValues[0], true);
                            qrCodeGroup.GetParameter("QRCode1Add").GetAttribute("Value").ChangeFrom(this, qrcodeValues[1], true);
                            qrCodeGroup.GetParameter("QRCode2Lbl").GetAttribute("Value").ChangeFrom(this, qrcodeValues[2], true);
                            qrCodeGroup.GetParameter("QRCode2Add").GetAttribute("Value").ChangeFrom(this, qrcodeValues[3], true);
                            qrCodeGroup.GetParameter("QRCode3Lbl").GetAttribute("Value").ChangeFrom(this, qrcodeValues[4], true);
                            qrCodeGroup.GetParameter("QRCode3Add").GetAttribute("Value").ChangeFrom(this, qrcodeValues[5], true);
                            qrCodeGroup.GetParameter("QRCode4Lbl").GetAttribute("Value").ChangeFrom(this, qrcodeValues[6], true);
                            qrCodeGroup.GetParameter("QRCode4Add").GetAttribute("Value").ChangeFrom(this, qrcodeValues[7], true);
                            responseMessage.Success = true;
                        }
                    }
                }
                return responseMessage;
            }
            else if (request != null && "Auto_Backup".Equals(request.InfoId))
            {
                // For an auto backup request, index 0 goes to DRKE as a string to convert and
                // index 1 to DRKP as a value, and anything other than exactly two strings changes
                // nothing.
                string[] newValues = request.Value as string[];
                if (deviceModel != null && newValues != null && newValues.Length == 2)
                {
                    IConfiguration autoBackupConfiguration = deviceModel.GetConfiguration("RAM");
                    if (autoBackupConfiguration != null)
                    {
                        IParameter valueParameter = autoBackupConfiguration.GetParameter("DRKE");
                        // Each parameter is skipped on its own when absent, so DRKP can still be
                        // written when DRKE is missing.
                        if (valueParameter != null)
                        {
                            valueParameter.GetAttribute("Value").ChangeFromString(this, newValues[0], true);
                        }
                        IParameter valueParameter2 = autoBackupConfiguration.GetParameter("DRKP");
                        if (valueParameter2 != null)
                        {
                            IAttribute attribute = valueParameter2.GetAttribute("Value");
                            if (attribute != null)
                            {
                                attribute.ChangeFrom(this, newValues[1], true);
                            }
                        }
                    }
                }
            }
            // Auto backup requests also come here after their values are applied, so the base
            // class builds their response.
            return base.SetInfoIdValue(request);
        }

        /// <summary>
        /// Reads displayed values rather than raw ones, in the order that the Auto_Backup request
        /// expects when writing them back.
        /// </summary>
        private object GetAutobackupInfo()
        {
            string[] result = new string[2];

            if (deviceModel != null)
            {
                IConfiguration autoBackupConfiguration = deviceModel.GetConfiguration("RAM");
                if (autoBackupConfiguration != null)
                {
                    IParameter valueParameter = autoBackupConfiguration.GetParameter("DRKE");
                    if (valueParameter != null)
                    {
                        IAttribute attribute = valueParameter.GetAttribute("Value");
                        if (attribute != null)
                        {
                            result[0] = attribute.AsDisplayedValue();
                        }
                    }
                    IParameter valueParameter2 = autoBackupConfiguration.GetParameter("DRKP");
                    if (valueParameter2 != null)
                    {
                        IAttribute attribute = valueParameter2.GetAttribute("Value");
                        if (attribute != null)
                        {
                            result[1] = attribute.AsDisplayedValue();
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an empty list when the model, the configuration, the parameter or an enumerable
        /// Value attribute is missing.
        /// </summary>
        private object GetDrkeSupportedValues()
        {
            List<string> result = new List<string>();
            if (deviceModel != null)
            {
                IConfiguration autoBackupConfiguration = deviceModel.GetConfiguration("RAM");
                if (autoBackupConfiguration != null)
                {
                    IParameter valueParameter = autoBackupConfiguration.GetParameter("DRKE");
                    if (valueParameter != null)
                    {
                        IEnumerableAttribute enumAttribute = valueParameter.GetAttribute("Value") as IEnumerableAttribute;
                        if (enumAttribute != null)
                        {
                            // If the possible values do not come back as a List<string>, the as
                            // cast gives null, and null is returned rather than the empty list.
                            result = enumAttribute.GetPossibleDisplayedValues() as List<string>;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads object 136 from the device and returns its first two bytes as a 16-bit value, or 0
        /// at any failed step.
        /// </summary>
        private int GetKeypadState()
        {
            int state = 0;
            // No read is attempted while the protocols manager is in timeout or the presenter is
            // offline.
            if (protocolsManager != null && !protocolsManager.IsInTimeout() && IsOnline)
            {
                // The object number is passed boxed as a UInt16 inside the arguments array of the
                // generic communication service.
                object[] reply = protocolsManager.ExecuteCommunicationService("ReadObjects", new object[] { (UInt16)136 });
                // The reply must be exactly a bool followed by a result array; the bool is only
                // type-checked and its value is not used.
                if (reply != null && reply.Length == 2 && reply[0] is bool && reply[1] is ReadObjectResult[])
                {
                    ReadObjectResult[] result = reply[1] as ReadObjectResult[];
                    // Exactly one result is expected for the single object requested, and any
                    // status other than RWOBJ_OK leaves the state at 0.
                    if (result != null && result.Length == 1 && result[0].result == eReadWriteObj.RWOBJ_OK)
                    {
                        byte[] values = result[0].value;
                        if (values.Length >= 2)
                        {
                            // Swaps the first two bytes so values[0] is the high byte and
                            // values[1] the low byte before BitConverter reads them on a
                            // little-endian host. For example, bytes 0x01, 0x02 give 0x0102, which
                            // is 258. Only the first two bytes are used, and the check above needs
                            // at least two.
                            state = BitConverter.ToUInt16(new byte[] { values[1], values[0] }, 0);
                        }
                    }
                }
            }
            return state;
        }

        #endregion

        /// <summary>
        /// Asks the parameters manager service for the display mode of an attribute and returns the
        /// first reply item as text.
        /// </summary>
        private string GetDisplayModeValue(IAttribute attribute)
        {
            if (attribute != null)
            {
                // The arguments are the service type first and the attribute second, in the order
                // the kernel call receives them.
                object[] displayResult = kernel.ServicesManager.ExecuteInternalService(PARAMETER_MANAGER_SERVICE, new object[] { PMServicesType.GET_DISPLAY_MODE, attribute });
                if (displayResult != null && displayResult.Length > 0 && displayResult[0] != null)
                {
                    return displayResult[0].ToString();
                }
            }
            // An empty string stands for a null attribute, an empty reply, or a null first reply
            // item alike.
            return string.Empty;
        }
    }
}
