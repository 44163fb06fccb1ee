/*
 * Builds per-brick diagnostic tables for a drive's inverter, rectifier and AFE bricks and answers
 * the panel's get, set and action requests. InitializePresenter looks up the drive device, its
 * protocols manager, its RAM configuration and two environment attributes, and turns changes to
 * those attributes into HMI events until ReleasePresenter unsubscribes. Set requests record the
 * selected node, and LoadConfiguration and GetNoOfColumns use it to pick the brick kind and the
 * brick count. When the device is synchronized, LoadConfiguration first refreshes each brick from
 * the drive: it writes the brick index to a selection address, reads a parameter group and stores
 * the formatted values in the brick configuration. It then fills a DataTable with one column per
 * brick, highest index first, formatting status, serial-number and error-code rows on the way.
 */
using System.Collections.Generic;
using System.Data;
using System;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Services;
using CommonDtmShared.PleaseWaitDialogBox;
using DD.ProtMgr.Architecture;
using DriveTransportServices.DriveTransportTypes;
using KernelInterfaces.Techno;
using GUIDeviceLibrary.SketchView;
using NeraSketchViewCommon;
using static NeraSketchViewCommon.DiagnosticTestInfo;
using UIMessagesLibrary.UISpecificMessages;
using DD.SysDev.Architecture;
using CommonDtmShared.Services;

namespace ZalreRel.Services
{
    /// <summary>
    /// Keeps the handles found at initialization, the selected node and a scratch write map shared
    /// by the diagnostic commands; every request enters through TreatCurrentRequest.
    /// </summary>
    internal class InverterBrickPresenter : SketchViewBaseBusinessPresenter
    {
        protected IDeviceBrick deviceBrick;
        /// <summary>
        /// Appended to kernel.DomainId with a '#' separator in InitializePresenter to form the
        /// device element id.
        /// </summary>
        private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// The value read through this path is compared with "YES" by IsOnline and by
        /// SynchronizedAttributeValueChanged.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        /// <summary>
        /// Already starts with '#', so InitializePresenter appends it directly to kernel.DomainId.
        /// </summary>
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private IAttribute _synchronizedAttribute;
        private const string SynchronizedAttributeEnumYes = "YES";
        private const string SynchronizedAttributeEnumNo = "NO";
        /// <summary>
        /// Stays empty until a SetInfoRqst carries a value; until then LoadConfiguration matches no
        /// case and returns an empty table, and GetNoOfColumns returns 0.
        /// </summary>
        private string _currentSelectedNode = string.Empty;
        /// <summary>
        /// Keyed by address. WriteDiagnosticCommand adds one entry, sends the whole map and clears
        /// it in its finally block, so each call sends only its own entry.
        /// </summary>
        private readonly Dictionary<ushort, WriteParamArgs> _writeParams = new Dictionary<ushort, WriteParamArgs>();
        private const string DataSourceDataset = "DATA_SOURCE_DATASET";
        /// <summary>
        /// RAM configuration of the DeviceParameters model; it supplies the brick counts PWIC, PWRC
        /// and BAFC and the PBM0 and PBM6 values used by UpdateRectifierStatus.
        /// </summary>
        private IConfiguration _ramConfiguration;
        /// <summary>
        /// Per-brick parameters are named by a base name followed by the brick index, so base
        /// "PBM0" for brick 3 is looked up as "PBM03".
        /// </summary>
        private IConfiguration _brickConfiguration;
        /// <summary>
        /// LoadConfiguration iterates these maps and uses each value as a row's base parameter
        /// name; the keys are not read by this code.
        /// </summary>
        private Dictionary<string, string> brickRectDatas;
        private Dictionary<string, string> brickInverDatas;
        private Dictionary<string, string> brickAFEDatas;
        private IProtocolsManagerPort _protocolsManager;
        private Dictionary<ushort, string> inverterData;
        private Dictionary<ushort, string> afeData;
        private const ushort OkValue = 0x4F4B;
        private const ushort TpValue = 0x5450;
        /// <summary>
        /// Base names whose rows show "OK" or "NOK" instead of the raw value.
        /// </summary>
        private List<string> statusParameter = new List<string> { "BPI0", "BFI0" };
        /// <summary>
        /// Base names whose rows show a serial number assembled by ConstructSerialNumber from ten
        /// segment parameters.
        /// </summary>
        private List<string> serialNoParameter = new List<string> { "PBI0", "BAI0" };
        private const ushort ModeParmAdd = 1500;
        /// <summary>
        /// ReadOnlineBrickData writes a brick index to one of these addresses before reading that
        /// brick's group: PWBS for inverters and rectifiers, BABS for AFE bricks.
        /// </summary>
        private const ushort PWBSParamAdd = 39402;
        private const ushort BABSParamAdd = 39502;
        /// <summary>
        /// The response to this service is expected to be exactly two items, a success bool at
        /// StatusIndex and a ReadParamResult array at ResultIndex, as checked in
        /// ReadParameterFromDrive.
        /// </summary>
        private const string ReadParamsNonConsService = "ReadParamsNonCons";
        private const ushort StatusIndex = 0;
        private const ushort ResultIndex = 1;
        private const ushort ReadNonConscParamsResLength = 2;
        /// <summary>
        /// Created on the first LoadConfiguration call and reused by every later call.
        /// </summary>
        private PleaseDialogBoxManager pleaseDialogBoxManager;
        /// <summary>
        /// Its string value answers "IsBrickLeft" and is forwarded as a "RearrangeBrick" event
        /// whenever it changes.
        /// </summary>
        private IAttribute brickPosition;
        private IAttribute passwordLevel;

