/*
 * Builds the drive's fault history for the notification panel from the FaultDataSources group of
 * the device parameter model. Initialize loads a catalogue of known faults (code, long label,
 * cause) from the board subgroup. It then turns every other subgroup into one FaultInfo keyed by
 * slot number and subscribes to value changes of each fault code and context parameter. faultList
 * holds every slot, while the sorted faultOccuredList holds the slots shown to the user. The two
 * value-change handlers update these entries in place and push notifications to the HMI, and
 * ReleasePresenter detaches them through the attribute lists collected while reading.
 */
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Groups;
using KernelInterfaces.Techno;
using CommonDtmComponent.CommonDtmParameterManager;
using System.Data;
using ZalreRel.Properties;
using ArchitectureLayer.Architecture;
using DiagnosticPresenter;
using ParametersManager.Services;
using ParametersManager.Valorizations;
using NeraParametersManager;
using ParametersManager.Valorizations.Configurations;
using System.Text.RegularExpressions;
using System.Collections;
using DiagnosticCommon;

namespace ZalreRel.Diagnostic
{
    /// <summary>
    /// Fault history businesspresenter.
    /// </summary>
    public class FaultHistoryBusinessPresenter : DiagnosticPresenter.BaseNotificationBusinessPresenter
    {
        #region constant members
        /// <summary>
        /// Appended to kernel.DomainId in Initialize to locate the device parameters manager of the
        /// current domain.
        /// </summary>
        private const string DeviceParametersManagerBrickPath = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const string FaultDataSourcesGroup = "FaultDataSources";
        private const string FaultBoardGroup = "FaultDataSources.TVFault.Board";
        /// <summary>
        /// The subgroup with exactly this id is always stored under slot key 0.
        /// </summary>
        private const string FaultContextContextGroup = "FaultDataSources.TVFault.Context.Context";
        public const string Code = "Code";
        public const string Value = "Value";
        public const string LongLabel = "LongLabel";
        public const string Cause = "Cause";
        /// <summary>
        /// A fault code with this value is kept in faultOccuredList during the initial read only
        /// when it sits at slot 0.
        /// </summary>
        public const string NOF = "NOF";
        private const string EXTRADATA_PARAMETERMODEL_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        #endregion

        /// <summary>
        /// Device parameters model.
        /// </summary>
        protected IModel DeviceModel { get; set; }

        /// <summary>
        /// List of faults
        /// </summary>
        private Dictionary<int, FaultInfo> faultList;
        /// <summary>
        /// Sorted by slot key, so the notification panel receives faults in slot order, starting
        /// with the context group at key 0.
        /// </summary>
        private SortedDictionary<int, FaultInfo> faultOccuredList;
        /// <summary>
        /// Keyed by fault code and filled only from the board subgroup. It stays null when the
        /// device model or the FaultDataSources group is missing.
        /// </summary>
        private Dictionary<string, FaultInfo> knownFaults;
        /// <summary>
        /// Every fault-code value attribute subscribed to attribute_ValueChanged1, gathered across
        /// all fault groups so ReleasePresenter can detach each one.
        /// </summary>
        IList<IAttribute> attributeList;
        /// <summary>
        /// Every context-parameter value attribute subscribed to attribute_ValueChanged, kept for
        /// the same release step.
        /// </summary>
        IList<IAttribute> parameterAttributeList;
        private NeraParametersManagerBrick _neraParametersManagerBrick;
        private IExtendedAttribute faultOccureAttribute;
        private ParametersManagerBrick _environmentPm;
        /// <summary>
        /// Initialize the presenter.
        /// </summary>
        protected override bool Initialize()
        {
            // Returns true only when both the brick and its DeviceParameters model are found. The
            // lists and subscriptions are still set up otherwise; with no model the readers add
            // nothing, leaving faultList empty and knownFaults null.
            bool retValue = false;
            if (kernel == null)
            {
                return false;
            }

            string id = kernel.DomainId;
            // The as cast yields null when the element is a DtmParameterManagerBrick of another
            // type, which the null check treats like a missing brick.
            _neraParametersManagerBrick = kernel.ElementsProvider.GetElement<DtmParameterManagerBrick>(id + DeviceParametersManagerBrickPath) as NeraParametersManagerBrick;
            if (_neraParametersManagerBrick != null)
            {
                DeviceModel = ((ParametersManagerBrick)_neraParametersManagerBrick).GetModel("DeviceParameters");
                if (DeviceModel != null)
                {
                    retValue = true;
                }
            }

            // Must exist before ReadAndRegisterFaultDataSource runs, because that method adds
            // directly into faultOccuredList.
            faultOccuredList = new SortedDictionary<int, FaultInfo>();
            faultList = new Dictionary<int, FaultInfo>();
            GetListofAvailableFaults();
            ReadAndRegisterFaultDataSource();

            _environmentPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);
            if (_environmentPm != null)
            {
                IConfiguration _alarmAndFaultStausConfiguration = _environmentPm.GetElement("MDL#ExtraDataPM|CFG#AlarmAndFaultStatus") as IConfiguration;
                if (_alarmAndFaultStausConfiguration != null)
                {
                    faultOccureAttribute = _alarmAndFaultStausConfiguration.GetAttribute("ShowFaultDataUploadProgress");
                    if (faultOccureAttribute != null)
                    {
                        // Changes of ShowFaultDataUploadProgress drive ShowProgressImage, whatever
                        // value the attribute takes.
                        faultOccureAttribute.ValueChanged += new IAttributeValueChangedHandler(ShowProgressImage);
                    }

                }
            }
            return retValue;
        }

