/*
 * Decides whether a Download, Upload, Connect or SaveRequest operation may go ahead on the drive,
 * and returns the answer as one bool in an object array. DoExecute connects, records the
 * operation, then reads a status object under the protocol lock and caches its motor, current,
 * fault and byte-6 values in fields that CheckDriveInFault reads afterwards. For a drive in fault,
 * a locked drive must first be unlocked by password, and then a dialog offers cancel or a factory
 * reset. SaveRequest skips the drive and asks the sub-devices instead, and the connection opened
 * at the start is closed in a finally block.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DialogBoxResult = GUILibraryInterfaces.DialogBox.DialogBoxResult;
using CommonDtmShared.Protection;
using CommonParameterTemplates;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using GUIManager;
using ValteLix.Common.DialogBox;
using ValteLix.Properties;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Threading;

namespace ValteLix.Common
{
    [DefaultService(true)]
    public class CheckOperationAllowed : SynchronousService
    {
        private const string ServiceId = "CheckOperationAllowed";
        private const string ReadObjectsActionId = "ReadObjects";
        private const string ReadParamsNonConsService = "ReadParamsNonCons";
        /// <summary>
        /// Service asked on each sub-device for a SaveRequest, and ended by EndExecute.
        /// </summary>
        private const string SubServiceId = "CheckOperationAllowedDriveV1";
        /// <summary>
        /// Created on first use by CheckDriveIsLocked and reused on later calls, so a failed
        /// configuration read leaves the previous values in place.
        /// </summary>
        private ProtectionOptions transferRights = null;
        /// <summary>
        /// Path to the attribute that DoExecute sets to the operation name.
        /// </summary>
        private const string CurrentOperation = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#CurrentOperation|ATB#value";
        private readonly IProtocolsManagerPort _protocolsManager = null;
        private readonly SystemDeviceBrick _systemDevice = null;

        //Components of Drive Status bytes
        private bool _isDriveInFault = false;
        /// <summary>
        /// These four fields are written only by a successful ReadDriveStatus and otherwise keep
        /// their last values; DoExecute calls CheckDriveInFault only after such a read, so the
        /// values it sees are fresh.
        /// </summary>
        private bool _isMotorRunning = false;
        private bool _isCurrentInjected = false;
        /// <summary>
        /// Byte 6 of the status object, compared with 77 and 3 in CheckDriveInFault.
        /// </summary>
        private UInt16 _valueLft = 0;

        //Values of CurrentOperation attribute
        private const string DownloadOperation = "Download";
        private const string UploadOperation = "Upload";
        private const string ConnectOperation = "Connect";
        private const string SaveRequest = "SaveRequest";

        /// <summary>
        /// Only a SystemDeviceBrick owner supplies the protocols manager and the operation
        /// attribute; any other owner leaves both null.
        /// </summary>
        public CheckOperationAllowed(IDeviceBrick serviceOwner): base(ServiceId, serviceOwner)
        {
            _systemDevice = serviceOwner as SystemDeviceBrick;
            if (_systemDevice != null)
            {
                _protocolsManager = _systemDevice.protocolsManager;
                _systemDevice.ParametersManager.GetModel("DeviceParameters");
                currentOperationAttrib = _systemDevice.ExtraDataParametersManager.GetElement(CurrentOperation) as IAttribute;
            }   
        }

        /// <summary>
        /// Expects arguments[0] to be the operation name. A null or empty name does not connect and
        /// matches no branch, so the result stays false. Any other non-empty name except
        /// SaveRequest connects first, and the finally block disconnects under the same test.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            object[] returnValues = new object[1] { false };

            string valueString = (string)arguments[0];
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(valueString) && !valueString.Equals(SaveRequest))
                {
                    if (_protocolsManager != null && _protocolsManager.GetActiveProtocol() != null)
                    {
                        _protocolsManager.Connect();
                    }
                    else
                    {
                        kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.DEFAULT_CONNEXION);
                    }
                }
                // Also copies the raw name into the CurrentDtmOperation attribute; whether that
                // write succeeds is ignored.
                UpdateCurrentOperationAttribute(valueString);

                if (valueString == DownloadOperation)
                {
                    currentOperationAttrib.ChangeFromString(this, DownloadOperation);

                    // Download is the only case that asks for session information, and it is
                    // refused when another session does not allow it.
                    if (!ReadDriveStatus(true, out var downloadAllowed))
                    {
                        kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.ERROR_READING_DRIVE_STATUS_FAILED);
                    }
                    else if (!downloadAllowed)
                    {
                        kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.SecondSessionDownloadDeniedMessage);
                    }
                    else
                    {
                        result = CheckDriveInFault(valueString);
                        // Even when the fault check passes, a running motor or injected current
                        // blocks the download. The error is shown only outside a protocol timeout,
                        // but the result is false in both cases.
                        if (result && (_isMotorRunning || _isCurrentInjected))
                        {
                            if (_protocolsManager != null && !_protocolsManager.IsInTimeout())
                                kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.ERROR_DOWNLOAD_ABORTED_MOTOR_RUNNING);
                            result = false;
                        }
                    }
                }
                else if (valueString == UploadOperation || valueString == ConnectOperation)
                {
                    if (valueString == UploadOperation)
                        currentOperationAttrib.ChangeFromString(this, UploadOperation);
                    else
                        currentOperationAttrib.ChangeFromString(this, ConnectOperation);

                    // Upload and Connect need a successful status read but ignore the session
                    // check.
                    if (!ReadDriveStatus(false, out _))
                    {
                        kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.ERROR_READING_DRIVE_STATUS_FAILED);
                    }
                    else
                    {
                        result = CheckDriveInFault(valueString);
                    }
                }
                else if (valueString == SaveRequest)
                {
                    // Starts as true so that a missing or silent sub-device does not block the
                    // save. Each sub-device that returns a bool overwrites the result, so the last
                    // one wins: replies false then true give true.
                    result = true;
                    currentOperationAttrib.ChangeFromString(this, "Save");
                    if (_systemDevice != null && _systemDevice.SubDevices != null && _systemDevice.SubDevices.Count > 0)
                    {
                        foreach (var subDevice in _systemDevice.SubDevices.Values)
                        {
                            if (subDevice.SynchronousServiceExists(SubServiceId))
                            {
                                var returnArg = subDevice.ExecuteSynchronousDeviceService(SubServiceId, SaveRequest);
                                if (returnArg != null && returnArg.Length > 0 && returnArg[0] is bool)
                                {
                                    result = (bool)returnArg[0];
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (!string.IsNullOrEmpty(valueString) && !valueString.Equals(SaveRequest) && _protocolsManager != null && _protocolsManager.GetActiveProtocol() != null)
                {
                    _protocolsManager.Disconnect();
                }
            }

            returnValues[0] = result;
            return returnValues;
        }
        /// <summary>
        /// Ends the sub-service on the system device, pairing with the calls made for SaveRequest.
        /// </summary>
        public override void EndExecute()
        {
            if (_systemDevice != null && _systemDevice.SubDevices != null)
            {
                _systemDevice.EndSynchronousDeviceService(SubServiceId, null);
            }
        }

        /// <summary>
        /// Joins two bytes big-endian: {0x01, 0x2C} gives 256 + 44 = 300.
        /// </summary>
        private int ConvertToInt(byte[] inTwoBytePassword)
        {
            int highNibble = inTwoBytePassword[0];
            int lowNibble = inTwoBytePassword[1];
            return (highNibble << 8) + lowNibble;
        }

        /// <summary>
        /// Needs a successful read of at least 12 bytes. Bytes 4-5 give Cgty, 6-7 Psst, 8-9 Ulr and
        /// 10-11 Dlr, each big-endian, so bytes 6-7 of {0x00, 0x02} set Psst to 2. Any other result
        /// falls back to the fixed values below.
        /// </summary>
        private void GetObjectValue(ReadObjectResult readObjectResult, ProtectionOptions protectionOptions)
        {
            if (readObjectResult.result == eReadWriteObj.Success && readObjectResult.value != null && readObjectResult.length >= 12)
            {
                var val = readObjectResult.value;
                protectionOptions.Psst = (short)ConvertToInt(new byte[] { val[6], val[7] });
                protectionOptions.Ulr = (short)ConvertToInt(new byte[] { val[8], val[9] });
                protectionOptions.Dlr = (short)ConvertToInt(new byte[] { val[10], val[11] });
                protectionOptions.Cgty = (short)ConvertToInt(new byte[] { val[4], val[5] });
            }
            else
            {
                protectionOptions.Psst = (short)3;
                protectionOptions.Dlr = (short)4;
                protectionOptions.Ulr = (short)3;
                protectionOptions.Cgty = (short)0;
            }
        }

        /// <summary>
        /// Looks up the attribute on every call and returns false when the attribute is missing or
        /// refuses the value.
        /// </summary>
        private bool UpdateCurrentOperationAttribute(string valueString)
        {
            var attr = (_systemDevice as SystemDeviceBrick)?.ExtraDataParametersManager
                ?.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentDtmOperation") as IAttribute;
            return attr != null && attr.ChangeFrom(this, valueString);
        }

        /// <summary>
        /// Reads object 129 and fills protectionOptions only when the reply holds exactly one
        /// result; any other reply leaves the options untouched.
        /// </summary>
        private void ReadConfigurationInfo(ProtectionOptions protectionOptions)
        {
            object[] sArgs = new object[] { (UInt16)129 };
            if (_systemDevice.ProtocolsManager != null)
            {
                var retRead = _systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionId, sArgs);
                if (retRead != null && retRead.Length == 2 && retRead[0] is bool && retRead[1] is ReadObjectResult[])
                {
                    ReadObjectResult[] results = (ReadObjectResult[])retRead[1];
                    if (results != null && results.Length == 1)
                    {
                        //Add one result to protectionOptions object
                        GetObjectValue(results[0], protectionOptions);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when Psst is anything other than 2. For 2 it loops on the password dialog:
        /// a valid password that unlocks the drive ends the loop with true, while Cancel or a null
        /// dialog reply ends it with false.
        /// </summary>
        private bool CheckDriveIsLocked()
        {
            bool protectionUnlocked = false;
            DialogBoxResult? result = null;
            if (transferRights == null)
            {
                transferRights = new ProtectionOptions();
            }
            ReadConfigurationInfo(transferRights);

            //The current parameter state.This can have a value of 1 (“unlocked and factory files”), 2 (“locked”), or 3 (“unlocked and user files”).
            if (transferRights != null)
            {
                if (transferRights.Psst == 2)
                {
                    string errorString = String.Empty;
                    string userPassword = null;
                    do
                    {
                        // A null return from the dialog ends the loop, as do Cancel and a
                        // successful unlock.
                        var ret = _systemDevice.functionManager?.DisplayComplexDialogBox("EnterPasswordForFCS", errorString, userPassword);
                        if (ret != null)
                        {
                            result = (DialogBoxResult)ret[0];
                            if (result == DialogBoxResult.OK)
                            {
                                userPassword = (string)ret[1];
                                if (IsValidPassword(userPassword))
                                {
                                    protectionUnlocked = ProtectionUnlock(userPassword);
                                    if (!protectionUnlocked)
                                    {
                                        // Unlocking failed with a valid password: continue jumps
                                        // to the while test, and result is still OK, so the dialog
                                        // opens again.
                                        continue;
                                    }
                                    else break;
                                }
                                else errorString = Resources.PASSWORD_VALUE_NOT_VALID_ERROR;
                            }
                        }
                        else break;
                    }
                    while (result != DialogBoxResult.Cancel);
                }
                else
                {
                    protectionUnlocked = true;
                }
            }

            return protectionUnlocked;
        }

        /// <summary>
        /// Returns an empty password when the protocol is in timeout, when the read reports
        /// failure, or when the first value is zero. IsValidPassword never accepts an empty stored
        /// password, so each of these cases refuses the unlock.
        /// </summary>
        private SecureString ReadPasswordOnline()
        {
            // if the timeout is activated return an empty string like password
            if (_systemDevice != null && _systemDevice.ProtocolsManager != null
                && _systemDevice.ProtocolsManager.IsInTimeout())
            {
                return ProtectionUtilities.ToSecureString(string.Empty);
            }

            string encrypedPassword = String.Empty;
            byte[] encrypted = new byte[6];
            // Three 16-bit parameters supply the six encrypted bytes, two per parameter.
            object[] sArgsP = new object[] { (UInt16)8051, (UInt16)8052, (UInt16)8053 };
            if (_systemDevice != null && _systemDevice.ProtocolsManager != null)
            {
                var retReadP = _systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, sArgsP);
                if (retReadP != null && retReadP.Length == 2 && retReadP[0] is bool)
                {
                    if (!(bool)retReadP[0])
                    {
                        return ProtectionUtilities.ToSecureString(encrypedPassword);
                    }
                    ReadParamResult[] resultsP = (ReadParamResult[])retReadP[1];
                    if (resultsP != null)
                    {
                        //First parameter short int
                        var val = (UInt16)resultsP[0].value;
                        if (val != 0)
                        {
                            // Byte order follows BitConverter. A zero second or third value leaves
                            // its two bytes at zero.
                            byte[] bytes = BitConverter.GetBytes(val);
                            encrypted[0] = bytes[0];
                            encrypted[1] = bytes[1];

                            //Second parameter short int
                            var val2 = (UInt16)resultsP[1].value;
                            if (val2 != 0)
                            {
                                bytes = BitConverter.GetBytes(val2);
                                encrypted[2] = bytes[0];
                                encrypted[3] = bytes[1];
                            }

                            //Third parameter short int
                            var val3 = (UInt16)resultsP[2].value;
                            if (val3 != 0)
                            {
                                bytes = BitConverter.GetBytes(val3);
                                encrypted[4] = bytes[0];
                                encrypted[5] = bytes[1];
                            }

                            encrypedPassword = ProtectionUtilities.GetDecryptedPassword(encrypted);
                        }
                    }
                }
            }
            return ProtectionUtilities.ToSecureString(encrypedPassword);
        }

        /// <summary>
        /// Rejects null, empty or longer than six characters before any drive access. Otherwise it
        /// reads the stored password and compares it with the entered one padded by
        /// GetFullLengthPassword.
        /// </summary>
        private bool IsValidPassword(String enteredPasswd)
        {
            if (string.IsNullOrEmpty(enteredPasswd) || enteredPasswd.Length > 6)
            {
                return false;
            }
            string currentPassword = ProtectionUtilities.ToNormalString(ReadPasswordOnline());
            string enteredPasswFullLength = ProtectionUtilities.GetFullLengthPassword(enteredPasswd);
            if (currentPassword != String.Empty && currentPassword == enteredPasswFullLength)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates again, so the stored password is read from the drive a second time just before
        /// unlocking.
        /// </summary>
        private bool ProtectionUnlock(string userPassword)
        {
            bool isUnlocked = false;
            if (IsValidPassword(userPassword))
            {
                isUnlocked = LockUnlockDrive(userPassword);
            }
            return isUnlocked;
        }

        /// <summary>
        /// Sends the password as a SecureString inside an opened session and closes the session
        /// afterwards. Returns false when the manager is missing or OpenSession fails; otherwise
        /// returns the bool from the LockUnlock reply.
        /// </summary>
        public bool LockUnlockDrive(string currentPassword)
        {
		    object[] ret = null;
		    bool unlocked = false;
		    SecureString currentPasswd = ProtectionUtilities.ToSecureString(currentPassword);
            object[] args = new object[] { currentPasswd };
            if (_systemDevice != null && _systemDevice.ProtocolsManager != null)
            {
                var openSessionRetVal = _systemDevice.ProtocolsManager.ExecuteCommunicationService("OpenSession", null);
                if (openSessionRetVal != null && (bool)openSessionRetVal[0])
                {
                    ret = _systemDevice.ProtocolManager.ExecuteCommunicationService("LockUnlock", args);
                    _systemDevice.ProtocolsManager.ExecuteCommunicationService("CloseSession", null);
                }
            }
            if (ret != null)
            {
                unlocked = (bool)ret[0];
            }
            return unlocked;
        }

        /// <summary>
        /// Acts only when the drive is in fault and either byte 6 is 3 or it is 77 during Upload or
        /// Connect. A Download with 77 therefore passes unchanged. OK in the dialog keeps true, and
        /// a null dialog reply also keeps true.
        /// </summary>
        private bool CheckDriveInFault(string currentOperation)
        {
            bool checkOk = true;

            if (_isDriveInFault)
            {
                if ((_valueLft == 77 && (currentOperation == UploadOperation || currentOperation == ConnectOperation)) || _valueLft == 3)
                {
                    if (CheckDriveIsLocked())
                    {
                        var ret = _systemDevice.functionManager.DisplayComplexDialogBox("DriveInFaultAskToContinueDialogBox", "Drive In Error", new object());
                        if (ret != null)
                        {
                            DriveInFaultAskToContinueDialogBox.ResultDialogBox result = (DriveInFaultAskToContinueDialogBox.ResultDialogBox)ret[0];
                            if (result == DriveInFaultAskToContinueDialogBox.ResultDialogBox.Cancel)
                            {
                                checkOk = false;
                            }
                            else if (result == DriveInFaultAskToContinueDialogBox.ResultDialogBox.ResetToFactorySettings)
                            {
                                // The operation is allowed only if the factory-reset write fully
                                // succeeds.
                                checkOk = ResetFcsParameter();
                            }
                        }
                    }
                    else
                    {
                        checkOk = false;
                    }
                }
            }

            return checkOk;
        }

        /// <summary>
        /// Returns false without touching the cached fields when there is no manager, the protocol
        /// is in timeout or the lock cannot be taken. The lock is released in a finally block.
        /// </summary>
        private bool ReadDriveStatus(bool checkSession, out bool downloadAllowed)
        {
            downloadAllowed = true;
            bool result = false;

            if (_protocolsManager != null && !_protocolsManager.IsInTimeout() && _protocolsManager.LockProtocol())
            {
                try
                {
                    if (checkSession)
                    {
                        try
                        {
                            if (_systemDevice.IsPS3FDT())
                            {
                                // On PS3FDT devices a session is opened around the session query
                                // and closed again in the inner finally block.
                                _protocolsManager.ExecuteCommunicationService("OpenSession", null);
                            }
                            var openSessionRetVal = _protocolsManager.ExecuteCommunicationService("GetSessionInfo", null);
                            if(openSessionRetVal != null && openSessionRetVal.Length == 2 && openSessionRetVal[1] is bool)
                            {
                                // Download is denied only when the reply has two elements and the
                                // second is false; any other reply shape leaves it allowed.
                                if (!(bool)openSessionRetVal[1])
                                {
                                    downloadAllowed = false;
                                }
                            }
                        }
                        finally
                        {
                            if (_systemDevice.IsPS3FDT())
                            {
                                _protocolsManager.ExecuteCommunicationService("CloseSession", true);
                            }
                        }
                    }

                    var getObjectValue = new object[] { (UInt16)257 };
                    var retVal = _protocolsManager.ExecuteCommunicationService(ReadObjectsActionId, getObjectValue);
                    if (retVal != null && retVal.Length == 2 && (bool)retVal[0])
                    {
                        ReadObjectResult[] results = (ReadObjectResult[])retVal[1];
                        if (results != null && results.Length == 1
                            && results[0].value != null)
                        {
                            var value = results[0].value;
                            _valueLft = value[6];
                            // The first four bytes are reversed, so BitArray indices 0-7 are the
                            // bits of value[3], least significant first. Indices 2, 3 and 5 are
                            // therefore masks 0x04, 0x08 and 0x20 of value[3]: 0x24 means the
                            // motor is running and the drive is in fault.
                            BitArray bArray = new BitArray(new byte[] { value[3], value[2], value[1], value[0] });
                            _isMotorRunning = GetBoolean(2, bArray);
                            _isCurrentInjected = GetBoolean(3, bArray);
                            _isDriveInFault = GetBoolean(5, bArray);
                            result = true;
                        }
                    }
                }
                finally
                {
                    _protocolsManager.ReleaseProtocolLock();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes a single back-to-factory parameter under the protocol lock. If the lock is not
        /// taken, the method returns false with no message.
        /// </summary>
        private bool ResetFcsParameter()
        {
            bool success = false;
            //setting fcs
            Dictionary<UInt16, WriteParamArgs> writeParams = new Dictionary<UInt16, WriteParamArgs>()
            {
                { (UInt16)Constants.CY1_E_BPAR_BACK_TO_FACTORY, new WriteParamArgs(){ type = eType.UINT32, value = (UInt32)Constants.CY1_BPAR_BACK_TO_FACTORY_BIT_FACTORY_SETTING_SELECTED} }
            };

            if (_protocolsManager != null && _protocolsManager.LockProtocol())
            {
                try
                {
                    var retVal = _protocolsManager.ExecuteCommunicationService(Constants.WriteParamsNonCons, writeParams);
                    if (retVal != null && retVal.Length == 2 && retVal[0] is bool && retVal[1] is eReadWriteParam[])
                    {
                        eReadWriteParam[] status = (eReadWriteParam[])retVal[1];
                        bool isSuccess = (bool)retVal[0];
                        foreach (var parameterStatus in status)
                        {
                            // One failed parameter status, or a false overall flag, makes the
                            // whole reset fail.
                            isSuccess &= parameterStatus == eReadWriteParam.Success;
                        }
                        success = isSuccess;
                        // Waits for the drive's boot duration after any well-formed reply, whether
                        // or not it reports success.
                        Thread.Sleep(Constants.Nera_BOOT_DURATION);
                    }
                    else
                    {
                        this.kernel.ServicesManager.NotifyError(ErrorLevel.Error, Resources.ERROR_RESET_TO_FACTORY_SETTINGS);
                    }
                }
                finally
                {
                    _protocolsManager.ReleaseProtocolLock();
                }
            }

            return success;
        }

        /// <summary>
        /// get the value as a boolean from a device by the mask
        /// </summary>
        private bool GetBoolean(byte mask, BitArray value)
        {
            // The mask argument is used as a bit position in the array, not as a bit mask.
            return value[mask];
        }

        #region Architecture Code

        /// <summary>
        /// Looked up once in the constructor and null when the owner is not a SystemDeviceBrick.
        /// </summary>
        private IAttribute currentOperationAttrib;

        #endregion
    }
}
