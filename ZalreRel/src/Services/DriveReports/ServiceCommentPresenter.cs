namespace ZalreRel.Services.DriveReports
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using DD.FM;
    using DD.ProtMgr.Architecture;
    using DD.SysDev.Architecture;
    using FMP.FileTransfert;
    using KernelInterfaces.Techno;
    using GUIDeviceLibrary.SketchView;
    using ZalreRel.Properties;
    using ParametersManager.Valorizations.Attributes;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// Class service comment file upload and download.
    /// </summary>
    public class ServiceCommentPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// The system device path
        /// </summary>
        public const string SystemDevicePath =
            "SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        /// <summary>
        /// The path of environment module element.
        /// </summary>
        private const string EnvironmentModuleElementId =
            "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// The synchronized model path
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// The device brick path
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// The synchronized attribute enum yes
        /// </summary>
        private const string SynchronizedAttributeEnumYes = "YES";

        /// <summary>
        /// The synchronized attribute.
        /// </summary>
        private IAttribute _synchronizedAttribute;

        /// <summary>
        /// The device brick
        /// </summary>
        private IDeviceBrick _deviceBrick;
        /// <summary>
        /// Stays null unless assigned elsewhere; every transfer checks it and then falls back to
        /// its failure path without contacting the drive.
        /// </summary>
        private IProtocolsManagerPort _protocolsManager;

        /// <summary>
        /// The upload file service id
        /// </summary>
        private const string UploadFileServiceId = "UploadFile";

        /// <summary>
        /// The maintenance report file path
        /// </summary>
        private const string MaintenanceReportFilePath = "Service:/Maintenance.txt";

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The modified UIResponse.
        /// </returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            // GetInfoRqst and PerformActionRqst are handled here; anything else goes to the base
            // presenter unchanged.
            if (request is GetInfoRqst)
            {
                response = this.GetInfoIdValue(request, ((GetInfoRqst)request).InfoId);
            }
            else if (request is PerformActionRqst)
            {
                response = this.PerformAction(((PerformActionRqst)request).ActionId, ((PerformActionRqst)request).Arguments);
            }
            else
            {
                response = base.TreatCurrentRequest(request);
            }

            return response;
        }
        /// <summary>
        /// Finds the drive device and its protocols manager (the comments file goes to and from the drive) and
        /// follows the synchronized state, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            this._deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            this._protocolsManager = this._deviceBrick?.ProtocolsManager;
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            this._synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            if (this._synchronizedAttribute != null)
            {
                this._synchronizedAttribute.ValueChanged += this.SynchronizedAttributeValueChanged;
            }
            return base.InitializePresenter(id);
        }

        public override bool ReleasePresenter()
        {

            // Detaching the handler stops a released presenter from still raising IsOnline events.
            if (this._synchronizedAttribute != null)
            {
                this._synchronizedAttribute.ValueChanged -= this.SynchronizedAttributeValueChanged;
            }
            return base.ReleasePresenter();
        }
        /// <summary>
        /// Synchronizeds the attribute value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="attribute">The attribute.</param>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            var value = false;
            if (attribute != null)
            {
                // Online only when the attribute reads exactly "YES"; a null attribute or any
                // other text counts as offline.
                value = attribute.AsString() == SynchronizedAttributeEnumYes;
            }

            var infoEvent = new EventInfo(this.panelId) { InfoId = "IsOnline", Value = value };
            this.NotifyHMIEventOccured(infoEvent);
        }

        /// <summary>
        /// Gets the information identifier value.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="infoId">The information identifier.</param>
        /// <returns>The information response.</returns>
        protected UiResponseMessage GetInfoIdValue(UiRequestMessage request, string infoId)
        {
            var response = new GetInfoRsp(this.panelId) { InfoId = infoId };

            if (string.Equals(infoId, "IsOnline"))
            {
                response.Value = this.IsOnline();
            }
            else
            {
                // Other info ids are delegated; the cast gives null if the base returns a
                // different response type.
                response = base.TreatCurrentRequest(request) as GetInfoRsp;
            }

            return response;
        }

        /// <summary>
        /// Determines whether the device is online.
        /// </summary>
        /// <returns>Boolean.</returns>
        private bool IsOnline()
        {
            var result = false;

            if (this._synchronizedAttribute != null)
            {
                result = this._synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }

            return result;
        }

        /// <summary>
        /// Performs the action.
        /// </summary>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns>
        /// The modified UIResponse.
        /// </returns>
        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            var response = new PerformActionRspExt(this.panelId) { ActionId = actionId };
            var stringResponse = string.Empty;

            switch (actionId)
            {
                case "UPLOAD":
                    // UploadFile always returns two entries, status then content; only the content
                    // is used, and the status dialog is shown inside UploadFile.
                    object[] uploadResult = this.UploadFile(MaintenanceReportFilePath, string.Empty);
                    if (uploadResult != null && uploadResult.Length == 2)
                    {
                        var content = uploadResult[1] as byte[];
                        if (content != null)
                        {
                            // The file is decoded as UTF-8, matching what DownloadData writes.
                            stringResponse = System.Text.Encoding.UTF8.GetString(content, 0, content.Length);
                        }
                    }

                    break;

                case "DOWNLOAD":
                    if (arguments != null)
                    {
                        var argumentsAsArray = arguments as object[];
                        if (argumentsAsArray != null && argumentsAsArray.Length == 1)
                        {
                            // A non-string argument becomes null, and Encoding.UTF8.GetBytes then
                            // throws in DownloadData.
                            var serviceComment = argumentsAsArray[0] as string;

                            this.DownloadData(serviceComment, Resource.Message_ServiceCommentSuccess, Resource.Message_ServiceCommentFailure);
                        }
                    }

                    break;

                case "DELETE":
                    if (arguments != null)
                    {
                        var argumentsAsArray = arguments as object[];
                        if (argumentsAsArray != null && argumentsAsArray.Length == 1)
                        {
                            var serviceComment = argumentsAsArray[0] as string;

                            // Clearing reuses the write path: the file is overwritten with the
                            // given text, only the dialog messages differ.
                            this.DownloadData(serviceComment, Resource.Message_ServiceDeleteSuccess, Resource.Message_ServiceDeleteFailure);
                        }
                    }

                    break;
                // Returns early so the result stays a boolean instead of being overwritten by the
                // string result below.
                case "IsOnline":
                    response.Success = true;
                    response.Result = this.IsOnline();

                    return response;
            }

            // Success is always reported; transfer failures are shown to the user in a dialog, not
            // through this response.
            response.Success = true;
            response.Result = stringResponse;

            return response;
        }
        private void DownloadData(string data, string successMessage, string failureMessage)
        {
            byte[] content = Encoding.UTF8.GetBytes(data);
            object[] downloadResult = null;
            var commandStatus = false;
            var message = successMessage;

            var downloadData = new FileTransferArgs();
            // Mode "w" overwrites the whole maintenance file with the new content.
            downloadData.FileOpenMode = "w";
            downloadData.FilePath = MaintenanceReportFilePath;
            downloadData.OperationAborted = false;
            downloadData.DataToTransfer = content;
            if (this._protocolsManager != null && !this._protocolsManager.IsInTimeout())
            {
                downloadResult = this._protocolsManager.ExecuteCommunicationService("DownloadFile", downloadData);
            }
            else
            {
                message = failureMessage;
            }

            // The failure message is used when no transfer ran; the success message stays when the
            // result has fewer than two entries, and only an explicit non-true status switches to failure.
            if (downloadResult != null && downloadResult.Length > 1)
            {
                // An unparseable status leaves commandStatus false and so reports failure.
                bool.TryParse(downloadResult[0].ToString(), out commandStatus);

                if (commandStatus == false)
                {
                    message = failureMessage;
                }
            }

            this.DisplayResultMessage(message);
        }

        /// <summary>
        /// Deletes the file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        private void DeleteFile(string filePath)
        {
            var response = new PerformActionRsp(this.panelId);
            var commandStatus = false;
            if (this._protocolsManager != null && !this._protocolsManager.IsInTimeout() && !string.IsNullOrEmpty(filePath))
            {
                var uploadData = new FileTransferArgs()
                {
                    FileOpenMode = "r",
                    FilePath = filePath,
                    OperationAborted = true
                };

                var downloadResult = this._protocolsManager.ExecuteCommunicationService("DeleteFile", uploadData);

                // A one-element result passes this check but reading index 1 would throw once the
                // status is true.
                if (downloadResult != null && downloadResult.Length > 0)
                {
                    bool.TryParse(downloadResult[0].ToString(), out commandStatus);
                    if (commandStatus)
                    {
                        var returnMessage = downloadResult[1] as string;
                    }
                }
            }

            response.Success = commandStatus;
        }

        /// <summary>
        /// Displays the result message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A boolean value.</returns>
        private bool DisplayResultMessage(string message)
        {
            var display = new List<string>();

            display.Add(message);
            var culture = this.kernel.ServicesManager.GetUICulture();
            if (culture != null)
            {
                // Setting the shared resource culture affects every later lookup of Resource
                // strings, not only this dialog.
                Resource.Culture = culture;
            }

            DD.FM.MsgConf confirmationMsg = default(DD.FM.MsgConf);
            confirmationMsg.buttonsList = MsgStyle.MB_OK;
            confirmationMsg.iconType = MsgIco.MI_INFORMATION;
            confirmationMsg.title = Resource.MAINTENANCE_REPORT;
            confirmationMsg.defaultResultButton = MsgBt.MR_NoBT;

            // True only when the user confirms with OK; callers here ignore the return value.
            return this.kernel.ElementsProvider.GetElement<DD.FM.Architecture.FunctionsManagerBrick>("NERA#FunctionModule#FunctionModule.DD.UserFunctions").DisplayMessageDialogBox(confirmationMsg, display) == MsgBt.MR_OK;
        }

        /// <summary>
        /// Uploads the file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="saveFilePath">The save file path.</param>
        /// <returns>
        /// object[] file upload status and file content.
        /// </returns>
        private object[] UploadFile(string filePath, string saveFilePath)
        {
            var response = new object[2];

            var commandStatus = false;
            // Success text is used unless a reply came back with a false or unparseable status or
            // no byte content, or when no protocol manager is available or the link is in timeout.
            string message = "Service Comments Uploaded Sucessfully";
            byte[] content = null;

            if (this._protocolsManager != null && !this._protocolsManager.IsInTimeout())
            {
                var uploadData = new FileTransferArgs()
                {
                    FileOpenMode = "r",
                    FilePath = filePath,
                    OperationAborted = true
                };

                var uploadResult = this._protocolsManager.ExecuteCommunicationService(UploadFileServiceId, uploadData);

                if (uploadResult != null && uploadResult.Length > 0)
                {
                    bool.TryParse(uploadResult[0].ToString(), out commandStatus);
                    if (commandStatus)
                    {
                        content = uploadResult[1] as byte[];
                        if (content == null)
                        {
                            // A true status with no byte array is treated as failure so callers
                            // never get success with null content.
                            commandStatus = false;
                        }
                        else
                        {
                            commandStatus = true;
                        }
                    }

                    if (!commandStatus)
                    {
                        message = Resource.Message_Service_Comments_Upload_failed;
                    }
                }
            }
            else
            {
                message = Resource.Message_Service_Comments_Upload_failed;
            }

            this.DisplayResultMessage(message);

            response[0] = commandStatus;
            response[1] = content;

            return response;
        }
    }
}