        /// <summary>
        /// Makes the first upload-progress change send the whole fault list once before the plain
        /// false notification.
        /// </summary>
        bool isFirst = true;

        private void ShowProgressImage(object sender, IAttribute attribute)
        {
            if (isFirst)
            {
                SendInfoToHMI("NewNotification", faultOccuredList);
                isFirst = false;
            }
            SendInfoToHMI("NewNotification", false);
        }

        /// <summary>
        /// Get the fault list to be shown in the Notification panel
        /// </summary>
        protected override object GetNotification()
        {
            // Returns the live dictionary, so later changes made by the handlers also show in the
            // returned object.
            return faultOccuredList;
        }

        /// <summary>
        /// Release the Presenter
        /// </summary>
        public override bool ReleasePresenter()
        {
            // A newly created delegate still detaches the earlier subscription, since delegate
            // equality compares target and method.
            if (attributeList != null && attributeList.Count > 0)
            {
                foreach (IAttribute attribute in attributeList)
                {
                    attribute.ValueChanged -= new IAttributeValueChangedHandler(attribute_ValueChanged1);
                }
            }

            if (parameterAttributeList != null && parameterAttributeList.Count > 0)
            {
                foreach (IAttribute attribute in parameterAttributeList)
                {
                    attribute.ValueChanged -= new IAttributeValueChangedHandler(attribute_ValueChanged);
                }
            }
            return true;
        }

        /// <summary>
        /// Get the troubleshooting content of a fault
        /// </summary>
        /// <param name="id">fault id</param>
        protected override string GetTroubleshootLink(string id)
        {
            string troubleshootLink = null;
            // Returns null when the id is not a known fault code or its entry is null.
            if (knownFaults != null && knownFaults.ContainsKey(id))
            {
                FaultInfo information = knownFaults[id];
                if (information != null)
                {
                    troubleshootLink = information.TroubleshootSection;
                }
            }
            return troubleshootLink;
        }

        /// <summary>
        /// Get the probable cause of a fault
        /// </summary>
        /// <param name="id">fault id</param>
        protected override string GetProbableCause(string id)
        {

            // Falls back to the resource text for "no cause" when the code is unknown.
            string probableCuase = Resource.FaultCause_No_Cause;
            if (knownFaults != null && knownFaults.ContainsKey(id))
            {
                FaultInfo information = knownFaults[id];
                if (information != null)
                {
                    probableCuase = information.ProbableCauseForFault;
                }
            }

            return probableCuase;
        }