        /// <summary>
        /// call back method for if the position of the brick is changed
        /// </summary>
        /// <param name="sender">
        /// object
        /// </param>
        /// <param name="attribute">
        /// IAttribute
        /// </param>
        private void BrickPosAttributeValueChanged(object sender, IAttribute attribute)
        {
            // A null attribute still raises the event, with a null Value.
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = "RearrangeBrick",
                Value = attribute != null ? attribute.AsString() : null
            };
            NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }

        /// <summary>
        /// Finds the drive device, its protocols manager and RAM configuration and the Environment states
        /// (synchronized, service password level); follows the synchronized state, which ReleasePresenter stops.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // The null-conditional lookups leave _protocolsManager and _ramConfiguration null when
            // the device or its model is missing, and the methods below check for that before use.
            deviceBrick = kernel.ElementsProvider.GetElement<IDeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            _protocolsManager = deviceBrick?.ProtocolsManager;
            _ramConfiguration = deviceBrick?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("RAM");
            var environment = kernel.ElementsProvider.GetElement<global::ParametersManager.Architecture.ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            passwordLevel = environment?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
            // Each subscription made here is matched by an unsubscription in ReleasePresenter;
            // without it the released presenter would keep receiving events.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            brickPosition = environment?.GetAttribute(DiagnosticParameterInfo.BrickPositionPath);
            if (brickPosition != null)
            {
                brickPosition.ValueChanged += BrickPosAttributeValueChanged;
            }
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Releases the GUI
        /// </summary>
        /// <returns>
        /// True if the release is done with success
        /// </returns>
        public override bool ReleasePresenter()
        {
            // Both handlers are removed before the base release so no event reaches the panel once
            // it is released.
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (brickPosition != null)
            {
                brickPosition.ValueChanged -= BrickPosAttributeValueChanged;
            }

            // Dropping the row maps means a later LoadConfiguration needs them assigned again.
            brickInverDatas = null;
            brickAFEDatas = null;
            brickRectDatas = null;

            return base.ReleasePresenter();
        }

        /// <summary>
        /// method to treat the current request
        /// </summary>
        /// <returns>
        /// UiResponseMessage
        /// </returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // The result stays null for a null request, for a request of none of the three handled
            // types, and for a GetInfoRqst with a null InfoId.
            UiResponseMessage uiResponseMessage = null;
            if (request != null)
            {
                var getInfoIdRequest = request as GetInfoRqst;
                if (getInfoIdRequest != null)
                {
                    // "IsPS3FDT" is answered by the base class; any other id goes to the override,
                    // which fills a value for only three ids and returns an empty GetInfoRsp for
                    // the rest.
                    if (getInfoIdRequest.InfoId != null && getInfoIdRequest.InfoId != "IsPS3FDT")
                    {
                        uiResponseMessage = GetInfoIdValue(getInfoIdRequest.InfoId);
                    }
                    else if (getInfoIdRequest.InfoId != null && getInfoIdRequest.InfoId == "IsPS3FDT")
                    {
                        uiResponseMessage = base.GetInfoIdValue(getInfoIdRequest.InfoId);
                    }
                }
            }

            if (request != null)
            {
                var setInfoIdRequest = request as SetInfoRqst;
                if (setInfoIdRequest != null)
                {
                    uiResponseMessage = SetInfoIdValue(setInfoIdRequest.InfoId, setInfoIdRequest.Value);
                    // The selected node is stored from every SetInfoRqst with a value, whatever its InfoId.
                    // Later table loads follow it.
                    if (setInfoIdRequest.Value != null)
                    {
                        _currentSelectedNode = setInfoIdRequest.Value.ToString();
                    }
                }
            }

            if (request != null)
            {
                var actionRqstMsgExt = request as PerformActionRqst;
                if (actionRqstMsgExt != null)
                {
                    uiResponseMessage = PerformAction(actionRqstMsgExt);
                }
            }

