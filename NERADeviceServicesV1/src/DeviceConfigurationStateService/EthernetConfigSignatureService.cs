/*
 * Loop service that uploads Ethernet configuration signature files from the device and compares
 * them, as hyphenated hex strings, with the embedded and option signatures stored in the
 * "DeviceConfigStatePrm" parameter. It writes the outcome to the IsEthSignatureDifferent
 * environment attribute, which DeviceConfigurationStateService reads when deciding between SYNC
 * and NOSYNC. BeforeRun caches the stored parameter, whether an option card is present and the
 * EFW1 value. The first step after each start is skipped, and later steps perform the check. The
 * constructor sets the loop wait time to TIME.
 */
using System;
using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using FMP.FileTransfert;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using CommonParameterTemplates;

namespace NERADeviceServicesV1.DeviceConfigurationStateService
{
    public class EthernetConfigSignatureService : AsynchronousServiceLoop
    {
        #region[Constant]

        private const string SERVICE_ID = "EthernetConfigSignatureService";
        /// <summary>
        /// The basic board file is always read; one of the two option files is read only when a
        /// communication card is present.
        /// </summary>
        private const string SIGNATURE_FILE_PATH = @"Proc:/Mod/Conf/1/BAS/IPCL/Config.sig";
        private const string OPT_SIGNATURE_FILE_PATH = @"Proc:/Mod/Conf/A/ADV/IPCL/Config.sig";
        private const string DPAC_OPT_SIGNATURE_FILE_PATH = @"Proc:/Mod/Conf/A/ADV/UAP0/Config.sig";
        #endregion

        #region[Others]
        private const string DeviceStateManagementConfiguration = "DeviceConfigStateManagement";
        private const string EXTRADATA_PARAMETERMODEL_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const int TIME = 12500;
        private const string ETHSIG_DIFF_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEthSignatureDifferent";
        #endregion

        #region[Variables]
        private string efw1Value;
        /// <summary>
        /// False initially and after AfterRun; the first DoOneStep only sets it true, so each run's
        /// first step uploads nothing.
        /// </summary>
        private bool allowedToRead;
        private IDeviceBrick deviceBrick;
        private ParametersManagerBrick envirParametersManagerBrick;
        private readonly IProtocolsManagerPort protocolsManager;
        private DeviceConfigStateParameters deviceConfigStateParameter;
        private IAttribute isEthSignatureDifferent;
        private bool communicationCardExists;
        #endregion

        #region[Constructor]

        public EthernetConfigSignatureService(IServiceOwner serviceOwner) : base(SERVICE_ID, serviceOwner)
        {
            this.deviceBrick = serviceOwner as IDeviceBrick;
            if (this.deviceBrick != null)
            {
                this.protocolsManager = this.deviceBrick.ProtocolsManager;
            }
            base.ChangeWaitTime(TIME);
        }

        #endregion

        #region[Methods]

        public override bool BeforeRun(params object[] arguments)
        {
            if (this.envirParametersManagerBrick == null)
            {
                this.envirParametersManagerBrick = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);
            }


            // Guarded by the null check on the cached parameter, so communicationCardExists and
            // efw1Value are read only until that parameter has been found once, and a restart
            // keeps those values.
            if ((this.deviceConfigStateParameter == null) && (this.deviceBrick != null) && (this.deviceBrick.ParametersManager != null))
            {
                IModel deviceModel = this.deviceBrick.ParametersManager.GetModel("DeviceParameters");
                if (deviceModel != null)
                {
                    IConfiguration deviceOperationConfiguration = deviceModel.GetConfiguration(DeviceStateManagementConfiguration);
                    deviceConfigStateParameter = deviceOperationConfiguration.GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;

                    IConfiguration ramConfiguration = deviceModel.GetConfiguration("RAM");
                    if (ramConfiguration != null)
                    {
                        IParameter xCom = ramConfiguration.GetParameter("O1CT");
                        if (xCom != null)
                        {
                            IExtendedAttribute xComAtt = xCom.GetAttribute("Value");
                            if (xComAtt != null)
                            {
                                // A card counts as present only when the O1CT value equals "ADV",
                                // ignoring case.
                                communicationCardExists = string.Equals(xComAtt.AsString(), "ADV", StringComparison.InvariantCultureIgnoreCase);
                            }
                        }

                        IParameter efw1 = ramConfiguration.GetParameter("EFW1");
                        if (efw1 != null)
                        {
                            efw1Value = efw1.GetAttribute("Value").AsString();
                        }
                    }
                }
            }
            if ((this.isEthSignatureDifferent == null) && (this.envirParametersManagerBrick != null))
            {
                this.isEthSignatureDifferent = this.envirParametersManagerBrick.GetElement(ETHSIG_DIFF_PATH) as IAttribute;
            }
            return true;
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            this.allowedToRead = false;
            return new object[0];
        }