        /// <summary>
        /// Get the fault parameters list to be shown in the table of the notification details popup
        /// </summary>
        /// <param name="id"></param>
        /// <param name="controlId">first available fault</param>
        /// <returns></returns>
        protected override System.Data.DataTable GetNotificationParameterList(string id, int controlId)
        {
            // The three columns are created first, but the method returns null rather than an
            // empty table when there are no faults.
            DataTable notfificationTable = new DataTable();
            notfificationTable.Columns.Add(Code, typeof(string));
            notfificationTable.Columns.Add(LongLabel, typeof(string));
            notfificationTable.Columns.Add(Value, typeof(string));

            if (faultList == null || faultList.Count == 0)
            {
                return null;
            }

            FaultInfo fault;
            // Indexes faultList by 0..Count-1, so it requires the slot keys to be exactly that
            // range; a gap raises KeyNotFoundException. Only the slot whose index equals controlId
            // and whose code equals id adds rows.
            for (int i = 0; i < faultList.Count; i++)
            {
                fault = faultList[i];

                if (id.Equals(fault.Code) && controlId.Equals(i))
                {
                    foreach (FaultInfo.FaultParameters parameter in fault.ParameterList)
                    {
                        //note: if there is a change here, keep code consistent with  GetFaultModuleId too 
                        if (parameter.Code.StartsWith("BPI") || parameter.Code.StartsWith("BFI") || parameter.Code.StartsWith("BUI"))
                        {
                            // For module-bitmap parameters the Value column shows the decoded
                            // module text instead of the raw number.
                            string faultModuleId = GetFaultModuleId(parameter);
                            notfificationTable.Rows.Add(new object[] { parameter.Code, parameter.Label, faultModuleId });
                        }
                        else
                        {
                            notfificationTable.Rows.Add(new object[] { parameter.Code, parameter.Label, parameter.Value });
                        }
                    }
                }
            }

            return notfificationTable;
        }

        private string GetFaultModuleId(FaultInfo.FaultParameters parameter)
        {
            // Reads the value as a byte bitmap and reports the lowest set bit. Example: value "6"
            // gives bits 0,1,1,0,... least significant first, so i is 1 and a BPI code returns
            // "Power Module 1 Fault". A BFI code gives "AFE Module1 Fault", with no space. Values
            // of zero or below, or codes without these prefixes, return the raw value. Non-numeric
            // values or values above 255 make Convert throw.
            if (Convert.ToInt16(parameter.Value) > 0)
            {
                int[] utility = (from bit in new BitArray(new byte[] { Convert.ToByte(parameter.Value) }).Cast<bool>() select bit ? 1 : 0).ToArray();
                for (int i = 0; i < utility.Length; i++)
                {
                    if (utility[i] == 1)
                    {
                        if (parameter.Code.StartsWith("BPI"))
                        {
                            return "Power Module " + i.ToString() + " Fault";
                        }

                        if (parameter.Code.StartsWith("BFI"))
                        {
                            return "AFE Module" + i.ToString() + " Fault";
                        }

                        if (parameter.Code.StartsWith("BUI"))
                        {
                            return "Breaking Unit" + i.ToString() + " Fault";
                        }

                    }
                }
            }
            return parameter.Value;
        }

