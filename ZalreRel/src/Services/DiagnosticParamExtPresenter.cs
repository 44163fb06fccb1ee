/*
 * Extends the diagnostic parameters panel presenter with brick diagnostics for a drive. It answers
 * three panel actions: it reports brick counts, reads each brick's fault status through the
 * drive's communication services, and selects brick nodes in one of two node trees.
 * InitializePresenter must run first, because it subscribes to the SIZE parameter and looks up the
 * six brick groups that node selection later uses; ReleasePresenter removes that subscription. For
 * status, GetBrickStatus writes each brick number to a selector address with
 * WriteDiagnosticCommand, then ReadParameterFromDrive reads a fixed address set and decodes it
 * with GetBits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonDtmPresenter.Common;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary;
using UIMessagesLibrary.UISpecificMessages;
using NeraSketchViewCommon;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Groups;

namespace ZalreRel.Services
{
    internal class DiagnosticParamExtPresenter : DiagnosticParametersPanelBusinessPresenter
    {
        /// <summary>
        /// Value attribute of the RAM SIZE parameter, kept so ReleasePresenter can unsubscribe the
        /// handler added in InitializePresenter.
        /// </summary>
        private IAttribute _sizeAttribute;

        /// <summary>
        /// Extra-data parameter model holder; when it is null, SelectBrickNodes does nothing.
        /// </summary>
        private ParametersManagerBrick _extraDataParametersManager;

        private Dictionary<string, IList<string>> parameterArray;

        /// <summary>
        /// Shared by GetBrickStatus and ReadBrickParameters, each of which overwrites these from
        /// the RAM configuration before reading brick counts.
        /// </summary>
        IParameter pwicParameter;
        IParameter pwrcParameter;
        IParameter bfacParameter;

        /// <summary>
        /// Drive addresses used by GetBrickStatus. PwbsParamAdd and BabsParamAdd are written with a
        /// brick number before a read, and the others are read back in fixed-order groups whose
        /// positions ReadParameterFromDrive relies on.
        /// </summary>
        const
            ushort PwbsParamAdd = 0x99EA,
            BabsParamAdd = 0x9A4E,
            Bpi0ParmAdd = 0x1E78,
            Pbm3ParmAdd = 0x9A1D,
            Pbm4ParmAdd = 0x9A1E,
            Pbm5ParmAdd = 0x9A1F,
            Pbm6ParmAdd = 0x9A20,
            Pbm0ParmAdd = 0x9A1A,
            Pbm1ParmAdd = 0x9A1B,
            Bfi0ParmAdd = 0x1E8C,
            Bam4ParmAdd = 0x9A82;

        /// <summary>
        /// Brick groups of the Services.TVServices node tree, used when the selected node id
        /// contains that prefix.
        /// </summary>
        private IGroup _afeBrickGroup;
        private IGroup _rectBrickGroup;
        private IGroup _invBrickGroup;

        /// <summary>
        /// Brick groups of the PanelBuilder.TVPanelBuilder node tree, the alternative set chosen by
        /// SelectBrickNodesBasedOnCurrentTab.
        /// </summary>
        private IGroup apmAfeBrickGroup;
        private IGroup apmRectBrickGroup;
        private IGroup apmInvBrickGroup;

        private const string InverterBrickNode = "Services.TVServices.InverterBrickNode";
        private const string RectifierBrickNode = "Services.TVServices.RectifierBrickNode";
        private const string AfeBrickNode = "Services.TVServices.AFEBrickNode";

        private const string ApmInverterBrickNode = "PanelBuilder.TVPanelBuilder.InverterBrickNode";
        private const string ApmRectifierBrickNode = "PanelBuilder.TVPanelBuilder.RectifierBrickNode";
        private const string ApmAfeBrickNode = "PanelBuilder.TVPanelBuilder.AFEBrickNode";

        private const string DaigBrickNode = "Services.TVServices.DiagnosticParameterNode";

        /// <summary>
        /// Initializes the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>true when valid false otherwise.</returns>
        public override bool InitializePresenter(string id)
        {
            // Set before the base call so panelId is already available while initialization runs.
            panelId = id;

            //Calling base class's Initialize Panel method.
            bool isInitialized = base.InitializePresenter(id);

            // The SIZE subscription is optional: if the configuration, parameter or Value
            // attribute is missing, no UpdateBrickValues events are pushed.
            if (ramConfiguration != null)
            {
                var sizeParameter = ramConfiguration.GetParameter("SIZE");

                if (sizeParameter != null)
                {
                    if (sizeParameter.GetAttribute("Value") != null)
                    {
                        _sizeAttribute = sizeParameter.GetAttribute("Value");
                        _sizeAttribute.ValueChanged += sizeAttribute_ValueChanged;
                    }
                }
            }

            // The element id is built from the kernel domain id; if the element is absent or not a
            // ParametersManagerBrick, all six group fields stay null.
            string extraDataParameterManagerId = string.Format("{0}#DEV#Drive$DEV#MCE#DeviceModule.CD.ExtraData.ParameterModel", kernel.DomainId);
            _extraDataParametersManager = kernel.ElementsProvider.GetElement(extraDataParameterManagerId) as ParametersManagerBrick;
            if (_extraDataParametersManager != null)
            {
                // Each group is looked up by its node id in the ExtraDataPM model, and a group
                // that is not found stays null, which SelectBrickNodes tolerates.
                _afeBrickGroup = _extraDataParametersManager.GetModel("ExtraDataPM").GetGroup(AfeBrickNode);
                _rectBrickGroup = _extraDataParametersManager.GetModel("ExtraDataPM").GetGroup(RectifierBrickNode);
                _invBrickGroup = _extraDataParametersManager.GetModel("ExtraDataPM").GetGroup(InverterBrickNode);

                apmAfeBrickGroup = _extraDataParametersManager.GetModel("ExtraDataPM").GetGroup(ApmAfeBrickNode);
                apmRectBrickGroup = _extraDataParametersManager.GetModel("ExtraDataPM").GetGroup(ApmRectifierBrickNode);
                apmInvBrickGroup = _extraDataParametersManager.GetModel("ExtraDataPM").GetGroup(ApmInverterBrickNode);
            }


            return isInitialized;
        }

        /// <summary>
        /// Re-reads the three brick counts on every SIZE change and pushes them to the panel in the
        /// same shape GetBrickValues returns.
        /// </summary>
        private void sizeAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            var brickValues = ReadBrickParameters();
            var eventMsg = new EventInfo(panelId) { InfoId = "UpdateBrickValues", Value = brickValues };
            NotifyHMIEventOccured(new KernelInterfaces.Techno.UiEventMessage[] { eventMsg });
        }

        /// <summary>
        /// Release method is invoked when user close the HMI window/switch from sketch view,
        /// here we will release all the used parameters by the class.
        /// </summary>
        /// <returns>true if released else false.</returns>
        public override bool ReleasePresenter()
        {
            // Only detaches when InitializePresenter actually subscribed.
            if (_sizeAttribute != null)
            {
                _sizeAttribute.ValueChanged -= sizeAttribute_ValueChanged;
            }

            return base.ReleasePresenter();
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>PerformActionRspExt instance.</returns>
        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(KernelInterfaces.Techno.UiRequestMessage request)
        {
            // Only the three action ids below are handled here; any other action, any non-action
            // request and a null request go to the base presenter.
            if (request != null)
            {
                var performActionRequest = request as PerformActionRqst;
                if (performActionRequest != null)
                {
                    var performActionResponse = new PerformActionRspExt(panelId) { ActionId = performActionRequest.ActionId };
                    // Null when Arguments is not an object array; only SelectBrickNodes reads it.
                    var argumentsArray = performActionRequest.Arguments as object[];

                    switch (performActionRequest.ActionId)
                    {
                        case "GetBrickValues":
                            performActionResponse.Result = this.ReadBrickParameters();                           
                            return performActionResponse;

                        // SelectBrickNodes expects at least two arguments, the brick name at index
                        // 0 and the calling node id at index 1; without an object array the
                        // response is returned with no Result set.
                        case "SelectBrickNodes":
                            if (argumentsArray != null)
                            {
                                string brickArgument = argumentsArray[0] as string;
                                string nodeIdOfCall = argumentsArray[1] as string;
                                performActionResponse.Result = SelectBrickNodesBasedOnCurrentTab(brickArgument, nodeIdOfCall);
                            }
                            return performActionResponse;

                        case "GetBrickStatus":
                            performActionResponse.Result = this.GetBrickStatus();
                            return performActionResponse;
                    }
                }
            }
            return base.TreatCurrentRequest(request);
        }

        /// <summary>
        /// Writes one value to one drive address through the non-consecutive write service and
        /// reports Success only when the reply is a two-element array of a bool and a result array,
        /// with the bool true. A missing device or protocols manager, a timeout, an unexpected
        /// reply or any exception all yield Failed.
        /// </summary>
        private NeraSketchViewCommon.DiagnosticsInfo WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType type, UInt16 adress, UInt16 value)
        {
            var info = new DiagnosticsInfo();
            var writeParams = new Dictionary<UInt16, DriveTransportServices.DriveTransportTypes.WriteParamArgs>();
            bool retVal = false;

            try
            {
                writeParams.Add(adress, new DriveTransportServices.DriveTransportTypes.WriteParamArgs()
                {
                    type = type,
                    value = value,
                });
                if (deviceBrick != null && deviceBrick.ProtocolsManager != null)
                {
                    if (!deviceBrick.ProtocolsManager.IsInTimeout())
                    {
                        // The argument is the single-entry dictionary mapping the address to its
                        // type and value.
                        object[] responseNonCons = deviceBrick.ProtocolsManager.ExecuteCommunicationService(WriteParamsNonConsService, new object[] { writeParams });
                        if (responseNonCons != null && responseNonCons.Length == 2 && responseNonCons[0] is bool && responseNonCons[1] is DriveTransportServices.DriveTransportTypes.eReadWriteParam[])
                        {
                            retVal = (bool)responseNonCons[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                writeParams.Clear();
                // Set in finally, so a State is always assigned even when the write threw.
                info.State = retVal
                        ? DiagnosticTestInfo.DiagnosticTestState.Success
                        : DiagnosticTestInfo.DiagnosticTestState.Failed;
            }
            return info;
        }
        /// <summary>
        /// Reads the fault status of each inverter, AFE and rectifier brick from the drive.
        /// For each brick the brick selector is written to the drive, then the brick's status parameters are read.
        /// </summary>
        private object GetBrickStatus()
        {
            // The progress bar is shown only when ProgressbarShown is set, and hidden again at the
            // end under the same condition.
            if (ProgressbarShown)
            {
                ShowProgressBar(true);
            }
            List<bool> invBrickErrorStatusList = new List<bool>();
            List<bool> afeBrickErrorStatusList = new List<bool>();
            List<bool> rectBrickErrorStatusList = new List<bool>();
            // Brick counts default to 0, so a missing parameter or attribute means that brick type
            // is not queried at all.
            ushort pwic_valueParamVal = 0;
            ushort pwrc_valueParamVal = 0;
            ushort bafc_valueParamVal = 0;

            pwicParameter = ramConfiguration.GetParameter("PWIC");
            if (pwicParameter != null)
            {
                if (pwicParameter.GetAttribute("Value") != null)
                {
                    // The cast requires AsObject to return a boxed ushort; any other boxed type
                    // throws InvalidCastException.
                    pwic_valueParamVal = (ushort)((ParametersManager.Valorizations.Attributes.IAttribute)pwicParameter.GetAttribute("Value")).AsObject();
                }
            }
            pwrcParameter = ramConfiguration.GetParameter("PWRC");
            if (pwrcParameter != null)
            {
                if (pwrcParameter.GetAttribute("Value") != null)
                {
                    pwrc_valueParamVal = (ushort)((ParametersManager.Valorizations.Attributes.IAttribute)pwrcParameter.GetAttribute("Value")).AsObject();
                }
            }
            bfacParameter = ramConfiguration.GetParameter("BAFC");
            if (bfacParameter != null)
            {
                if (bfacParameter.GetAttribute("Value") != null)
                {
                    bafc_valueParamVal = (ushort)((ParametersManager.Valorizations.Attributes.IAttribute)bfacParameter.GetAttribute("Value")).AsObject();
                }
            }

            // Without the identity parameter or its Drive_Family attribute, no brick is queried
            // and all three lists come back empty.
            if (driveIdentParamCurrent != null)
            {
                IExtendedAttribute driveFamilyTypeAttribute = driveIdentParamCurrent.GetAttribute("Drive_Family");
                if (driveFamilyTypeAttribute != null)
                {
                    // Drive family "MCELHD" queries inverter and AFE bricks; any other family
                    // queries inverter and rectifier bricks, so one of the AFE and rectifier lists
                    // is always empty.
                    if (driveFamilyTypeAttribute.AsDisplayedValue().Equals("MCELHD"))
                    {
                        // Counts down, so list position 0 holds the highest-numbered brick; with
                        // PWIC = 3, bricks 3, 2 and 1 are written in that order. A brick whose
                        // selector write fails is skipped, which shortens the list and shifts
                        // later positions.
                        for (ushort i = pwic_valueParamVal; i > 0; i--)
                        {
                            // The address order is relied on by ReadParameterFromDrive: position 0
                            // is the fault bit field, positions 1 to 3 are checked for special
                            // values, and positions 4 and 5 are compared against limits.
                            object[] commonParameters = { Bpi0ParmAdd, Pbm3ParmAdd, Pbm4ParmAdd, Pbm5ParmAdd, Pbm0ParmAdd, Pbm1ParmAdd };
                            var diagnosticsInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.wtNonConsIdxAdress, PwbsParamAdd, i);
                            if (diagnosticsInfo.State == DiagnosticTestInfo.DiagnosticTestState.Success)
                            {
                                int setNumber = i;
                                bool isFault = ReadParameterFromDrive(commonParameters, "Inverter", setNumber);
                                invBrickErrorStatusList.Add(isFault);
                            }
                        }

                        for (ushort j = bafc_valueParamVal; j > 0; j--)
                        {
                            object[] commonParameters = { Bfi0ParmAdd, Bam4ParmAdd };
                            // AFE bricks use their own selector address BabsParamAdd, unlike
                            // inverters and rectifiers.
                            var diagnosticsInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.wtNonConsIdxAdress, BabsParamAdd, j);
                            if (diagnosticsInfo.State == DiagnosticTestInfo.DiagnosticTestState.Success)
                            {
                                int setNumber = j;
                                bool isFault = ReadParameterFromDrive(commonParameters, "AFE", setNumber);
                                afeBrickErrorStatusList.Add(isFault);
                            }
                        }
                    }
                    else
                    {
                        for (ushort i = pwic_valueParamVal; i > 0; i--)
                        {
                            object[] commonParameters = { Bpi0ParmAdd, Pbm3ParmAdd, Pbm4ParmAdd, Pbm5ParmAdd, Pbm0ParmAdd, Pbm1ParmAdd };
                            var diagnosticsInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.wtNonConsIdxAdress, PwbsParamAdd, i);
                            if (diagnosticsInfo.State == DiagnosticTestInfo.DiagnosticTestState.Success)
                            {
                                int setNumber = i;
                                bool isFault = ReadParameterFromDrive(commonParameters, "Inverter", setNumber);
                                invBrickErrorStatusList.Add(isFault);
                            }
                        }

                        // Rectifier bricks are selected through the same address as inverters
                        // (PwbsParamAdd), but a different pair of addresses is read back.
                        for (ushort j = pwrc_valueParamVal; j > 0; j--)
                        {
                            object[] commonParameters = { Pbm0ParmAdd, Pbm6ParmAdd };
                            var diagnosticsInfo = WriteDiagnosticCommand(DriveTransportServices.DriveTransportTypes.eType.wtNonConsIdxAdress, PwbsParamAdd, j);
                            if (diagnosticsInfo.State == DiagnosticTestInfo.DiagnosticTestState.Success)
                            {
                                int setNumber = j;
                                bool isFault = ReadParameterFromDrive(commonParameters, "Rectifier", setNumber);
                                rectBrickErrorStatusList.Add(isFault);
                            }
                        }
                    }
                }
            }
            if (ProgressbarShown)
            {
                ShowProgressBar(false);
            }

            // Result order is inverter, AFE, rectifier; the panel must read positions, not names.
            return new object[] { invBrickErrorStatusList, afeBrickErrorStatusList, rectBrickErrorStatusList};
        }

        /// <summary>
        /// Reads the given addresses in one non-consecutive read and decides whether brick index
        /// (1-based) is faulted. It returns false whenever the device is missing or timed out, the
        /// read reports failure, or the reply length differs from the number of addresses
        /// requested. For Inverter and AFE, index must be from 1 to 16, because it selects a bit of
        /// the 16-character GetBits result.
        /// </summary>
        private bool ReadParameterFromDrive(object[] argumnets, string brickId, int index)
        {
            bool isFault = false;
            if (deviceBrick != null && (!deviceBrick.ProtocolsManager.IsInTimeout()))
            {
                object[] responseNonCons = deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonCons, argumnets);

                if (responseNonCons != null && responseNonCons.Length == 2 && responseNonCons[0] is bool && ((bool)responseNonCons[0]))
                {
                    var response = (DriveTransportServices.DriveTransportTypes.ReadParamResult[])responseNonCons[1];

                    if (response != null && response.Length == argumnets.Length)
                    {
                        if (brickId.Equals("Inverter"))
                        {
                            if (response.Length == 6)
                            {
                                uint bpi0Value = response[0].value;
                                // Bit index - 1 of the first value, counted from the least
                                // significant bit; for index 3 and value 4 (binary 100), chars[2]
                                // is '1', so the brick is faulted.
                                if (GetBits(bpi0Value)[index - 1].ToString().Equals("1"))
                                {
                                    isFault = true;
                                }
                                else if (response[1].value.ToString().Equals("65535") || response[1].value.ToString().Equals("-2") || response[1].value.ToString().Equals("-3") ||
                                    response[2].value.ToString().Equals("65535") || response[2].value.ToString().Equals("-2") || response[2].value.ToString().Equals("-3") ||
                                    response[3].value.ToString().Equals("65535") || response[3].value.ToString().Equals("-2") || response[3].value.ToString().Equals("-3"))
                                {
                                    isFault = true;
                                }
                                else if (response[4].value > 15)
                                {
                                    isFault = true;
                                }
                                else if (response[5].value > 0)
                                {
                                    isFault = true;
                                }
                            }
                        }
                        else if (brickId.Equals("AFE"))
                        {
                            if (response.Length == 2)
                            {
                                uint bfi0Value = response[0].value;
                                if (GetBits(bfi0Value)[index - 1].ToString().Equals("1"))
                                {
                                    isFault = true;
                                }
                                else if (response[1].value.ToString().Equals("65535") || response[1].value.ToString().Equals("-2") || response[1].value.ToString().Equals("-3"))
                                {
                                    isFault = true;
                                }
                            }
                        }
                        else
                        {
                            if (response.Length == 2)
                            {
                                uint pbm0Value = response[0].value;
                                char[] chars = GetBits(pbm0Value);
                                if (chars.Length >= 4)
                                {
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (chars[i].ToString().Equals("1"))
                                        {
                                            isFault = true;
                                            break;
                                        }
                                    }
                                }
                                // The second value is checked only when no low bit was set.
                                if (!isFault)
                                {
                                    if (response[1].value.ToString().Equals("65535") || response[1].value.ToString().Equals("-2") || response[1].value.ToString().Equals("-3"))
                                    {
                                        isFault = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return isFault;
        }

        /// <summary>
        /// Returns the low 16 bits of value as '0'/'1' chars, least significant bit first, padded
        /// with '0'. For example, 6 gives "110", which is reversed to chars[0]='0', chars[1]='1',
        /// chars[2]='1', and the rest '0'. Bits above bit 15 are dropped.
        /// </summary>
        private char[] GetBits(uint value)
        {
            char[] chars = new char[16];
            char[] charArray = Convert.ToString(value, 2).ToCharArray();

            // Reversal makes array position equal bit number, which the callers' index - 1 and 0
            // to 3 checks rely on.
            Array.Reverse(charArray);
            for (int i = 0; i < 16; ++i)
            {
                if (i < charArray.Length)
                {
                    chars[i] = charArray[i];
                }
                else
                {
                    chars[i] = '0';
                }
            }
            return chars;
        }
        /// <summary>
        /// Selects the node of the given brick, using the brick groups that match the tree of the selected node.
        /// </summary>
        private object SelectBrickNodesBasedOnCurrentTab(string seletedBrick, string selectedNodeId)
        {

            // The selected node id picks the group set: a TVServices id uses the first set, a
            // TVPanelBuilder id uses the APM set, and a null, empty or other id selects nothing.
            // The method returns true in every case.
            if (!(string.IsNullOrEmpty(selectedNodeId)) && selectedNodeId.Contains("Services.TVServices"))
            {
                SelectBrickNodes(seletedBrick, _rectBrickGroup, _afeBrickGroup, _invBrickGroup);
            }
            else if (!(string.IsNullOrEmpty(selectedNodeId)) && selectedNodeId.Contains("PanelBuilder.TVPanelBuilder"))
            {
                SelectBrickNodes(seletedBrick, apmRectBrickGroup, apmAfeBrickGroup, apmInvBrickGroup);
            }
            return true;
        }

        /// <summary>
        /// Brick names are matched case-sensitively as "AFE", "RECTIFIER" and "INVERTER"; any other
        /// name does nothing.
        /// </summary>
        private void SelectBrickNodes(string selectedBrick, IGroup rectfierGroup, IGroup afeGroup, IGroup inverterGroup)
        {
            if (_extraDataParametersManager != null)
            {
                switch (selectedBrick)
                {
                    case "AFE":
                        {
                            if (afeGroup != null)
                            {
                                var attribute = afeGroup.GetAttribute("Selected");

                                if (attribute != null)
                                {
                                    // Selected is set to true and then back to false, so the
                                    // attribute is left false and the next call again changes it
                                    // from false to true.
                                    attribute.ChangeFrom(this, true, true);
                                    attribute.ChangeFrom(this, false, true);
                                }
                            }
                        }
                        break;

                    case "RECTIFIER":
                        {
                            if (rectfierGroup != null)
                            {
                                var attribute = rectfierGroup.GetAttribute("Selected");

                                if (attribute != null)
                                {
                                    attribute.ChangeFrom(this, true, true);
                                    attribute.ChangeFrom(this, false, true);
                                }
                            }
                        }
                        break;
                    case "INVERTER":
                        {
                            if (inverterGroup != null)
                            {
                                var attribute = inverterGroup.GetAttribute("Selected");

                                if (attribute != null)
                                {
                                    attribute.ChangeFrom(this, true, true);
                                    attribute.ChangeFrom(this, false, true);
                                }
                            }
                        }
                        break;
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Returns the PWIC, PWRC and BAFC values as strings in that order, each defaulting to "0"
        /// when the configuration, parameter or attribute is missing. It serves both the
        /// GetBrickValues action and the SIZE change event.
        /// </summary>
        private object ReadBrickParameters()
        {
            string pwic_valueParamVal = "0";
            string pwrc_valueParamVal = "0";
            string bafc_valueParamVal = "0";

            if (ramConfiguration != null)
            {
                // Overwrites the shared parameter fields that GetBrickStatus also assigns.
                pwicParameter = ramConfiguration.GetParameter("PWIC");
                if (pwicParameter != null)
                {
                    if (pwicParameter.GetAttribute("Value") != null)
                    {
                        pwic_valueParamVal = ((ParametersManager.Valorizations.Attributes.IAttribute)pwicParameter.GetAttribute("Value")).AsString();
                    }
                }
                pwrcParameter = ramConfiguration.GetParameter("PWRC");
                if (pwrcParameter != null)
                {
                    if (pwrcParameter.GetAttribute("Value") != null)
                    {
                        pwrc_valueParamVal = ((ParametersManager.Valorizations.Attributes.IAttribute)pwrcParameter.GetAttribute("Value")).AsString();
                    }
                }
                bfacParameter = ramConfiguration.GetParameter("BAFC");
                if (bfacParameter != null)
                {
                    if (bfacParameter.GetAttribute("Value") != null)
                    {
                        bafc_valueParamVal = ((ParametersManager.Valorizations.Attributes.IAttribute)bfacParameter.GetAttribute("Value")).AsString();
                    }

                }
            }

            return new object[] { pwic_valueParamVal, pwrc_valueParamVal, bafc_valueParamVal };
        }
        #endregion
    }
}
