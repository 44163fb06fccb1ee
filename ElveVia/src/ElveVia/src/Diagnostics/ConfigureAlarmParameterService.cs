/*
 * Lets the user choose which device parameters form the DiagnosticCurrentAlarmParameters group. On
 * each run, ExecuteFunction rebuilds a menu tree of every subgroup and its device parameters plus
 * the current alarm selection, and passes both to ConfigureAlarmParametersDialog via the functions
 * manager. A confirmed answer carrying a dictionary replaces the group's contents with the
 * RAM-configuration parameters named by its keys. An empty alarm group makes the first fifteen
 * device parameters of a default menu group the proposed selection. If the owner is not a
 * DeviceBrick, the model and functions manager remain null and the function skips the dialog and
 * returns true.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using CommonParameterTemplates;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using UIMessagesLibrary;

namespace ElveVia.src.Diagnostics
{
    public class ConfigureAlarmParameterService : FunctionService
    {

        #region properties

        /// <summary>
        /// Used both as the function model id and as the service id.
        /// </summary>
        public const string ConfigureFunctionModelId = "ConfigureAlarmParameterService";
        public const string ServiceId = "ConfigureAlarmParameterService";
        const string CFunctionManagerBrickPath = "DRAROVO#FunctionModule#FunctionModule.DD.UserFunctions";
        const string FullMenuParamGroup = "ParametersListDataSources.TVMenu.Full";
        const string DefaultConfiguredParamGroup = "ParametersListDataSources.TVMenu.V0_MenuSimplyStart";
        const string ConfiguredParamGroup = "DiagnosticCurrentAlarmParameters";
        const string ConfigureAlarmParametersDialog = "ConfigureAlarmParametersDialog";
        const string DeviceParameters = "DeviceParameters";

        private readonly DeviceBrick _systemDevice;
        private readonly FunctionsManagerBrick _functionsManagerBrick;
        /// <summary>
        /// Null when the owner is not a DeviceBrick or lacks a DeviceParameters model; the methods
        /// below test it before any access.
        /// </summary>
        private readonly IModel _deviceModel = null;

        /// <summary>
        /// Instance fields, each cleared before it is filled again.
        /// </summary>
        private readonly List<ConfigureParams> _allParameters = new List<ConfigureParams>();
        private readonly List<ConfigureParams> _configureParameters = new List<ConfigureParams>();

        #endregion


        #region Constructors

        public ConfigureAlarmParameterService(IArchitectureElement serviceOwner)
            : base(ServiceId, ServiceId, serviceOwner)
        {
            // A non-DeviceBrick owner gives null here rather than an exception, and the brick
            // lookups below are then skipped.
            _systemDevice = serviceOwner as DeviceBrick;
            functionModelId = ConfigureFunctionModelId;

            if (_systemDevice != null)
            {
                _functionsManagerBrick =
                    _systemDevice.Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(CFunctionManagerBrickPath);
                _deviceModel = _systemDevice.ParametersManager.GetModel(DeviceParameters);
            }



        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Produces the tree for the dialog: a parent per subgroup of the full menu group, named by
        /// its GroupName attribute, holding a child per DeviceParameter.
        /// </summary>
        private void PopulateAllParameters()
        {
            if (_deviceModel != null)
            {
                _allParameters.Clear();

                IGroup group = _deviceModel.GetGroup(FullMenuParamGroup);
                string groupName = string.Empty;
                if (group != null)
                {
                    foreach (var item in group.GetSubgroups())
                    {
                        ConfigureParams param = new ConfigureParams();
                        groupName = item.GetAttribute("GroupName").AsString();
                        param.Node = (groupName != string.Empty) ? groupName : string.Empty;
                        // ParamId comes from the full menu group itself, so every parent entry
                        // carries the same ParamId.
                        param.ParamId = group.Id;
                        groupName = string.Empty;
                        // A subgroup with no parameters still becomes a parent entry, but
                        // IsParentNode and ChileNodes stay unset.
                        if (item.GetParameters().Count > 0)
                        {

                            param.IsParentNode = true;
                            param.ChileNodes = new List<ConfigureParams>();

                            foreach (var childItem in item.GetParameters())
                            {
                                // Items that are not DeviceParameter are not shown.
                                DeviceParameter dispParam = childItem as DeviceParameter;
                                if (dispParam != null)
                                {
                                    var childParam = new ConfigureParams();
                                    childParam.IsParentNode = false;
                                    childParam.ParamId = childItem.Id;

                                    var longLabel = string.Empty;

                                    groupName = dispParam.Mnemo;
                                    longLabel = dispParam.LongLabel;
                                    // Example: Mnemo A5 and LongLabel Overcurrent give "A5 :
                                    // Overcurrent"; an empty or null LongLabel leaves "A5".
                                    groupName = !string.IsNullOrEmpty(longLabel) ? groupName + " : " + longLabel : groupName;
                                    // Children with an empty label are left out of the tree.
                                    if (groupName != string.Empty)
                                    {
                                        childParam.Node = groupName;
                                        param.ChileNodes.Add(childParam);
                                    }
                                }
                            }
                        }
                        _allParameters.Add(param);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the DeviceParameters already in the alarm group by id and Mnemo; when the alarm
        /// group itself is missing, nothing is added.
        /// </summary>
        private void GetConfiguredParameters()
        {
            if (_deviceModel != null)
            {
                _configureParameters.Clear();

                IGroup group = _deviceModel.GetGroup(ConfiguredParamGroup);
                if (group != null)
                {
                    // A non-empty alarm group is used as it stands; only an empty one falls back
                    // to the default group below.
                    if (group.GetParameters().Count > 0)
                    {
                        foreach (var childItem in group.GetParameters())
                        {
                            DeviceParameter param = childItem as DeviceParameter;
                            if (param != null)
                            {
                                var configParam = new ConfigureParams();
                                configParam.ParamId = param.Id;
                                configParam.Node = param.Mnemo;
                                _configureParameters.Add(configParam);
                            }
                        }
                    }
                    else
                    {
                        //Load Default Parameter List
                        group = _deviceModel.GetGroup(DefaultConfiguredParamGroup);
                        if (group != null)
                        {
                            // Only added DeviceParameters increment the count, capping the default
                            // selection at 15; with 8 in the default group all 8 are taken, with
                            // 30 only the first 15.
                            int paramCount = 0;
                            foreach (var childItem in group.GetParameters())
                            {
                                if (paramCount < 15)
                                {
                                    DeviceParameter param = childItem as DeviceParameter;
                                    if (param != null)
                                    {
                                        var configParam = new ConfigureParams();
                                        configParam.ParamId = param.Id;
                                        configParam.Node = param.Mnemo;
                                        _configureParameters.Add(configParam);
                                        paramCount += 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Both lists are refreshed before the dialog opens; the return value is true whether the
        /// dialog was confirmed, cancelled or never shown.
        /// </summary>
        protected override Boolean ExecuteFunction()
        {

            PopulateAllParameters();
            GetConfiguredParameters();

            object[] dialogParam = new object[] { _allParameters, _configureParameters };
            if (_functionsManagerBrick != null)
            {
                // Element 0 of the dialog's return is expected to be an object array holding a
                // status string and a Dictionary<string, string>.
                object[] result =
                    ((object[])_functionsManagerBrick.DisplayComplexDialogBox(ConfigureAlarmParametersDialog, dialogParam))[0] as
                        object[];
                // Two elements are required so that both the status and the dictionary can be
                // read.
                if (result != null && result.Length >= 2)
                {
                    string resultString = result[0] as string;
                    if (resultString != null && resultString == "OK")
                    {
                        // The dictionary keys are taken as parameter ids; its values play no part.
                        var values = result[1] as Dictionary<string, string>;
                        if (values != null)
                        {
                            IGroup group = _deviceModel.GetGroup(ConfiguredParamGroup);
                            if (group != null)
                            {
                                //clear
                                group.Clear();
                                // Emptying the group first drops any parameter no longer chosen.
                                // Each key is looked up in the RAM configuration, unknown ids are
                                // skipped, and the GetParameter test prevents a duplicate entry.
                                foreach (var paramId in values.Keys)
                                {
                                    if (_deviceModel.GetConfiguration("RAM") != null)
                                    {
                                        IParameter param = _deviceModel.GetConfiguration("RAM").GetParameter(paramId);
                                        if (param != null)
                                        {
                                            if (group.GetParameter(param.Id) == null)
                                            {
                                                group.AddParameter(param, param.Id);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            return true;

        }


    }
}