        protected override void DoOneStep()
        {
            if (this.allowedToRead == false)
            {
                this.allowedToRead = true;
                return;
            }
            CheckEthernetSignature();
        }

        private void CheckEthernetSignature()
        {
            string signature = GetEthernetSignature();
            // The comparison ignores case. A failed upload gives an empty string, which differs
            // from any non-empty stored signature and also from a null one.
            bool isDifferent = !string.Equals(deviceConfigStateParameter.EmbeddedEthSignature, signature, StringComparison.InvariantCultureIgnoreCase);

            if (this.communicationCardExists)
            {
                string optionSignature = GetOptionEthernetSignature();
                // The option result is ORed in, so a mismatch in either file sets the flag true.
                isDifferent |= !string.Equals(deviceConfigStateParameter.OptionEthSignature, optionSignature, StringComparison.InvariantCultureIgnoreCase);
            }
            if (this.isEthSignatureDifferent != null)
            {
                this.isEthSignatureDifferent.ChangeFrom(this, isDifferent);
            }
        }

        private string GetEthernetSignature()
        {
            string ethernetSignature = string.Empty;
            byte[] signature = UploadConfPackageFile(SIGNATURE_FILE_PATH);

            if (signature != null)
            {
                ethernetSignature = BitConverter.ToString(signature);
            }

            return ethernetSignature;
        }

        private string GetOptionEthernetSignature()
        {
            string optionEthernetSignature = string.Empty;
            string optEthFilePath;
            // EFW1 equal to "9" selects the UAP0 option file; any other value, including null,
            // selects the IPCL one.
            if (string.Equals(this.efw1Value, "9", StringComparison.InvariantCultureIgnoreCase))
            {
                optEthFilePath = DPAC_OPT_SIGNATURE_FILE_PATH;
            }
            else
            {
                optEthFilePath = OPT_SIGNATURE_FILE_PATH;
            }
            byte[] signature = UploadConfPackageFile(optEthFilePath);

            if (signature != null)
            {
                optionEthernetSignature = BitConverter.ToString(signature);
            }

            return optionEthernetSignature;
        }

        private byte[] UploadConfPackageFile(string filePath)
        {
            byte[] fileData = null;
            bool operationSucceeded = false;
            string returnMessage = null;
            object[] result = null;

            FileTransferArgs readParameters = new FileTransferArgs()
            {
                FileOpenMode = "r",
                FilePath = filePath,
                OperationAborted = false
            };

            // No upload is attempted during a protocol timeout; result stays null and the method
            // returns null.
            if (!protocolsManager.IsInTimeout())
            {
                result = protocolsManager.ExecuteCommunicationService("UploadFile", new object[] { readParameters });

            }

            // The result must have at least three slots: slot 0 is a success flag parsed from its
            // string form, slot 1 holds the file bytes on success and slot 2 a message on failure.
            // A shorter result returns null.
            if (result != null && result.Length > 2)
            {
                bool.TryParse(result[0].ToString(), out operationSucceeded);
                if (operationSucceeded)
                {
                    fileData = result[1] as byte[];
                }
                else
                {
                    returnMessage = result[2] as string;
                }
            }

            return fileData;
        }

        #endregion
    }
}
