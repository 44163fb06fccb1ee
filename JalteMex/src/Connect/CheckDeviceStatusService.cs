/*
 * Determines a drive's registration state. It reads two Modbus parameters in one request, treating
 * the first as the APM family and the second as PRT. Only when the family value is defined in
 * APMFamily does it upload a registration text file from the drive. The file's rows set the device
 * status, unique code and registration text attributes in the extra-data parameter model resolved
 * at construction. DoExecute always returns four values (apm, prt, device status and unique code),
 * falling back to defaults when reads, uploads or parsing fail.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using CommonDtmShared.PanelBuilder;
using CommonParametersManager;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using DriveTransportServices;
using DriveTransportServices.DriveTransportTypes;
using FMP.FileTransfert;
using KernelInterfaces.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace JalteMex.Connect
{
    /// <summary>
    /// The attribute fields below are resolved again on every registration-file read, not at
    /// construction.
    /// </summary>
    public class CheckDeviceStatusService : SynchronousService
    {
        /// <summary>
        /// Identifier handed to the base service.
        /// </summary>
        private const string SERVICE_ID = "CheckDeviceStatusService";

        /// <summary>
        /// The path of the extra data PM
        /// </summary>
        private const string EXTRADATAPM = "DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// The default registration file path
        /// </summary>
        private const string RegistrationFilePath = "Service:/Registration.txt";

        /// <summary>
        /// The PRT Modbus address
        /// </summary>
        private const ushort prtMbAddress = 3009;

        /// <summary>
        /// The PWT Modbus address
        /// </summary>
        private const ushort pwtMbAddress = 2031;

        /// <summary>
        /// The unique code
        /// </summary>
        private const string uniqueCode = "uniqueCode";

        /// <summary>
        /// The attribute path of the device status
        /// </summary>
        private const string DeviceStatusPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DeviceStatusPanelBuilder";

        /// <summary>
        /// The device registration status
        /// </summary>
        private const string DeviceRegistrationStatus = "DeviceStatus";

        /// <summary>
        /// The parameter path of Registration text data
        /// </summary>
        private const string RegistrationTextDataPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#RegistrationTxtData";

        /// <summary>
        /// The unique4digit path
        /// </summary>
        private const string Unique4DigitPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#Unique4Dig";
      
        /// <summary>
        /// The registered unique4digit path
        /// </summary>
        private const string RegisteredUnique4DigitPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#RegisteredUnique4Dig";

        /// <summary>
        /// The registered unique code index
        /// </summary>
        private const int RegisteredUniqueCodeIndex = 15;

        /// <summary>
        /// The device status attribute
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute DeviceStatusAttrib;

        /// <summary>
        /// The registration text data
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute RegistrationTextData;

        /// <summary>
        /// The unique 4 digit code
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute Unique4digitAttrib;

        /// <summary>
        /// The registered unique 4 digit code
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute RegisteredUnique4digitAttrib;

        /// <summary>
        /// The panel information
        /// </summary>
        private const string PanelInformation = "Panel Information";

        private const ushort APMSELength = 9;

        /// <summary>
        /// Current IDeviceBrick
        /// </summary>
        private readonly IDeviceBrick deviceBrick;

        /// <summary>
        /// The parameters manager - brick
        /// </summary>
        private ParametersManagerBrick environmentPM;

        /// <summary>
        /// The protocols Manager interface
        /// </summary>
        private IProtocolsManagerPort protocolsManager;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckDeviceStatusService"/> class.
        /// </summary>
        /// <param name="serviceOwner">The service owner.</param>
        public CheckDeviceStatusService(IServiceOwner serviceOwner)
            : base(SERVICE_ID, serviceOwner)
        {
            // If the owner is not an IDeviceBrick, protocolsManager and environmentPM stay null,
            // so the drive read returns null and the file read returns defaults.
            this.deviceBrick = serviceOwner as IDeviceBrick;

            if (this.deviceBrick != null)
            {
                this.protocolsManager = this.deviceBrick?.ProtocolsManager;
                // The kernel is taken from the device brick and used right below to resolve the
                // extra-data model.
                this.kernel = this.deviceBrick.Kernel;

                if (this.kernel != null && this.kernel.ElementsProvider != null)
                {
                    // When environmentPM stays null, GetDeviceStatusFromRegistrationFile finds no
                    // status attribute and returns Application and an empty code without any file
                    // transfer.
                    this.environmentPM = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
                }
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Get the root unit's device
        /// </summary>
        /// <param name="refDeviceBrick">The device by reference</param>
        /// <returns>The root unit's device</returns>
        protected IDeviceBrick GetRootDevice(IDeviceBrick refDeviceBrick)
        {
            // Walks up ParentDevice links and requires a non-null argument; for a module under a
            // drive under a root with no parent, it returns that root.
            IDeviceBrick treeItem = refDeviceBrick;
            // The self-parent test stops the walk at a device that lists itself as its own parent.
            while (treeItem.ParentDevice != null && treeItem.ParentDevice != treeItem)
            {
                treeItem = treeItem.ParentDevice;
            }

            return treeItem;           
        }

        #endregion

        #region Override methods
        /// <summary>
        /// The method to execute the service
        /// </summary>
        /// <param name="arguments">Optional arguments</param>
        /// <returns>The APM family, the PRT value, the device status and the unique code</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Defaults returned when the drive cannot be read or the family is unknown:
            // Application status, prt 2048, apm -1 and an empty code.
            DeviceStatusDrive deviceStatus = DeviceStatusDrive.Application;
            int prt = 2048;
            int apm = -1;
            string uniquecode = string.Empty;
            ReadParamResult[] readPwtAndPrt = ReadPwtAndPrtFromDrive();
            if (readPwtAndPrt != null && readPwtAndPrt.Length > 1)
            {
                // TryParse writes 0 on failure, so an unparsable value yields 0 rather than the -1
                // or 2048 default; the first result is taken as the APM family and the second as
                // PRT.
                int.TryParse(readPwtAndPrt[0].value.ToString(), out apm);
                int.TryParse(readPwtAndPrt[1].value.ToString(), out prt);
                // The registration file is fetched only for values defined in APMFamily; for any
                // other value the status stays Application and the code stays empty.
                if (Enum.IsDefined(typeof(APMFamily), apm))
                {
                    object[] arrTemp = GetDeviceStatusFromRegistrationFile();
                    if (arrTemp != null && arrTemp.Length > 1)
                    {
                        try
                        {
                            // The helper always returns a DeviceStatusDrive and a string, so these
                            // casts normally succeed; any exception leaves the defaults in place.
                            deviceStatus = (DeviceStatusDrive)arrTemp[0];
                            uniquecode = arrTemp[1].ToString();
                        }
                        catch (Exception)
                        {
                            // if exception occurs then will consider the default device status as Application and uniquecode as string.empty
                        }
                    }
                }
            }

            return new object[] { apm, prt, deviceStatus, uniquecode };
        }

        /// <summary>
        /// Reads the PWT and prt from drive.
        /// </summary>
        /// <returns></returns>
        public ReadParamResult[] ReadPwtAndPrtFromDrive()
        {
            // No request is sent when there is no protocol manager or it reports a timeout, and
            // null is returned instead.
            if (this.protocolsManager != null && !this.protocolsManager.IsInTimeout())
            {
                // Both addresses go in a single ReadParamsNonCons request, PWT first and PRT
                // second.
                object[] executeCommunicationService = this.deviceBrick.ProtocolsManager.ExecuteCommunicationService
                    (
                        "ReadParamsNonCons",
                        new object[] { pwtMbAddress, prtMbAddress }
                    );

                // The reply must have two elements with true at index 0; index 1 is returned if it
                // is a ReadParamResult array, otherwise the result is null.
                if (executeCommunicationService != null && executeCommunicationService.Length == 2 && executeCommunicationService[0] is bool
                && (bool)executeCommunicationService[0])
                {
                    return executeCommunicationService[1] as ReadParamResult[];
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the device status from registration file.
        /// </summary>
        /// <returns></returns>
        private object[] GetDeviceStatusFromRegistrationFile()
        {
            // Defaults returned when the attribute, the upload or the parsing fails.
            var status = DeviceStatusDrive.Application;
            var uniquecode = string.Empty;
            var transfertArgs = new FileTransferArgs { FileOpenMode = "r", FilePath = RegistrationFilePath, OperationAborted = false };
            byte[] readByte = null;
            object[] uploadFile = null;
            // If the device status attribute is missing, nothing is uploaded or written, and the
            // defaults are returned.
            this.DeviceStatusAttrib = environmentPM?.parameterManagerPort?.GetAttribute(DeviceStatusPath);
            this.RegistrationTextData = this.environmentPM?.parameterManagerPort?.GetAttribute(RegistrationTextDataPath);
            this.Unique4digitAttrib = this.environmentPM?.parameterManagerPort?.GetAttribute(Unique4DigitPath);
            this.RegisteredUnique4digitAttrib = this.environmentPM?.parameterManagerPort?.GetAttribute(RegisteredUnique4DigitPath);

            var isSuccess = false;
            if (this.DeviceStatusAttrib != null)
            {
                if (this.protocolsManager != null && !this.protocolsManager.IsInTimeout())
                {
                    // The file is opened in read mode through the UploadFile communication
                    // service; with no manager or a timeout, uploadFile stays null and only the
                    // fallback write at the end happens.
                    uploadFile = this.protocolsManager.ExecuteCommunicationService("UploadFile", new object[] { transfertArgs });
                }

                // The reply needs more than two elements: index 0 is turned into text and parsed
                // as the success flag, and index 1 holds the file bytes.
                if (uploadFile != null && uploadFile.Length > 2)
                {
                    var result = false;
                    bool.TryParse(uploadFile[0].ToString(), out result);

                    if (result)
                    {
                        readByte = uploadFile[1] as byte[];
                        var registrationContent = Encoding.UTF8.GetString(readByte);
                        if (!string.IsNullOrEmpty(registrationContent))
                        {
                            // The content is split on CRLF only. As parsed here, row 0 holds the
                            // status pair, row 1 a header containing uniqueCode and row 2 the
                            // §-separated values. Row 4 holds further text, and an optional row 5
                            // reads Panel Information, with rows 6 and 8 after it.
                            var registratioRows = registrationContent.Split(new[] { "\r\n" }, StringSplitOptions.None);
                            if (registratioRows.Length > 0)
                            {
                                var registerValues = registratioRows[0];
                                if (registratioRows.Length > 2)
                                {
                                    var uniquecodeRow = registratioRows[2];
                                    // The code row is used only when row 1 contains uniqueCode;
                                    // the code is field 15 of row 2, so that row needs at least 16
                                    // §-separated fields.
                                    if (!string.IsNullOrEmpty(uniquecodeRow) && registratioRows[1].Contains(uniqueCode))
                                    {
                                        var uniquecodeValues = uniquecodeRow.Split('§');
                                        if (uniquecodeValues.Length > RegisteredUniqueCodeIndex)
                                        {
                                            var uniquecode1 = uniquecodeValues[RegisteredUniqueCodeIndex];
                                            if (!string.IsNullOrEmpty(uniquecode1))
                                            {
                                                // The same code goes to both the current and the
                                                // registered 4-digit attributes, even if the status
                                                // row below is rejected.
                                                this.Unique4digitAttrib?.ChangeFrom(this, uniquecode1);
                                                this.RegisteredUnique4digitAttrib?.ChangeFrom(this, uniquecode1);
                                                uniquecode = uniquecode1;
                                            }
                                        }
                                    }
                                }

                                if (!string.IsNullOrEmpty(registerValues))
                                {
                                    var registerPramValues = registerValues.Split('§');
                                    if (registerPramValues.Length > 1)
                                    {
                                        // Row 0 must look like DeviceStatus§Name, where Name is an
                                        // exact, case-sensitive member name of DeviceStatusDrive;
                                        // Enum.IsDefined with a string matches names only, so a
                                        // numeric value such as 1 is rejected.
                                        if (!string.IsNullOrEmpty(registerPramValues[0])
                                            && registerPramValues[0].Equals(DeviceRegistrationStatus, StringComparison.InvariantCulture)
                                            && !string.IsNullOrEmpty(registerPramValues[1]) && Enum.IsDefined(typeof(DeviceStatusDrive), registerPramValues[1]))
                                        {
                                            // On success the attribute receives the member name as
                                            // a string, whereas the fallback at the end writes the
                                            // enum value itself.
                                            this.DeviceStatusAttrib.ChangeFrom(this, registerPramValues[1]);

                                            try
                                            {
                                                status = (DeviceStatusDrive)Enum.Parse(typeof(DeviceStatusDrive), registerPramValues[1]);
                                                isSuccess = true;
                                            }
                                            catch
                                            {
                                                isSuccess = false;
                                            }

                                            // The registration text needs at least five rows and
                                            // starts as rows 2 and 4 joined by a newline. Rows 6
                                            // and 8 are appended only when there are exactly nine
                                            // rows and row 5 is Panel Information, so a seven-row
                                            // file uses rows 2 and 4 only.
                                            if (registratioRows.Length > 4)
                                            {
                                                StringBuilder resultRow = new StringBuilder(registratioRows[2] + Environment.NewLine + registratioRows[4]);
                                                if (registratioRows.Length == 9 && registratioRows[5].Equals(PanelInformation, StringComparison.InvariantCulture))
                                                {
                                                    resultRow.Append(Environment.NewLine + registratioRows[6]);
                                                    resultRow.Append(Environment.NewLine + registratioRows[8]);
                                                }

                                                // This text is written only when the status row was
                                                // accepted.
                                                this.RegistrationTextData?.ChangeFrom(this, !string.IsNullOrEmpty(resultRow.ToString()) ? resultRow.ToString() : string.Empty);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Whenever the status attribute exists, any failure path, including a missing
                // upload, writes the default Application status back into it.
                if (!isSuccess)
                {
                    this.DeviceStatusAttrib.ChangeFrom(this, status);
                }
            }

            // Always two elements, status then code, which DoExecute unpacks by index.
            return new object[] { status, uniquecode };
        }

        #endregion
    }
}