            return uiResponseMessage;
        }

        private UiResponseMessage PerformAction(PerformActionRqst performActionRqst)
        {
            // A null request or ActionId gives a null response; an unknown ActionId gives a
            // response whose Result is left unset.
            if (performActionRqst != null && performActionRqst.ActionId != null)
            {
                var performActionRspExt = new PerformActionRspExt(panelId)
                {
                    ActionId = performActionRqst.ActionId
                };
                switch (performActionRqst.ActionId)
                {
                    case "GetNoOfCoulmns":
                        // GetNoOfColumns picks the count from _currentSelectedNode, not from the
                        // argument passed here.
                        performActionRspExt.Result = GetNoOfColumns(performActionRqst.Arguments as string);
                        break;
                    case "IsExpertLevel":
                        performActionRspExt.Result = IsExpertLevel();
                        break;
                }

                return performActionRspExt;
            }

            return null;
        }

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            var getInfoRsp = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            // "GetBrickParameters" can trigger drive communication, because LoadConfiguration
            // reads every brick first when the device is synchronized.
            if (infoId == "GetBrickParameters")
            {
                getInfoRsp.Value = LoadConfiguration();
            }
            else if (infoId == "OnlineStatus")
            {
                getInfoRsp.Value = IsOnline();
            }
            else if (infoId == "IsBrickLeft")
            {
                getInfoRsp.Value = brickPosition.AsString();
            }

            return getInfoRsp;
        }

        /// <summary>
        /// Shows the wait dialog, reads the brick counts, refreshes brick data when online, then
        /// builds columns and rows for the node stored in _currentSelectedNode.
        /// </summary>
        private DataTable LoadConfiguration()
        {
            var dataTable = new DataTable();

            if (pleaseDialogBoxManager == null)
            {
                pleaseDialogBoxManager =
                    new PleaseDialogBoxManager(deviceBrick as DeviceBrick);
            }

            if (pleaseDialogBoxManager != null)
            {
                pleaseDialogBoxManager.LaunchWaitDialogBox();
            }

            // A count stays 0 when the RAM configuration or the parameter is missing or its text
            // does not parse as ushort; the table then gets no columns.
            ushort noOfInverters = 0;
            ushort noOfRectifiers = 0;
            ushort noOfAFE = 0;

            if (_ramConfiguration != null)
            {
                IParameter noOfInverterParameter = _ramConfiguration.GetParameter("PWIC");
                if (noOfInverterParameter != null && noOfInverterParameter.GetAttribute("Value") != null)
                    ushort.TryParse(((IAttribute)noOfInverterParameter.GetAttribute("Value")).AsString(), out noOfInverters);

                IParameter noOfRectifierParameter = _ramConfiguration.GetParameter("PWRC");
                if (noOfRectifierParameter != null && noOfRectifierParameter.GetAttribute("Value") != null)
                    ushort.TryParse(((IAttribute)noOfRectifierParameter.GetAttribute("Value")).AsString(), out noOfRectifiers);

                IParameter noOfAFEParameter = _ramConfiguration.GetParameter("BAFC");
                if (noOfAFEParameter != null && noOfAFEParameter.GetAttribute("Value") != null)
                    ushort.TryParse(((IAttribute)noOfAFEParameter.GetAttribute("Value")).AsString(), out noOfAFE);
            }

            object[] insertValues = null;

            // Any node other than these three, including the initial empty string, leaves the
            // table without columns or rows.
            switch (_currentSelectedNode)
            {
                case "InverterBrickNode":
                    // The online read updates the brick configuration before the loop below reads
                    // it; when offline the table shows the values already stored.
                    if (IsOnline())
                    {
                        ReadOnlineBrickData(_currentSelectedNode, noOfInverters);
                    }
                    // Columns are added from the highest index down, so 3 inverters give
                    // Inverter3, Inverter2, Inverter1.
                    for (int iterator = noOfInverters; iterator > 0; iterator--)
                        dataTable.Columns.Add("Inverter" + iterator.ToString(), typeof(string));

                    foreach (var invData in brickInverDatas)
                    {
                        insertValues = new object[noOfInverters];
                        // index counts down while iterator counts up so each cell matches its
                        // column name: with 3 bricks, positions 0, 1 and 2 hold bricks 3, 2 and 1.
                        int index = noOfInverters;
                        for (int iterator = 0; iterator < noOfInverters; iterator++)
                        {
                            insertValues[iterator] = GetBrickDataFromModel(index, invData, "InverterBrickNode");
                            index--;
                        }
                        dataTable.Rows.Add(insertValues);
                    }
                    break;
                case "AFEBrickNode":
                     if (IsOnline())
                    {
                        ReadOnlineBrickData(_currentSelectedNode, noOfAFE);
                    }
                    for (int iterator = noOfAFE; iterator > 0; iterator--)
                        dataTable.Columns.Add("AFE" + iterator.ToString(), typeof(string));

                    // One row per map entry, in the dictionary's enumeration order.
                    foreach (var invData in brickAFEDatas)
                    {
                        insertValues = new object[noOfAFE];
                        int index = noOfAFE;
                        for (int iterator = 0; iterator < noOfAFE; iterator++)
                        {
                            insertValues[iterator] = GetBrickDataFromModel(index, invData, "AFEBrickNode");
                            index--;
                        }
                        dataTable.Rows.Add(insertValues);
                    }
                    break;
                case "RectifierBrickNode":
                    if (IsOnline())
                    {
                        ReadOnlineBrickData(_currentSelectedNode, noOfRectifiers);
                    }
                    // Same column and row layout as the inverter case, using the rectifier count.
                    for (int iterator = noOfRectifiers; iterator > 0; iterator--)
                        dataTable.Columns.Add("Rectifier" + iterator.ToString(), typeof(string));

                    foreach (var rectdata in brickRectDatas)
                    {
                        insertValues = new object[noOfRectifiers];
                        int index = noOfRectifiers;
                        for (int iterator = 0; iterator < noOfRectifiers; iterator++)
                        {
                            insertValues[iterator] = GetBrickDataFromModel(index, rectdata, "RectifierBrickNode");
                            index--;
                        }
                        dataTable.Rows.Add(insertValues);
                    }
                    break;
            }

            // The dialog is closed only after the table is fully built.
            if (pleaseDialogBoxManager != null)
            {
                pleaseDialogBoxManager.CloseWaitDialogBox();
            }
            return dataTable;
        }

        /// <summary>
        /// Returns 16 characters, least significant bit first, so index i is bit i: value 6 (binary
        /// 110) gives '0','1','1' followed by thirteen '0'.
        /// </summary>
        private char[] GetBits(ushort value)
        {
            var bits = new char[16];
            var bitsStr = Convert.ToString(value, 2).ToCharArray();
            Array.Reverse(bitsStr);
            for (int i = 0; i < 16; i++)
            {
                if (i < bitsStr.Length)
                {
                    bits[i] = bitsStr[i];
                }
                else bits[i] = '0';
            }
            return bits;
        }

        /// <summary>
        /// Same layout as the ushort overload, but only bits 0 to 15 are kept, so 0x10000 yields
        /// sixteen '0' characters.
        /// </summary>
        private char[] GetBits(uint value)
        {
            var bits = new char[16];
            var bitsStr = Convert.ToString(value, 2).ToCharArray();
            Array.Reverse(bitsStr);
            for (int i = 0; i < 16; i++)
            {
                if (i < bitsStr.Length)
                {
                    bits[i] = bitsStr[i];
                }
                else bits[i] = '0';
            }
            return bits;
        }

        /// <summary>
        /// Looks up base name plus brick index in the brick configuration and formats its displayed
        /// value by row kind; returns null when either configuration or the brick parameter is
        /// missing.
        /// </summary>
        private string GetBrickDataFromModel(int index, KeyValuePair<string, string> brickParameters, string brickName)
        {
            string brickValue = null;
            string parameter = brickParameters.Value + index.ToString();
            if (_ramConfiguration != null && _brickConfiguration != null)
            {
                IParameter brickParameter = _brickConfiguration.GetParameter(parameter);
                IParameter statusParam = _ramConfiguration.GetParameter(brickParameters.Value);
                if (brickParameter != null)
                {
                    string data = brickParameter.GetAttribute("Value").AsDisplayedValue();
                    if (statusParameter.Contains(brickParameters.Value))
                    {
                        // For BPI0, "False" starts as OK; it becomes NOK when PBM3, PBM4 or PBM5
                        // of the same brick shows -2 or -3, or when PBM0 is above 4. For example,
                        // PBM02 = 5 makes brick 2 NOK.
                        if (brickParameters.Value.Equals("BPI0") && data.Equals("False"))
                        {
                            data = "OK";
                            var pbm3Param = _brickConfiguration.GetParameter("PBM3" + index.ToString());
                            var pbm4Param = _brickConfiguration.GetParameter("PBM4" + index.ToString());
                            var pbm5Param = _brickConfiguration.GetParameter("PBM5" + index.ToString());
                            var pbmParam = _brickConfiguration.GetParameter("PBM0" + index.ToString());
                            if (pbm3Param != null && pbm4Param != null && pbm5Param != null && pbmParam != null)
                            {
                                IExtendedAttribute pbm3 = pbm3Param.GetAttribute("Value");
                                IExtendedAttribute pbm4 = pbm4Param.GetAttribute("Value");
                                IExtendedAttribute pbm5 = pbm5Param.GetAttribute("Value");
                                IExtendedAttribute pbm0 = pbmParam.GetAttribute("Value");
                                ushort pbmParamValue = 0;
                                if (pbm0 != null)
                                {
                                    // A PBM0 value that does not parse stays 0, which does not
                                    // exceed 4 and so does not cause NOK.
                                    ushort.TryParse(pbm0.AsObject().ToString(), out pbmParamValue);
                                }
                                if (pbm3 != null && pbm4 != null && pbm5 != null && pbm0 != null && (pbm3.AsObject().ToString().Equals("-2") || pbm3.AsObject().ToString().Equals("-3") || pbm4.AsObject().ToString().Equals("-2") || pbm4.AsObject().ToString().Equals("-3") || pbm5.AsObject().ToString().Equals("-2") || pbm5.AsObject().ToString().Equals("-3") || pbmParamValue > 4))
                                {
                                    data = "NOK";
                                }
                            }
                        }
                        else if (brickParameters.Value.Equals("BFI0") && data.Equals("False"))
                        {
                            // For BFI0, "False" is OK unless BAM1 of that brick has bit 13
                            // (0x2000) or bit 14 (0x4000) set; for example, 0x2001 gives NOK. A
                            // BAM1 value that does not parse leaves OK.
                            data = "OK";
                            var bam1Param = _brickConfiguration.GetParameter("BAM1" + index.ToString());
                            if (bam1Param != null)
                            {
                                IExtendedAttribute bam1 = bam1Param.GetAttribute("Value");
                                ushort bam1Status = 0;
                                if (bam1 != null)
                                {
                                    if (ushort.TryParse(bam1.AsString(), out bam1Status))
                                        if ((bam1Status & 0x2000) != 0 || (bam1Status & 0x4000) != 0)
                                        {
                                            data = "NOK";
                                        }
                                }
                            }
                        }
                        else
                        {
                            // Any status row whose displayed value is not "False" is shown as NOK.
                            data = "NOK";
                        }

                    }
                    else if (serialNoParameter.Contains(brickParameters.Value))
                    {
                        // The prefix is chosen from the found parameter's Id, with the brick index
                        // passed along.
                        data = ConstructSerialNumber(brickParameter.Id, index);
                    }
                    else if (brickParameters.Value.Equals("PBM0"))
                    {
                        // For inverters a PBM0 value below 5 shows "No Error"; for rectifiers a
                        // value above 5 does. Other values, and AFE bricks, keep the displayed
                        // text: an inverter value of 3 shows "No Error", a rectifier value of 3
                        // shows "3".
                        ushort value = 0;
                        ushort.TryParse(brickParameter.GetAttribute("Value").AsObject().ToString(), out value);
                        if (brickName.Equals("InverterBrickNode"))
                        {
                            if (value < 5)
                            {
                                data = "No Error";
                            }
                        }
                        else if (brickName.Equals("RectifierBrickNode"))
                        {
                            if (value > 5)
                            {
                                data = "No Error";
                            }
                        }

                    }
                    brickValue = data;
                }
            }

            return brickValue;
        }

        /// <summary>
        /// Each word contributes two bytes, taken from bytes[1] then bytes[0], and zero bytes are
        /// skipped, so unset segments add nothing. Encoding.ASCII replaces bytes above 0x7F with
        /// '?'.
        /// </summary>
        private string GetUintToString(ushort[] nameArray)
        {
            var arr = new List<byte>();
            for (int iterator = 0; iterator < nameArray.Length; iterator++)
            {
                // The cast to short keeps the 16-bit pattern, so values above 32767 split into the
                // same bytes.
                byte[] bytes = BitConverter.GetBytes((short)nameArray[iterator]);
                if (bytes != null)
                {
                    if (bytes[1] != 0) arr.Add(bytes[1]);
                    if (bytes[0] != 0) arr.Add(bytes[0]);
                }
            }
            return System.Text.Encoding.ASCII.GetString(arr.ToArray());
        }

        /// <summary>
        /// Reads ten segments named prefix, segment digit and brick index; for brick 2 these are
        /// PBI02 through PBI92. Segments whose attribute is missing or does not parse stay 0 and
        /// drop out of the string.
        /// </summary>
        private string ConstructSerialNumber(string parameterId, int index)
        {
            string param0 = string.Empty;
            // Any id not containing "PBI" is treated as a BAI serial.
            if (parameterId.Contains("PBI"))
                param0 = "PBI";
            else
                param0 = "BAI";
            var nameSegments = new ushort[10];
            for (int i = 0; i < 10; i++)
            {
                string parameter = param0 + i.ToString() + index.ToString();
                if (_brickConfiguration != null)
                {
                    var attr = _brickConfiguration.GetParameter(parameter).GetAttribute("Value");
                    if (attr != null)
                    {
                        ushort value = 0;
                        ushort.TryParse(attr.AsDisplayedValue(), out value);
                        nameSegments[i] = value;
                    }
                }
            }
            return GetUintToString(nameSegments);
        }

        /// <summary>
        /// Success is true for any non-null value and false for a null one; only DataSourceDataset
        /// also stores the panel property and the selected node.
        /// </summary>
        private UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            var setInfoRsp = new SetInfoRsp(panelId)
            {
                InfoId = infoId,
                Success = false
            };

            if (newValue != null)
            {
                if (infoId == DataSourceDataset)
                {
                    this.SetPropertyValue(panelId, DataSourceDataset, newValue);
                    _currentSelectedNode = newValue.ToString();
                    setInfoRsp.Success = true;
                }
                else 
                {
                    setInfoRsp.Success = true;
                }
            }

            return setInfoRsp;
        }

        /// <summary>
        /// Repeats LoadConfiguration's count reads and returns the count for the stored node, or 0
        /// for an unknown node or missing data.
        /// </summary>
        private ushort GetNoOfColumns(string nodeSelected)
        {
            ushort noOfColumns = 0;
            ushort noOfInverters = 0;
            ushort noOfRectifiers = 0;
            ushort noOfAFE = 0;

            if (_ramConfiguration != null)
            {
                IParameter noOfInverterParameter = _ramConfiguration.GetParameter("PWIC");
                if (noOfInverterParameter != null && noOfInverterParameter.GetAttribute("Value") != null)
                    ushort.TryParse(((IAttribute)noOfInverterParameter.GetAttribute("Value")).AsString(), out noOfInverters);

                IParameter noOfRectifierParameter = _ramConfiguration.GetParameter("PWRC");
                if (noOfRectifierParameter != null && noOfRectifierParameter.GetAttribute("Value") != null)
                    ushort.TryParse(((IAttribute)noOfRectifierParameter.GetAttribute("Value")).AsString(), out noOfRectifiers);

                IParameter noOfAFEParameter = _ramConfiguration.GetParameter("BAFC");
                if (noOfAFEParameter != null && noOfAFEParameter.GetAttribute("Value") != null)
                    ushort.TryParse(((IAttribute)noOfAFEParameter.GetAttribute("Value")).AsString(), out noOfAFE);
            }

            switch (_currentSelectedNode)
            {
                case "InverterBrickNode":
                    noOfColumns = noOfInverters;
                    break;
                case "RectifierBrickNode":
                    noOfColumns = noOfRectifiers;
                    break;
                case "AFEBrickNode":
                    noOfColumns = noOfAFE;
                    break;
            }

            return noOfColumns;
        }

        /// <summary>
        /// Expert means the attribute's string equals the Expert enum member's name; false when the
        /// attribute was not found.
        /// </summary>
        private bool IsExpertLevel()
        {
            var isExpertLevel = false;
            if (passwordLevel != null)
            {
                isExpertLevel =
                    passwordLevel.AsString().Equals(CommonDtmShared.Services.CommParameterEnums.PasswordLevel.Expert.ToString());
            }
            return isExpertLevel;
        }

        /// <summary>
        /// Method which returns the synchronized state parameter value
        /// </summary>
        /// <returns>
        /// bool SynchronizedAttributeEnumYes
        /// </returns>
        private bool IsOnline()
        {
            // Without the synchronized attribute the device is treated as offline, so
            // LoadConfiguration shows stored data only.
            if (_synchronizedAttribute != null)
            {
                return _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes;
            }
            return false;
        }

        /// <summary>
        /// Start read the brick data from the drive
        /// </summary>
        private void ReadOnlineBrickData(string selectedNode, ushort noOfBricks)
        {
            // Inverters and rectifiers both select through PWBS and read "InverterGroup"; every
            // other node uses BABS and "AFEGroup". Bricks go from the highest index down, and a
            // brick is read only if its selection write passed, so a failed brick keeps its
            // previous values.
            if (selectedNode.Equals("InverterBrickNode") || selectedNode.Equals("RectifierBrickNode"))
            {
                // The timeout is checked once before the loop; WriteDiagnosticCommand checks it
                // again for each brick.
                if (_protocolsManager != null && !_protocolsManager.IsInTimeout())
                {
                    for (ushort iterator = noOfBricks; iterator > 0; iterator--)
                    {
                        DiagnosticsInfo command = WriteDiagnosticCommand(eType.BIT, (ushort)(PWBSParamAdd), iterator);
                        if (command.State == DiagnosticTestState.Passed)
                        {
                            int brickIndex = iterator;
                            ReadParameterFromDrive("InverterGroup", brickIndex);

                            // Rectifiers also get their PBMR status recomputed right after their
                            // group is read.
                            if (selectedNode.Equals("RectifierBrickNode"))
                            {
                                UpdateRectifierStatus(brickIndex);
                            }
                        }
                    }
                }
            }
            else
            {
                if (_protocolsManager != null && !_protocolsManager.IsInTimeout())
                {
                    for (ushort iterator = noOfBricks; iterator > 0; iterator--)
                    {
                        DiagnosticsInfo command = WriteDiagnosticCommand(eType.BIT, (ushort)(BABSParamAdd), iterator);
                        if (command.State == DiagnosticTestState.Passed)
                        {
                            int brickIndex = iterator;
                            ReadParameterFromDrive("AFEGroup", brickIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Status is NOK when any of bits 0 to 3 of PBM0 is set or PBM6 shows -2 or -3; for
        /// example, PBM0 = 8 gives NOK and PBM0 = 16 gives OK unless PBM6 does. The result goes to
        /// PBMR plus the brick index.
        /// </summary>
        private void UpdateRectifierStatus(int index)
        {
            if (_brickConfiguration != null && _ramConfiguration != null)
            {
                //get the update status
                string status = "OK";

                IParameter pbm0Param = _ramConfiguration.GetParameter("PBM0");
                IParameter pbm6Param = _ramConfiguration.GetParameter("PBM6");

                IParameter statusParam = _brickConfiguration.GetParameter("PBMR" + index.ToString());
                if (pbm0Param != null && pbm6Param != null && statusParam != null)
                {
                    IExtendedAttribute pbm0 = pbm0Param.GetAttribute("Value");
                    IExtendedAttribute pbm6 = pbm6Param.GetAttribute("Value");
                    if (pbm0 != null && pbm6 != null)
                    {
                        ushort pbm0Val = 0;
                        ushort.TryParse(pbm0.AsDisplayedValue(), out pbm0Val);
                        var bits = GetBits(pbm0Val);
                        if (bits.Length >= 4)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                if (bits[i].ToString().Equals("1"))
                                {
                                    status = "NOK";
                                    break;
                                }
                            }
                        }
                        if (status == "OK")
                        {
                            if (pbm6.AsDisplayedValue().Equals("-2") || pbm6.AsDisplayedValue().Equals("-3"))
                            {
                                status = "NOK";
                            }
                        }
                    }

                    // The status is written even when the PBM0 or PBM6 attribute is missing, in
                    // which case it is "OK".
                    var statusAttribute = statusParam.GetAttribute("Value");
                    if (statusAttribute != null)
                    {
                        statusAttribute.ChangeFrom(this, status, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the group is missing; otherwise it returns true whether or not
        /// the drive read succeeded.
        /// </summary>
        private bool ReadParameterFromDrive(string groupToUpdate, int index)
        {
            IList<IParameter> parameterList = null;

            // deviceBrick is dereferenced without a check; this method is reached only after
            // _protocolsManager, taken from deviceBrick, was found non-null.
            IModel model = deviceBrick.ParametersManager.GetModel("DeviceParameters");
            if (model != null)
            {
                IGroup group = model.GetGroup(groupToUpdate);
                if (group == null)
                {
                    return false;
                }
                parameterList = group.GetParameters();
            }

            if (parameterList != null)
            {
                int parameterCount = parameterList.Count;
                // A parameter without an mbAddress leaves a null slot at its position, so each
                // result index still lines up with parameterList.
                var addresses = new object[parameterCount];
                object[] readResponse = null;
                int position = 0;
                foreach (IParameter parameter in parameterList)
                {
                    if (parameter != null)
                    {
                        var addressAttribute = parameter.GetAttribute("mbAddress") as UInt16Attribute;
                        if (addressAttribute != null)
                        {
                            addresses[position] = addressAttribute.Value;
                        }
                    }
                    position++;
                }

                if (deviceBrick.ProtocolsManager != null && !deviceBrick.ProtocolsManager.IsInTimeout())
                {
                    readResponse = deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, addresses);
                }

                // Values are applied only when the response has exactly two items and the first is
                // true.
                if (readResponse != null && readResponse.Length == ReadNonConscParamsResLength && readResponse[StatusIndex] is bool && (bool)readResponse[StatusIndex])
                {
                    var readResults = (ReadParamResult[])readResponse[ResultIndex];
                    if (readResults != null)
                    {
                        for (int iterator = 0; iterator < readResults.Length; iterator++)
                        {
                            // When the result count differs from the parameter count, the loop
                            // stops at the first pass and nothing is updated.
                            if (readResults.Length != parameterCount)
                            {
                                break;
                            }

                            IParameter parameter = parameterList[iterator];
                            IExtendedAttribute valueAttribute = parameter.GetAttribute("Value");
                            // Results with any other status are skipped, leaving both that group
                            // parameter and its brick copy unchanged.
                            if (readResults[iterator].result == eReadWriteParam.OK)
                            {
                                uint value = readResults[iterator].value;
                                // The raw value is written to the group parameter before any
                                // display formatting.
                                valueAttribute.ChangeFrom(this, value, true);
                                string displayedValue = string.Empty;
                                if (valueAttribute is IEnumerableAttribute)
                                {
                                    // Enumerated attributes get their text from
                                    // ParametersManagerServices; other attributes use the
                                    // DisplayedValue attribute, or the raw number when it is null.
                                    object[] serviceResult = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.GetDisplayedValue, valueAttribute });
                                    if (serviceResult != null)
                                    {
                                        displayedValue = (string)serviceResult[0];
                                    }
                                }
                                else
                                {
                                    displayedValue = parameter.GetAttributeValue("DisplayedValue") ?? readResults[iterator].value.ToString();
                                }

                                // A nonzero PBM0 becomes its lowest set bit position plus one, so
                                // raw 0x0008 gives 4. PBM1 is converted only when the first result
                                // in group order read 0; it gets 16 added, so raw 0x0001 gives 17.
                                // Every other PBM1 is shown as 0.
                                if ((parameter.Id.Equals("PBM0") && value != 0) || (parameter.Id.Equals("PBM1") && readResults[0].value == 0 && value != 0))
                                {
                                    value = UpdateFaultStatusData(value);
                                    if (parameter.Id.Equals("PBM1"))
                                    {
                                        value += 16;
                                    }
                                    displayedValue = value.ToString();
                                }
                                else if (parameter.Id.Equals("PBM1"))
                                {
                                    value = 0;
                                    displayedValue = value.ToString();
                                }

                                // Stored in the brick configuration under the parameter id
                                // followed by the brick index.
                                UpdateBrickModelData(parameter.Id, index, displayedValue);
                            }
                        }
                    }
                }
            }

            return true;
        }

        private void UpdateBrickModelData(string parameter, int index, string value)
        {
            // A nonzero PBM1 code is stored under PBM0, so the single PBM0 row can show either
            // code: "17" for brick 2 lands in PBM02. A zero PBM1 stays under PBM1.
            if (parameter.Equals("PBM1") && !value.Equals("0"))
            {
                parameter = "PBM0";
            }

            string parameterName = parameter + index.ToString();
            if (_brickConfiguration != null)
            {
                IParameter brickParameter = _brickConfiguration.GetParameter(parameterName);
                if (brickParameter != null)
                {
                    IExtendedAttribute valueAttribute = brickParameter.GetAttribute("Value");
                    if (valueAttribute != null)
                    {
                        valueAttribute.ChangeFrom(this, value, true);
                    }
                }
            }
        }

        /// <summary>
        /// Counts zero characters from bit 0 up to the first '1'. Zero input, or a value with no
        /// set bit among the low 16, yields 0 + 1 or 16 + 1, so 0x10000 gives 17.
        /// </summary>
        private uint UpdateFaultStatusData(uint rawFaultData)
        {
            uint bitPosition = 0;
            if (rawFaultData != 0)
            {
                foreach (char bit in GetBits(rawFaultData))
                {
                    if (bit.ToString().Equals("1"))
                    {
                        break;
                    }
                    bitPosition++;
                }
            }
            return bitPosition + 1;
        }

        /// <summary>
        /// Passed only when the protocols manager is reachable, the response is a bool plus an
        /// eReadWriteParam array and the bool is true. The per-parameter results are not inspected,
        /// and any exception, including a duplicate address key, yields Failed.
        /// </summary>
        private DiagnosticsInfo WriteDiagnosticCommand(eType type, ushort address, ushort value)
        {
            var diagnosticsInfo = new DiagnosticsInfo();
            bool success = false;
            try
            {
                _writeParams.Add(address, new WriteParamArgs { type = type, value = value });
                if (_protocolsManager != null && !_protocolsManager.IsInTimeout())
                {
                    object[] writeResponse = _protocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] { _writeParams });
                    if (writeResponse != null && writeResponse.Length == 2 && writeResponse[0] is bool && writeResponse[1] is eReadWriteParam[])
                    {
                        success = (bool)writeResponse[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing in finally leaves the map empty for the next call even after an
                // exception.
                _writeParams.Clear();
                diagnosticsInfo.State = success ? DiagnosticTestState.Passed : DiagnosticTestState.Failed;
            }

            return diagnosticsInfo;
        }

        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            // "YES" maps to true and any other string to false; the attribute is dereferenced
            // without a null check.
            bool isOnline = attribute.AsString() == SynchronizedAttributeEnumYes;
            var eventInfo = new EventInfo(panelId)
            {
                InfoId = "OnlineStateChanged",
                Value = isOnline
            };
            NotifyHMIEventOccured(new UiEventMessage[] { eventInfo });
        }
    }
}