        /// <summary>
        /// Read the list of known fautls
        /// </summary>
        private void GetListofAvailableFaults()
        {
            // Without a device model or a FaultDataSources group, knownFaults is never created.
            if (DeviceModel != null && !String.IsNullOrEmpty(FaultDataSourcesGroup))
            {
                IGroup model = DeviceModel.GetGroup(FaultDataSourcesGroup);
                if (model != null)
                {
                    knownFaults = new Dictionary<string, FaultInfo>();
                    IEnumerable<IGroup> groups = model.GetSubgroups();
                    foreach (IGroup group in groups)
                    {
                        // Only the board subgroup describes the catalogue; the other subgroups are
                        // read as fault slots by ReadAndRegisterFaultDataSource.
                        if (FaultBoardGroup.Equals(group.Id))
                        {
                            foreach (IParameter parameter in group.GetParameters())
                            {
                                FaultInfo information = new FaultInfo();
                                IAttribute description = parameter.GetAttribute(Code);
                                information.Code = description.AsString();
                                information.LongLabel = parameter.GetAttribute(LongLabel).AsString();
                                information.ProbableCauseForFault = parameter.GetAttribute(Cause).AsString();
                                // Dictionary.Add throws ArgumentException if two board parameters
                                // share the same code.
                                knownFaults.Add(information.Code, information);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Checks whether the group holds fault parameters.
        /// </summary>
        private bool IsGroupFaultParameter(IGroup group)
        {
            // Accepts ids ending in "Context" or in "Fault-" followed by exactly two digits. For
            // example "…Fault-03" matches, while "…Fault-3" does not.
            bool match = false;
            string id = group.Id;

            Regex reg = new Regex("Context$");
            Match matchReg = reg.Match(id);
            Regex reg1 = new Regex("Fault-[0-9][0-9]$");
            Match matchReg1 = reg1.Match(id);

            if (matchReg.Success || matchReg1.Success)
            {
                match = true;
            }

            return match;
        }

        /// <summary>
        /// Accepts subgroups whose id ends in "Parameters"; these hold the context values of a
        /// fault.
        /// </summary>
        private bool IsGroupContextParameters(IGroup group)
        {
            bool match = false;
            string id = group.Id;

            Regex reg = new Regex("Parameters$");
            Match matchReg = reg.Match(id);

            if (matchReg.Success)
            {
                match = true;
            }

            return match;
        }

        private void ReadAndRegisterFaultDataSource()
        {
            // Rebuilt on every call, so slots from an earlier read are dropped.
            faultList = new Dictionary<int, FaultInfo>();
            if (DeviceModel != null && !String.IsNullOrEmpty(FaultDataSourcesGroup))
            {
                IGroup model = DeviceModel.GetGroup(FaultDataSourcesGroup);
                if (model != null)
                {
                    IEnumerable<IGroup> groups = model.GetSubgroups();
                    foreach (IGroup group in groups)
                    {
                        // Each non-board subgroup becomes one fault slot.
                        if (!FaultBoardGroup.Equals(group.Id))
                        {

                            // Stays 1 when no subgroup of the group carries a fault id, so such a
                            // group lands in slot 1.
                            int key = 1;

                            // One FaultInfo is shared by all subgroups of this fault group, and
                            // later subgroups overwrite the fields set by earlier ones.
                            FaultInfo fault = new FaultInfo();
                            // Created once and shared by all fault groups, so after the loop these
                            // lists hold every group's attributes for ReleasePresenter.
                            attributeList = attributeList ?? new List<IAttribute>();
                            parameterAttributeList = parameterAttributeList ?? new List<IAttribute>();

                            IEnumerable<IGroup> faultgroup = group.GetSubgroups();
                            foreach (IGroup subgrp in faultgroup)
                            {
                                IList<FaultInfo.FaultParameters> newparameter = new List<FaultInfo.FaultParameters>();
                                if (IsGroupFaultParameter(subgrp))
                                {
                                    // Takes the last two characters as the slot. Example:
                                    // "…Fault-07" gives 7. For an id ending in "Context" the parse
                                    // fails and TryParse sets key to 0.
                                    int.TryParse(subgrp.Id.Substring(subgrp.Id.Length - 2), out key);

                                    if (FaultContextContextGroup.Equals(subgrp.Id))
                                    {
                                        key = 0;
                                    }

                                    IEnumerable<IParameter> docparameters = subgrp.GetParameters();

                                    if (docparameters != null)
                                    {
                                        // Every parameter overwrites Code and LongLabel, so the
                                        // last parameter of the subgroup decides them. Id comes
                                        // from the Mnemo attribute, with the parameter id as
                                        // fallback only while Id is still empty.
                                        foreach (IParameter parameter in docparameters)
                                        {
                                            IAttribute attrib = parameter.GetAttribute("Mnemo");
                                            if (attrib != null)
                                            {
                                                fault.Id = attrib.AsString();
                                            }
                                            if (String.IsNullOrEmpty(fault.Id))
                                            {
                                                fault.Id = parameter.Id;
                                            }
                                            IExtendedAttribute timeStamp = parameter.GetAttribute("TimeStamp");
                                            if (timeStamp != null)
                                            {
                                                fault.TimeStamp = timeStamp.AsString();
                                            }
                                            IAttribute value = parameter.GetAttribute(Value);
                                            fault.Code = value.AsString();
                                            fault.LongLabel = value.AsDisplayedValue();
                                            value.ValueChanged += new IAttributeValueChangedHandler(attribute_ValueChanged1);
                                            attributeList.Add(value);
                                        }

                                    }

                                }

                                if (IsGroupContextParameters(subgrp))
                                {
                                    IEnumerable<IParameter> docparameters = subgrp.GetParameters();

                                    if (docparameters != null)
                                    {
                                        foreach (IParameter parameter in docparameters)
                                        {
                                            FaultInfo.FaultParameters faultParameter = new FaultInfo.FaultParameters();
                                            faultParameter.Code = parameter.Id;
                                            IAttribute attrib = parameter.GetAttribute(LongLabel);
                                            if (attrib != null)
                                            {
                                                faultParameter.Label = attrib.AsString();
                                            }
                                            // FaultTime parameters are left out of the table rows,
                                            // but they are still subscribed and supply the fault's
                                            // TimeStamp.
                                            if (!parameter.Id.Contains("FaultTime"))
                                            {
                                                newparameter.Add(faultParameter);
                                            }


                                            IAttribute value = parameter.GetAttribute(Value);
                                            if (value != null)
                                            {
                                                // Stores the display form of the raw value, using
                                                // the same conversion the change handler uses.
                                                string displayModeValue = GetDisplayModeValueFromRawValue(value.AsString(), value);
                                                faultParameter.Value = displayModeValue;
                                                value.ValueChanged += new IAttributeValueChangedHandler(attribute_ValueChanged);
                                                parameterAttributeList.Add(value);
                                                if (parameter.Id.Contains("FaultTime"))
                                                {
                                                    fault.TimeStamp = value.AsString();
                                                }
                                            }
                                        }

                                        // Replaced on each Parameters subgroup, so if a group had
                                        // several, only the last one's list remains.
                                        fault.ParameterList = (List<FaultInfo.FaultParameters>)newparameter;
                                        //Find fault module for main, AFE and rectifier fault
                                        foreach (FaultInfo.FaultParameters parameter in fault.ParameterList)
                                        {
                                            // The first BPI, BFI or BUI parameter with a positive
                                            // value sets ModuleId; if none has one, the fault is
                                            // attributed to "Main module". Convert.ToInt16 throws
                                            // on non-numeric values.
                                            if (parameter.Code.StartsWith("BPI") && Convert.ToInt16(parameter.Value) > 0)
                                            {
                                                fault.ModuleId = GetFaultModuleId(parameter);
                                                break;
                                            }

                                            if (parameter.Code.StartsWith("BFI") && Convert.ToInt16(parameter.Value) > 0)
                                            {
                                                fault.ModuleId = GetFaultModuleId(parameter);
                                                break;
                                            }

                                            if (parameter.Code.StartsWith("BUI") && Convert.ToInt16(parameter.Value) > 0)
                                            {
                                                fault.ModuleId = GetFaultModuleId(parameter);
                                                break;
                                            }
                                        }

                                        if (String.IsNullOrEmpty(fault.ModuleId))
                                        {
                                            fault.ModuleId = "Main module";
                                        }
                                    }
                                }
                            }

                            // A slot with an empty code is never shown. Example: group "…Fault-03"
                            // with code NOF is stored in faultList at 3 but not in
                            // faultOccuredList, while NOF at key 0 is shown. Add throws if two
                            // groups produce the same shown key.
                            if (!String.IsNullOrEmpty(fault.Code))
                            {
                                if (fault.Code.Equals(NOF) && key == 0)
                                {
                                    faultOccuredList.Add(key, fault);
                                }
                                else if (!fault.Code.Equals(NOF))
                                {
                                    faultOccuredList.Add(key, fault);
                                }
                            }

                            // When two groups share a key, the first one read keeps its slot.
                            if (!faultList.ContainsKey(key))
                            {
                                faultList.Add(key, fault);
                            }
                        }
                    }
                }
            }
        }

        private string GetFaultLongLabel(string id)
        {
            // Default returned when the id is not a known fault code.
            string faultLongLabel = "No LongLabel";
            if (knownFaults != null && knownFaults.ContainsKey(id))
            {
                FaultInfo information = knownFaults[id];
                if (information != null)
                {
                    faultLongLabel = information.LongLabel;
                }
            }
            return faultLongLabel;
        }

        /// <summary>
        /// Handles context-parameter changes. A parent id such as "FaultTime2" splits into "" and
        /// "2", so only slot 2 gets the new TimeStamp; keyvalue follows i to pick it. Any other id
        /// updates, in display form, the matching parameter value in every slot whose list holds
        /// that code. Like GetNotificationParameterList, it needs slot keys 0..Count-1.
        /// </summary>
        private void attribute_ValueChanged(object sender, IAttribute attribute)
        {
            if (faultList != null && faultList.Count > 0)
            {
                FaultInfo fault;
                int keyvalue = 0;
                for (int i = 0; i < faultList.Count; i++)
                {
                    fault = faultList[i];
                    if (attribute.Parent.Id.Contains("FaultTime"))
                    {
                        string[] substrings = attribute.Parent.Id.Split(new string[] { "FaultTime" }, StringSplitOptions.None);
                        int timeKey;
                        if (substrings.Length == 2 && int.TryParse(substrings[1], out timeKey))
                        {
                            if (timeKey == keyvalue)
                                fault.TimeStamp = attribute.AsString();
                        }
                    }
                    else
                    {
                        foreach (FaultInfo.FaultParameters parameter in fault.ParameterList)
                        {
                            if (parameter.Code.Equals(attribute.Parent.Id))
                            {
                                string displayModeValue = GetDisplayModeValueFromRawValue(attribute.AsString(), attribute);
                                parameter.Value = displayModeValue;
                            }
                        }
                    }

                    faultList[i] = fault;
                    keyvalue++;
                }
            }
        }

        /// <summary>
        /// Handles fault-code changes: every slot whose Id equals the changed parameter's id takes
        /// the new code and label and is re-inserted into faultOccuredList at its index. Unlike the
        /// initial read, a NOF code is also kept here. A true notification always follows, and the
        /// full list is sent only when the changed parameter is DP0.
        /// </summary>
        private void attribute_ValueChanged1(object sender, IAttribute attribute)
        {
            if (faultList != null && faultList.Count > 0)
            {
                FaultInfo fault;
                for (int i = 0; i < faultList.Count; i++)
                {
                    fault = faultList[i];
                    if (fault.Id.Equals(attribute.Parent.Id))
                    {
                        fault.Code = attribute.AsString();
                        fault.LongLabel = attribute.AsDisplayedValue();

                        if (faultOccuredList.ContainsKey(i))
                        {
                            faultOccuredList.Remove(i);
                        }

                        faultOccuredList.Add(i, fault);
                    }

                    faultList[i] = fault;
                }

                SendInfoToHMI("NewNotification", true);

                if (attribute.Parent.Id == "DP0")
                {
                    SendInfoToHMI("NewNotification", faultOccuredList);
                }
            }
        }

        /// <summary>
        /// Asks the ParametersManagerServices internal service to convert the raw value. Any
        /// exception, or a null or empty result, returns the raw comparedValue unchanged; otherwise
        /// the first result element is used as a string.
        /// </summary>
        public string GetDisplayModeValueFromRawValue(string comparedValue, ParametersManager.Valorizations.Attributes.IAttribute editAttribute)
        {
            var retValue = comparedValue;
            object[] obj = null;
            try
            {
                obj = kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", ParametersManager.Services.PMServicesType.GetDisplayModeValueFromRawValue, editAttribute, retValue);
            }
            catch
            {
                obj = null;
            }

            if (obj != null && obj.Length != 0)
            {
                retValue = (string)obj[0];
            }

            return retValue;

        }

    }
}
