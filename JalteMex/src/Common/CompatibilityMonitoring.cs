//PRQA S 3109 EOF
using System;
using System.Collections.Generic;
using System.Linq;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using DriveTransportServices.DriveTransportTypes;
//PRQA S 3404 EOF

using DD.FM.Architecture;
using JalteMex.Common.CompatibilityDialogBoxes;
using JalteMex.Properties;
using System.Collections;
using ArchitectureLayer.Services;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Threading;

using ArchitectureLayer.Architecture;

namespace JalteMex.Common
{
    //PRQA S 3109 ++
    class CompatibilityMonitoring:IAsynchronousServiceLauncher//PRQA S 1711
    //PRQA S 3109 --
    {

        /// <summary>
        /// Device this instance was built for. Its protocols manager serves the drive reads, and
        /// its parameters manager holds the model-side VGP and VFD values.
        /// </summary>
        private DD.SysDev.Architecture.DeviceBrick currentDevice;
        
        private const int _UserChoiceIndex = 0;
    
        /// <summary>
        /// Name of the model fetched both in the constructor and by the lazy lookups in
        /// IsMotorInFlux and IsMotorInDCB.
        /// </summary>
        const string DEVICE_PARAMETERS = "DeviceParameters";
        const string MODEL_PATH = @"DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";
        const string HMIS_PARAMETER_NAME = @"HMIS";
        const string VALUE_ATTRIBUTE = @"Value";
        const string FACTORY_VALUE_ATTRIBUTE = @"FactoryValue";
        const string FLU_PARAMETER_NAME = @"FLU";
        const string ADC_PARAMETER_NAME = @"ADC";
        const string DC_CURRENT_INJECTION = @"DCB";
        const string RAM_CONFIGURATION = @"RAM";
        /// <summary>
        /// Lazily filled caches shared by IsMotorInFlux and IsMotorInDCB. Whichever of them runs
        /// first fills them, and the other reuses them.
        /// </summary>
        ParametersManager.Valorizations.Configurations.IConfiguration ramConf = null;
        ParametersManager.Architecture.ParametersManagerBrick provider = null;
        
        /// <summary>
        /// Top of the ParentDevice chain, set by LaunchCompatibilityCheck. CompatDisconnect and the
        /// command-state helpers read and write the environment attributes through it, so
        /// LaunchCompatibilityCheck must run before ShowQuestionBox.
        /// </summary>
        private DD.SysDev.Architecture.DeviceBrick rootDevice;
        /// <summary>
        /// Same object as rootDevice when the root is a SystemDeviceBrick, otherwise null. Used for
        /// the connection status lookup and for the final Disconnect function call.
        /// </summary>
        private DD.SysDev.Architecture.SystemDeviceBrick systemDevice;
        ParametersManager.Valorizations.Parameters.IParameter hmisParameter = null;
        /// <summary>
        /// Cached attribute lookups. Each is resolved on first use and then kept for the lifetime
        /// of the instance.
        /// </summary>
        ParametersManager.Valorizations.Attributes.IAttribute connectionStatus = null;
        ParametersManager.Valorizations.Attributes.IAttribute isDisconnectDueToFirmwareInconsistencyAtt = null;
        protected readonly ParametersManager.Valorizations.Model.IModel deviceModel;
        private const string _FunctionNameDisplayComplexDialogBox = "DisplayComplexDialogBox";
        private const string _ErrorMsgCanNotGetAFunctionsManagerBrick = "{0}-{1} : can not get a functions manager brick";

        #region "Constructor"

        #region Properties
        /// <summary>
        /// Holds the result of CheckVFDCChange: an empty string, _DRIVE_INCONSISTENT or
        /// _DEVICE_INCONSISTENT. ShowQuestionBox switches on this value. The setter lets a caller
        /// override the mode before the dialog is shown.
        /// </summary>
        string _inconsistentMode = "";
        public string InconsistentMode
        {
            get { return _inconsistentMode; }
            set { _inconsistentMode = value; }
        }
        /// <summary>
        /// Gets or sets the service unique identifier.
        /// </summary>
        /// <value>
        /// string.
        /// </value>
        public string ServiceID { get; set; } //PRQA S 3394,3251,3212

        public void LaunchCompatibilityMonitoring()
        {
            
        }
        #endregion
        /// <summary>
        /// Takes the kernel from the device so that later lookups can find the parameter manager
        /// brick and the functions manager bricks. Also reads the read addresses for VGP and VFD
        /// from the model. If an address attribute is missing or is not a UInt16Attribute, that
        /// address stays 0. Parsing goes through the attribute's string form, so a text that is not
        /// a ushort throws here.
        /// </summary>
        public CompatibilityMonitoring(DD.SysDev.Architecture.DeviceBrick currentDevice)
        {

            this.currentDevice = currentDevice;
            kernel = ((ArchitectureLayer.Architecture.ArchitectureElement)this.currentDevice).Kernel;

            this.deviceModel = currentDevice.ParametersManager.GetModel(DEVICE_PARAMETERS);
            ParametersManager.Valorizations.Attributes.UInt16Attribute _vgpAddressAttribute = currentDevice.ParametersManager.GetAttribute(_VGPPathAdress)as ParametersManager.Valorizations.Attributes.UInt16Attribute;
            ParametersManager.Valorizations.Attributes.UInt16Attribute _vfdAddressAttribute = currentDevice.ParametersManager.GetAttribute(_VFDPathAdress)as ParametersManager.Valorizations.Attributes.UInt16Attribute;
            if(_vgpAddressAttribute!=null)
            {
                this._VGPParameterAddress = ushort.Parse(_vgpAddressAttribute.AsString());
            }
            if(_vfdAddressAttribute!=null)
            {
                this._VFDParameterAddress = ushort.Parse(_vfdAddressAttribute.AsString());
            }
        }

      /// <summary>
      /// Launch the changing VFD:VGP from drive and dtm
      /// </summary>
        public void LaunchCompatibilityCheck()
        {
            // Climbs ParentDevice links until it reaches a device with no parent or one that is
            // its own parent. The self-parent test stops an endless loop on a self-referencing
            // root.
            DD.SysDev.Architecture.IDeviceBrick temp = currentDevice;
            while ((null != temp.ParentDevice) && temp.ParentDevice != temp)
            {
                temp = temp.ParentDevice;
            }

            rootDevice = temp as DD.SysDev.Architecture.DeviceBrick;
            systemDevice = rootDevice as DD.SysDev.Architecture.SystemDeviceBrick;
            // Any failed read on either side leaves the mode empty, so the dialog is then shown
            // with no messages.
            _inconsistentMode = CheckVFDCChange();
        }
        /// <summary>
        /// Display Modaldialogbox.
        /// </summary>
        public bool ShowQuestionBox()
        {
            // Both known inconsistency cases select OK. The default case keeps OK with an empty
            // message list.
            DialogBoxUtility.DialogBoxStyle userchoice = DialogBoxUtility.DialogBoxStyle.OK;
            IList<string> userData = new List<string>();
            // These two calls also fill the shared provider, ramConf and hmisParameter caches
            // before the dialog appears.
            bool isMotorInSTop = IsMotorInDCB();
            bool isMotorInFlux = IsMotorInFlux();
            switch (_inconsistentMode)
            {
                case _DRIVE_INCONSISTENT:
                    userData.Add(Resources.FWC_STMT_TITLE);
                    userData.Add(Resources.FWC_STMT_CONNECTED_DRIVE_INCONSISTENT);
                    userchoice = DialogBoxUtility.DialogBoxStyle.OK;
                    break;
                case _DEVICE_INCONSISTENT:
                    userData.Add(Resources.FWC_STMT_TITLE);
                    userData.Add(Resources.FWC_STMT_CONNECTED_DEVICE_INCONSISTENT);
                    userchoice = DialogBoxUtility.DialogBoxStyle.OK;
                    break;
                default:
                    
                    break;
            }

            // Because the method takes params, the list and the style arrive as a two-element
            // object array. The dialog is always shown, and the disconnect sequence always follows
            // it, whatever the mode and whatever the user picks. The method then returns true
            // without looking at the outcome of the disconnect.
            DisplayModalDialogBox("CompatConfirmationId", userData, userchoice);
            CompatDisconnect();

            return true;
        }
        /// <summary>
        /// Reads one value from the drive at the given address. The reply always has two slots: a
        /// success flag and a boxed uint. It stays {false, 0u} when the device is null, the
        /// protocols manager is in timeout, or the service reply is not a two-element array
        /// starting with true.
        /// </summary>
        private object[] ReadParameterValue(ushort paramMbaddress)
        {
            uint valueToReturn = 0;
            object[] replyForReadObjects = new object[] { false, valueToReturn };

            if (currentDevice != null)
            {
                if (currentDevice.ProtocolsManager.IsInTimeout() == false)
                {
                    object[] commResults = currentDevice.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", new object[] { paramMbaddress });

                    if ((commResults != null)
                        && (commResults.Length == 2) && (commResults[0] is bool) && ((bool)(commResults[0]) == true))
                    {
                        DriveTransportServices.DriveTransportTypes.ReadParamResult[] com_results = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])commResults[1];
                        if (com_results != null)
                        {
                            // Only the first ReadParamResult is used, because a single address was
                            // requested.
                            valueToReturn = com_results[0].value;
                            replyForReadObjects[0] = true;
                            replyForReadObjects[1] = valueToReturn;
                        }
                    }
                }
            }//if
            return replyForReadObjects;
        }
        /// <summary>
        /// True when the HMIS value attribute reads exactly "FLU". It shares its lookup chain and
        /// caches with IsMotorInDCB, so the parameter is resolved only once per instance.
        /// </summary>
        private bool IsMotorInFlux()
        {
            if (provider == null)
                provider = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(MODEL_PATH);
            if (provider != null)
            {
                if (ramConf == null)
                    ramConf = provider.GetModel(DEVICE_PARAMETERS).GetConfiguration(RAM_CONFIGURATION);
            }

            if (hmisParameter == null)
                hmisParameter = ramConf.GetParameter(HMIS_PARAMETER_NAME);

            // Reads the model's cached string value. It does not query the drive.
            return (hmisParameter.GetAttribute(VALUE_ATTRIBUTE).AsString().Equals(FLU_PARAMETER_NAME));
        }

        /// <summary>
        /// True when the HMIS value attribute reads exactly "DCB". StatusChecker.GetHMISValue
        /// writes this same text when the drive reports state 1.
        /// </summary>
        private bool IsMotorInDCB()
        {
            if (provider == null)
                provider = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(MODEL_PATH);
            if (provider != null)
            {
                if (ramConf == null)
                    ramConf = provider.GetModel(DEVICE_PARAMETERS).GetConfiguration(RAM_CONFIGURATION);
            }

            if (hmisParameter == null)
                hmisParameter = ramConf.GetParameter(HMIS_PARAMETER_NAME);

            return (hmisParameter.GetAttribute(VALUE_ATTRIBUTE).AsString().Equals(DC_CURRENT_INJECTION));
        }

       /// <summary>
       /// Display modal dialogbox.
       /// </summary>
       /// <param name="panelId">Panel ID</param>
       /// <param name="UserData">Displaying messages</param>
       /// <returns>Returns ID.</returns>
        public int DisplayModalDialogBox(string panelId, params object[] userData) //PRQA s 3056
        {
            int retVal = 0;
            // Only the first functions manager brick found is used. With none found, the method
            // returns 0 and no dialog appears.
            IList<FunctionsManagerBrick> functionManagerBricks = kernel.ElementsProvider.GetElements<FunctionsManagerBrick>();
            if (functionManagerBricks.Count > 0)
            {

                 // The brick returns an object array. Its first element is taken as the dialog
                 // result id, and the cast throws if that element is not a boxed int.
                 retVal=(int)((object[])functionManagerBricks[0].DisplayComplexDialogBox(panelId, userData))[0];
            }

            return retVal;
        }

        /// <summary>
        /// Compares the drive's {VGP, VFD} pair with the model's pair. It returns a mode only when
        /// both members differ in the same direction. Example: drive {5, 7} and model {4, 6} gives
        /// DRIVE_INCONSISTENT. Drive {3, 7} and model {4, 6} matches neither branch and gives an
        /// empty string, as do equal pairs or a failed read on either side.
        /// </summary>
        private string CheckVFDCChange()
        {
            string isInconsistent = "";
            uint[] driveCompat = new uint[2];
            uint[] dtmCompat = new uint[2];
            if ((GetDriveCompatData(ref driveCompat) == true) && (GetDtmCompatData(ref dtmCompat) == true))
            {
                // Device model ahead of the drive. Example: drive {VGP 3, VFD 5}, model {VGP 4,
                // VFD 6}: 4 > 3 and 6 > 5 gives DEVICE_INCONSISTENT. Each model value is
                // compared against the matching drive value.
                if ((dtmCompat[0] > driveCompat[0]) && (dtmCompat[1] > driveCompat[1]))
                {
                    isInconsistent = _DEVICE_INCONSISTENT;
                }
                else if ((driveCompat[0] > dtmCompat[0]) && (driveCompat[1] > dtmCompat[1]))
                {
                    isInconsistent = _DRIVE_INCONSISTENT;
                }
            }

            return isInconsistent;

        }

        /// <summary>
        /// Makes up to three attempts for each parameter. A parameter that fails all three is
        /// stored as 0. Returns true only if both parameters were read; a partial read counts
        /// as failure.
        /// </summary>
        bool GetDriveCompatData(ref uint[] driveCompatData)
        {
            bool isRead = false;
            uint paramValue = 0;
            uint secondParameter = 0;
            // Three tries for the VGP address. A success breaks out of the loop and keeps
            // readCount above 0.
            int readCount = 3;
            while (readCount > 0)
            {

                object[] coResult = ReadParameterValue(this._VGPParameterAddress);
                if (coResult != null)
                {
                    if (coResult.Length > 0)
                    {
                        if ((bool)coResult[0])
                        {
                            paramValue = (uint)coResult[1];
                            isRead = true;
                            break;
                        }
                    }
                }
                // Resets to 0 after each failed try, so three failures leave 0 in slot 0.
                paramValue = 0;
                readCount--;
            }
            driveCompatData[0] = paramValue;
            bool isFirstRead = isRead;

            // The counter is reset so that the VFD read gets its own three tries. isRead is not
            // reset, so after this loop only readCount can tell whether the second read succeeded.
            readCount = 3;
            while (readCount > 0)
            {
                object[] coResult = ReadParameterValue(this._VFDParameterAddress);
                if (coResult != null)
                {
                    if (coResult.Length > 0)
                    {
                        if ((bool)coResult[0])
                        {
                            secondParameter = (uint)coResult[1];
                            isRead = true;
                            break;
                        }
                    }
                }
                secondParameter = 0;
                readCount--;
            }
            // readCount is above 0 only when the VFD loop broke on success. Example: VGP read on
            // try one and VFD failing three times gives readCount 0 and a result of false.
            isRead = isFirstRead && (readCount > 0);
            driveCompatData[1] = secondParameter;
            return isRead;
        }

        /// <summary>
        /// Combines two bytes big-endian: the first byte is the high byte. Example: {0x01, 0x02}
        /// gives 256 + 2 = 258. The array needs at least two elements.
        /// </summary>
        public int ConvertToInt(byte[] inTwoByteData)
        {
            byte bHexNum = inTwoByteData[0];
            Int32 iNum = inTwoByteData[1];

            return (bHexNum << 8) + iNum;
        }
        /// <summary>
        /// Drive read addresses, filled by the constructor from the model's mbAddress attributes.
        /// They stay 0 when the attribute is missing.
        /// </summary>
        public ushort _VGPParameterAddress = 0;
        public ushort _VFDParameterAddress = 0;
        /// <summary>
        /// Last model values read by GetDtmCompatData. They persist between calls, so a call that
        /// finds an attribute missing writes the previous values (0 at first) into the output
        /// array.
        /// </summary>
        public uint _VGPParameterValue = 0;
        public uint _VFDParameterValue = 0;
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION = @"MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|";
        public const string _VFDPath = @"MDL#DeviceParameters|CFG#RAM|PRM#VFD|ATB#Value";
        public const string _VGPPath = @"MDL#DeviceParameters|CFG#RAM|PRM#VGP|ATB#Value";

        public const string _VGPPathAdress = @"MDL#DeviceParameters|CFG#RAM|PRM#VGP|ATB#mbAddress";
        public const string _VFDPathAdress = @"MDL#DeviceParameters|CFG#RAM|PRM#VFD|ATB#mbAddress";

        public const string HMIS_VALUE_ATTRIBUTE = @"MDL#DeviceParameters|CFG#RAM|PRM#HMIS|ATB#Value";

        private const string VGPPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";
        const string HMIS_PATH = @"MDL#DeviceParameters|CFG#RAM|PRM#HMIS|ATB#Value";
        public const string BRICK_PATH = @"DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";
        const string ATTRIBUTE_DRIVE_VGP = "ATB#Drive_VGP";
        private const string ATTRIBUTE_COMMAND_FORCED_LOCAL = @"MDL#Environment|CFG#ATVCommandState|PRM#State_LocalForcingActive|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_CONNECT = @"MDL#Environment|CFG#ATVCommandState|PRM#Command_Connect|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_IS_CONNECTED = @"MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_RUN_STATE = @"MDL#Environment|CFG#ATVCommandState|PRM#State_Running|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_STOP_STATE = @"MDL#Environment|CFG#ATVCommandState|PRM#Command_Stop|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_DISCONNECT = @"MDL#Environment|CFG#ATVCommandState|PRM#Command_Disconnect|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_RUNCOMAND_ENABALED = @"MDL#Environment|CFG#ATVCommandState|PRM#State_RunCommandEnabled|ATB#command.state";
        private const string ATTRIBUTE_COMMAND_RUN_ALLOWED = @"MDL#Environment|CFG#ATVCommandState|PRM#State_RunAllowed|ATB#command.state";
        private const string IS_DISCONNECT_DUE_TO_FIRMWARE_INCONSISTENCY_PATH = @"MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#WarningStates|PRM#IsDisconnectDueToFirmwareInconsistency|ATB#value";

        /// <summary>
        /// Reads the model-side VGP and VFD values through their value attribute paths. It returns
        /// true only when both attributes exist as UInt16Attribute. The output array is filled in
        /// every case, from the fields.
        /// </summary>
        bool GetDtmCompatData(ref uint[] deviceCompatData)
        {

            bool isSucess = false;
            ParametersManager.Valorizations.Attributes.UInt16Attribute attribute = (currentDevice.ParametersManager.GetAttribute(_VGPPath) as ParametersManager.Valorizations.Attributes.UInt16Attribute);
            ParametersManager.Valorizations.Attributes.UInt16Attribute attribute1 = (currentDevice.ParametersManager.GetAttribute(_VFDPath) as ParametersManager.Valorizations.Attributes.UInt16Attribute);
            rootDevice?.ParametersManager.GetAttribute(VGPPath);

            if (attribute != null && attribute1 != null)
            {
                _VGPParameterValue = UInt32.Parse(attribute.AsString());
                _VFDParameterValue = UInt32.Parse(attribute1.AsString());
                isSucess = true;
            }
            deviceCompatData[0] = _VGPParameterValue;
            deviceCompatData[1] = _VFDParameterValue;
            return isSucess;
        }

        /// <summary>
        /// Looks up the ConnexionStatus attribute on the system device once and then returns the
        /// cached reference. It needs systemDevice, which LaunchCompatibilityCheck sets.
        /// </summary>
        ParametersManager.Valorizations.Attributes.IAttribute GetConnectedAttribute()
        {
            if (connectionStatus == null)
            {
                connectionStatus = systemDevice.ExtraDataParametersManager.GetElement(@"MDL#Environment|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value") as ParametersManager.Valorizations.Attributes.IAttribute;
            }
            return connectionStatus;
        }
        /// <summary>
        /// Writes the state through ChangeFrom, with this instance as the change source.
        /// </summary>
        void SwitchToConnectionState(ParametersManager.Valorizations.Attributes.IAttribute connectedAtt, UInt32 state)
        {
            connectedAtt.ChangeFrom(this, state);
        }

        /// <summary>
        /// Callback of IAsynchronousServiceLauncher. This instance is passed as owner when the
        /// Disconnect device service is started. The body takes no action on the result.
        /// </summary>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, ArchitectureLayer.Services.IServiceOwner owner, object[] result)
        {
       
        }

         /// <summary>
         /// Writes the value to the parameter's "editing" attribute. A false result from
         /// ChangeFrom, or any exception (for example a missing attribute), gives false.
         /// </summary>
         private bool SetEditingAttribute(ParametersManager.Valorizations.Parameters.IParameter parameter, bool attributeValueToSet)
         {
             bool successfullSetting = true;
             try
             {
                 successfullSetting = (((ParametersManager.Valorizations.Attributes.IAttribute)parameter.GetAttribute("editing")).ChangeFrom(this,
                                                                                      attributeValueToSet));
             }
             catch (System.Exception )
             {
                 successfullSetting = false;
             }


             return successfullSetting;
         }


        #endregion
        #region Constants

        /// <summary>
        /// Stops and disconnects the drive, then releases the device side. Nothing is commanded
        /// while local forcing is active or while the drive is not connected. The final Disconnect
        /// service, the Disconnect function and the OnReadyToReleaseProtocol event run in every
        /// case. The result is false when any wait timed out.
        /// </summary>
        private bool CompatDisconnect()
        {
            bool isConsistent = true;
            bool isForcedLocal = GetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#State_LocalForcingActive|ATB#command.state"); //from Environement
            bool isConnected = GetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state");
            bool isRunState = GetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#State_Running|ATB#command.state");

            // Local forcing wins: with it active, the drive is left as it is and only the release
            // steps at the end run.
            if (!isForcedLocal) 
            {
                if (isConnected) 
                {
                    if (isRunState) 
                    {
                        // Clearing RunAllowed and RunCommandEnabled first keeps new run commands
                        // out while the method waits for the motor to stop.
                        SetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#State_RunAllowed|ATB#command.state", false);
                        SetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#State_RunCommandEnabled|ATB#command.state", false);

                        // Blocks until Running reads false, or gives false after StateChangeTimeout.
                        isConsistent = WaitTheStateChange(false, @"MDL#Environment|CFG#ATVCommandState|PRM#State_Running|ATB#command.state");

                        if (isConsistent)
                        {                           
                            // After Running drops, the drive can still be in DC injection or
                            // deceleration. This waits for HMIS to leave both states before the
                            // connection is dropped.
                            isConsistent &= WaitTheHMISStateChange();
                            if (isConsistent)
                            {

                               // RunAllowed is restored before the disconnect, so the drive does
                               // not stay locked after the link is gone.
                               SetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#State_RunAllowed|ATB#command.state", true);

                               // The reason flag is written before the Disconnect command, so it
                               // is already set when the disconnect happens.
                               SetIsCommandDisconnectDueToFirmwareInconsistencyAttribute(true);

                               SetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#Command_Disconnect|ATB#command.state", true);

                               // Waits for IsConnected to read false, then resets the model's HMIS
                               // text to "RDY". The HMIS write happens even if this wait timed
                               // out.
                               isConsistent = WaitTheStateChange(false, @"MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state");
                               this.currentDevice.parametersManager.GetAttribute(HMIS_VALUE_ATTRIBUTE).ChangeFromString(this, "RDY");
                            }
                        }
                    }
                    else 
                    {

                        
                        // A drive that is not running needs no stop sequence. It gets the reason
                        // flag and the Disconnect command straight away.
                        SetIsCommandDisconnectDueToFirmwareInconsistencyAttribute(true);
                        
                        SetCommandState(@"MDL#Environment|CFG#ATVCommandState|PRM#Command_Disconnect|ATB#command.state", true);
                        isConsistent = WaitTheStateChange(false, @"MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state");
                    }
                }
            }

            // These three release steps use null-conditional calls, so a missing root or system
            // device skips the step instead of throwing.
            rootDevice?.ExecuteAsynchronousDeviceService("Disconnect", this, null);
            (systemDevice as DD.SysDev.Architecture.DeviceBrick)?.functionManager.ExecuteFunctionId("Disconnect", this);

            ((ArchitectureLayer.Architecture.ArchitectureElement)rootDevice)?.Kernel.ServicesManager.NotifyEvent("OnReadyToReleaseProtocol", null);

            return isConsistent;

        }

        /// <summary>
        /// Timer callback target for the blocking waits. Each instance checks one condition against
        /// the device it was given and sets the AutoResetEvent passed as the timer state when the
        /// condition holds.
        /// </summary>
        private class StatusChecker
        {
            /// <summary>
            /// Fields filled by the three-argument constructor: the expected boolean value and the
            /// extra-data attribute path. They stay default with the device-only constructor.
            /// </summary>
            bool valuerWaiting;
            string strValueWaiting;
            string path;
            
            DD.SysDev.Architecture.DeviceBrick device;
            public StatusChecker( bool valueWaiting,
                string attributePath,
                DD.SysDev.Architecture.DeviceBrick device )
            {
                path = attributePath;
                this.device = device;
                valuerWaiting = valueWaiting;
               
            }
            public StatusChecker(
               DD.SysDev.Architecture.DeviceBrick device)
            {
                this.device = device;
            }

                   
            /// <summary>
            /// Called on a thread-pool thread by the timer. It does nothing when no path was given,
            /// as with the device-only constructor, so a wait built that way would only end at its
            /// timeout.
            /// </summary>
            public void CheckStatus( object stateInfo )
            {
                // The timer state is the AutoResetEvent created by the waiting method. Anything
                // else is ignored.
                AutoResetEvent waitEvent = stateInfo as AutoResetEvent;

                if (!(string.IsNullOrEmpty(path)))
                {
                    // Reads the attribute from the device's extra-data parameters on every tick
                    // and signals as soon as it equals the expected value.
                    if (device.extraDataParametersManager.GetAttribute(path).AsBoolean() == valuerWaiting)
                    {
                        if (waitEvent != null)
                            waitEvent.Set();
                    }
                }
            }

            /// <summary>
            /// Same read routine as the outer ReadParameterValue, but against this checker's
            /// device: {false, 0u} on any failure, otherwise {true, value}.
            /// </summary>
            object[] ReadParameterValue(ushort paramMbaddress)
            {
                uint valueToReturn = 0;
                object[] replyForReadObjects = new object[] { false, valueToReturn };

                if (device != null)
                {
                    if (device.ProtocolsManager.IsInTimeout() == false)
                    {
                        object[] commResults = device.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", new object[] { paramMbaddress });

                        if ((commResults != null)
                            && (commResults.Length == 2) && (commResults[0] is bool) && ((bool)(commResults[0]) == true))
                        {
                            DriveTransportServices.DriveTransportTypes.ReadParamResult[] com_results = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])commResults[1];
                            if (com_results != null)
                            {
                                valueToReturn = com_results[0].value;
                                replyForReadObjects[0] = true;
                                replyForReadObjects[1] = valueToReturn;
                            }
                        }
                    }
                }//if
                return replyForReadObjects;
            }
            /// <summary>
            /// Drive HMIS codes that keep the HMIS wait going. Any other code, including 0 from a
            /// failed read, ends it.
            /// </summary>
            enum HMIS_STATE
            {
                CURRENT_INJECTION = 1,
                DEACCELARATION = 6
            }
            /// <summary>
            /// Called on each timer tick. It signals the event once the drive's HMIS is neither 1
            /// nor 6.
            /// </summary>
            public void CheckHMISStatus( object stateInfo )
            {
                AutoResetEvent waitEvent = stateInfo as AutoResetEvent;

                uint hmisValue = GetHMISValue();

                if ((hmisValue != (uint)HMIS_STATE.DEACCELARATION) && (hmisValue != (uint)HMIS_STATE.CURRENT_INJECTION))
                {
                    if (waitEvent != null)
                        waitEvent.Set();
                }
            }

         
            /// <summary>
            /// Reads the HMIS address from the model, then reads the live code from the drive. It
            /// mirrors codes 1 and 6 into the model's HMIS value as "DCB" and "DEC". A missing
            /// address attribute leaves the address at 0. A failed read returns 0 and changes
            /// nothing in the model.
            /// </summary>
            uint GetHMISValue()
            {
              ushort hmisParameteraddress =0;
               uint valueToReturn=0;//PRQA S 2981
               ParametersManager.Valorizations.Attributes.IAttribute hmisAddressParameter=device.parametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#HMIS|ATB#mbAddress");
               ParametersManager.Valorizations.Attributes.IAttribute hmisParameter=device.parametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#HMIS|ATB#Value");
               if (hmisAddressParameter != null)
               {
                   // AsObject must hold a boxed ushort for this unboxing cast to succeed.
                   hmisParameteraddress = (ushort)hmisAddressParameter.AsObject();
               }
               object[] replyForReadObjects =this.ReadParameterValue(hmisParameteraddress);
               if (replyForReadObjects != null)
               {
                   if (replyForReadObjects.Length > 0)
                   {
                       if ((bool)replyForReadObjects[0])
                       {
                           valueToReturn = (uint)replyForReadObjects[1];
                           if (valueToReturn == (uint)HMIS_STATE.CURRENT_INJECTION)
                           {
                               hmisParameter.ChangeFromString(this, DC_CURRENT_INJECTION);
                           }
                           else
                               if (valueToReturn == (uint)HMIS_STATE.DEACCELARATION)
                               {
                                   hmisParameter.ChangeFromString(this, "DEC");
                               }
                       }
                   }
               }
              return valueToReturn;
               
            }    
            /// <summary>
            /// Same big-endian two-byte combination as the outer ConvertToInt. Example: {0x12,
            /// 0x34} gives 0x1234, which is 4660.
            /// </summary>
            public int ConvertToInt(byte[] inTwoBytePassword)
            {
                byte bHexNum = inTwoBytePassword[0];
                Int32 iNum = inTwoBytePassword[1];

                return (bHexNum << 8) + iNum;
            }
        }
        const string readObjectCommunicationServiceId = "IocReadObject";

        /// <summary>
        /// Set once in the constructor from the current device. It serves the brick lookups in
        /// IsMotorInFlux, IsMotorInDCB and DisplayModalDialogBox.
        /// </summary>
        private ArchitectureLayer.Architecture.IKernel kernel;

        private const byte nbObject = 1;
        private const byte totalObjectsSize = 2;
        public const byte destinationAddress = 1;
        public const byte portId = 0;
        const string readPassActionId = "ReadPasswordOnline";
        private Thread waitThread;
        /// <summary>
        /// Upper bound in milliseconds for each blocking wait. With a first poll at 1000 ms and
        /// then one every 250 ms, a wait makes at most about 117 polls before it gives up.
        /// </summary>
        private const int StateChangeTimeout = 30000;

        /// <summary>
        /// These texts are both the values returned by CheckVFDCChange and the case labels in
        /// ShowQuestionBox, so they must stay identical in both uses.
        /// </summary>
        private const string _DRIVE_INCONSISTENT = "DRIVE_INCONSISTENT";
        private const string _DEVICE_INCONSISTENT = "DEVICE_INCONSISTENT";
        #endregion 
        #region "GET-USER RESPONSE"
        
      
        #region "Set-GET Parameters"
        /// <summary>
        /// Writes a boolean to an extra-data attribute of the root device. It returns true for any
        /// non-empty path, even when the root or the attribute is missing and nothing was written.
        /// Only an empty path gives false.
        /// </summary>
        private bool SetCommandState(string attributePath, bool value)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(attributePath))
            {
                ParametersManager.Valorizations.Attributes.IAttribute attrib = rootDevice?.extraDataParametersManager.GetAttribute(attributePath);
                if (attrib != null)
                    attrib.ChangeFrom(this, value);

                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns false for an empty path, a missing root device or a missing attribute. Otherwise
        /// it returns the attribute's boolean value.
        /// </summary>
        public bool GetCommandState(string attributePath)
        {
            bool isTrue = false;
            if (!string.IsNullOrEmpty(attributePath))
            {
                ParametersManager.Valorizations.Attributes.IAttribute attrib =
                    rootDevice?.extraDataParametersManager.GetAttribute(attributePath);
                isTrue = attrib != null && attrib.AsBoolean();
            }
            return isTrue;
        }

        /// <summary>
        /// Resolves the reason flag attribute on the root device once and caches it. If the lookup
        /// yields nothing, the call writes nothing, and it tries the lookup again next time.
        /// </summary>
        private void SetIsCommandDisconnectDueToFirmwareInconsistencyAttribute(bool isDueToFirmwareInconsistency)
        {
            if (isDisconnectDueToFirmwareInconsistencyAtt == null)
            {
                isDisconnectDueToFirmwareInconsistencyAtt = rootDevice?.ExtraDataParametersManager.GetElement(@"MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#WarningStates|PRM#IsDisconnectDueToFirmwareInconsistency|ATB#value") as ParametersManager.Valorizations.Attributes.IAttribute;
            }

            if (isDisconnectDueToFirmwareInconsistencyAtt != null)
                isDisconnectDueToFirmwareInconsistencyAtt.ChangeFrom(this, isDueToFirmwareInconsistency);
        }
        #endregion
        #endregion
        #region old method


        /// <summary>
        /// Polls the attribute on a timer thread, first after 1000 ms and then every 250 ms, while
        /// the calling thread blocks until the value matches. Returns false if the value does not
        /// match within StateChangeTimeout.
        /// </summary>
        private bool WaitTheStateChange(bool waitingValue, string attributePath)
        {
            // The event starts unsignalled, so WaitOne returns true only after a timer tick has
            // seen the expected value.
            AutoResetEvent relockingWaitEvent = new AutoResetEvent(false);
            // Checks the root device's extra-data attributes, the same place SetCommandState
            // writes to.
            System.Threading.TimerCallback  checker=new System.Threading.TimerCallback(new StatusChecker(waitingValue, attributePath, rootDevice).CheckStatus);
            System.Threading.Timer t = new System.Threading.Timer(checker, relockingWaitEvent, 1000, 250);
            bool changed = relockingWaitEvent.WaitOne(StateChangeTimeout) ;//<<------ Wait Here!
            // Disposing the timer after the wait stops further ticks. A tick already running may
            // still set the event, but nothing waits on it any more.
            t.Dispose();
            return changed;
        }

        /// <summary>
        /// Blocks until the drive's HMIS is neither DC injection (1) nor deceleration (6). A failed
        /// read yields 0, which also ends the wait. Same timing and timeout as WaitTheStateChange.
        /// </summary>
        private bool WaitTheHMISStateChange()
        {
            AutoResetEvent relockingWaitEvent = new AutoResetEvent(false);
            // Unlike WaitTheStateChange, this checker is built on currentDevice, because it reads
            // the drive and model parameters rather than the root's environment attributes.
            System.Threading.TimerCallback checker = new System.Threading.TimerCallback(new StatusChecker(
                currentDevice).CheckHMISStatus);
            System.Threading.Timer t = new System.Threading.Timer(checker, relockingWaitEvent, 1000, 250);
            bool changed = relockingWaitEvent.WaitOne(StateChangeTimeout);//<<------ Wait Here!
            t.Dispose();
            return changed;
        }
        #endregion
   }
}
