using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using CommonParametersManager;
using NeraInterpreter;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using KernelInterfaces;


namespace NeraParametersManager
{
    /// <summary>
    /// NERA PM specific port partially implementing IDTMParametersManagerPort external functions
    /// </summary>
    public class NeraParametersManagerPort : ParametersManagerPort, IDtmParametersManagerPort
    {
        /// <summary>
        /// Reference to the Parameters Manager Brick
        /// </summary>
        NeraParametersManagerBrick neraPmBrick;

        /// <summary>
        /// Brick instance to be passed to the Callbacks
        /// </summary>
        NeraFactorySettingHandler _neraPmBrickObject;

        /// <summary>
        /// Constructor of the PM port instance.
        /// </summary>
        /// <param name="myParametersManagerBrick">
        /// The param manager.
        /// </param>
        /// <param name="myPortOwner">
        /// The my port owner.
        /// </param>
        public NeraParametersManagerPort(
            ParametersManagerBrick myParametersManagerBrick, IArchitectureElement myPortOwner ) :
            base( myParametersManagerBrick, myPortOwner )
        {
            // The cast yields null when the brick is not a NeraParametersManagerBrick. Only
            // DisableConfigurationUpdate checks for that; every other member here would throw.
            neraPmBrick = myParametersManagerBrick as NeraParametersManagerBrick;
        }

        /// <summary>
        /// Disable/Enable Configuration relative updates.
        /// </summary>
        /// <param name="value">false to enable</param>
        public void DisableConfigurationUpdate( bool value )
        {
            // With no NERA brick, this call does nothing.
            if ( neraPmBrick != null )
            {
                neraPmBrick.DisableConfigurationUpdate( value );
            }
        }

        /// <summary>
        /// Disables the consistency on set method.
        /// </summary>
        /// <returns>The state of the disable</returns>
        public bool DisableConsistency()
        {
            return neraPmBrick.DisableConsistency();
        }

        /// <summary>
        /// Gets the Interpreter for the ActiveGP
        /// </summary>
        /// <returns>The interpreter related to the active GP</returns>
        public INeraInterpreter ActiveInterpreter
        {
            get
            {
                // Each read goes through the brick's active global parameters, so it follows
                // whichever set is active now.
                return neraPmBrick.ActiveGP.ps3Interpreter;
            }
        }

        /// <summary>
        /// Enables the consistency on set method.
        /// </summary>
        /// <returns>The state of the enable</returns>
        public bool EnableConsistency()
        {
            return neraPmBrick.EnableConsistency();
        }


        /// <summary>
        /// Gets the diagnostics file path.
        /// </summary>
        /// <returns>The complete path for the diagnostics file</returns>
        public string GetDiagnosticsFilePath()
        {
            return neraPmBrick.GetDiagnosticFileXmlPath();
        }
        /// <summary>
        /// Gets if the device is released.
        /// </summary>
        /// <returns> true if the device is released</returns>
        public bool Released
        {
            get { return neraPmBrick.Released; }
        }


        /// <summary>
        /// Gets the list of parameters that needs to be unlocked/locked when Ethernet adavnce block
        ///  is changed
        /// </summary>
        /// <returns> The list of parameters that needs to be locked and unlocked</returns>
        public List<string> GetEthernetAdvanceList
        {
            get { return neraPmBrick.GetEthernetAdvanceList; }
        }

        /// <summary>
        /// Gets the list of parameters that needs to be unlocked/locked when Ethernet block
        ///  is changed
        /// </summary>
        /// <returns> The list of parameters that needs to be locked and unlocked</returns>
        public List<string> GetEthernetBasicList
        {
            get { return neraPmBrick.GetEthernetBasicList; }
        }

        /// <summary>
        /// Gets the list of parameters that needs to be unlocked/locked when pump protection block
        ///is changed
        /// </summary>
        /// <returns> The list of parameters that needs to be locked and unlocked</returns>
        public List<string> GetPumpProtectionList
        {
            get { return neraPmBrick.GetPumpProtectionList; }
        }

        /// <summary>
        /// Gets the list of parameters that needs to be unlocked/locked when profinet block
        ///is changed
        /// </summary>
        /// <returns> The list of parameters that needs to be locked and unlocked</returns>
        public List<string> GetProfinetParametersList
        {
            get { return neraPmBrick.GetProfinetParametersList; }
        }

        /// <summary>
        /// Gets the list of parameters that needs to be unlocked/locked when pump function block
        ///is changed
        /// </summary>
        /// <returns> The list of parameters that needs to be locked and unlocked</returns>
        public List<string> GetPumpFunctionsList
        {
            get { return neraPmBrick.GetPumpFunctionsList; }
        }

        /// <summary>
        /// Gets the list of parameters that needs to be unlocked/locked when the Advanced ethernet 
        /// settings is invoked
        /// </summary>
        /// <returns> The list of parameters that needs to be locked and unlocked</returns>
        public List<string> GetEthernetDeviceParametersBasicList
        {
            get { return neraPmBrick.GetEthernetDeviceParametersBasicList; }
        }


        /// <summary>
        /// Gets the list of security params.
        /// </summary>
        /// <returns> The list of security params</returns>
        public List<string> GetSecurityParams
        {
            get { return neraPmBrick.SecurityParams; }
        }

        /// <summary>
        /// To check if the parameter is mutable or not
        /// </summary>
        /// <param name="attribute">The parameter attribute</param>
        /// <returns>False if the parameter is mutable otherwise true</returns>
        public bool IsMutableParameter(IAttribute attribute)
        {
            return neraPmBrick.IsMutableParameter(attribute);
        }

        #region Callback "functions" calling the Parameter Manager ones.
        /// <summary>
        /// Transform read/write values to the displayed values.
        /// </summary>
        /// <param name="relatedAttribute">the parameter attribute which need to transform the RealValues in displayed values</param>
        /// <param name="realValue">The real Value</param>
        /// <returns>The display value as a string corresponding to the requested unit</returns>
        public string TransformRealValueToDisplayedValue(IAttribute relatedAttribute, string realValue)
        {
            return neraPmBrick.TransformRealValueToDisplayedValue(relatedAttribute, realValue);
        }

        /// <summary>
        /// Transform displayed values to a real values of the parameters.
        /// </summary>
        /// <param name="relatedAttribute">The parameter attribute which need to transform the displayed values to read/write values</param>
        /// <param name="displayedValue">The displayed values in the IHM</param>
        /// <returns>The read/write values corresponding to the displayed vaue</returns>
        public string TransformDisplayedValueToRealValue(IAttribute relatedAttribute, string displayedValue)
        {
            return neraPmBrick.TransformDisplayedValueToRealValue(relatedAttribute, displayedValue);
        }

        /// <summary>
        /// Transform displayed values to a real values of the parameters for set methods.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <param name="displayedValue">The displayed value.</param>
        /// <returns>
        /// The real values of the parameters for set methods.
        /// </returns>
        public string TransformDisplayedValueToRealValue(
            ICustomParameter deviceParameter, string attributeId, string displayedValue)
        {
            return neraPmBrick.TransformDisplayedValueToRealValue(deviceParameter, attributeId, displayedValue);
        }


        /// <summary>
        /// Gets the percentage mode value of a parameter attribute.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>The percentage mode value of a parameter attribute</returns>
        public string GetPercentageModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            return neraPmBrick.GetPercentageModeValueOfAttribute(deviceParameter, attributeId);
        }


        /// <summary>
        /// Gets the raw value of a parameter attribute.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>The raw value of a parameter attribute</returns>
        public string GetRawValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            return neraPmBrick.GetRawValueOfAttribute(deviceParameter, attributeId);
        }



        /// <summary>
        /// Gets the edit mode value of a parameter attribute.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <returns>The edit mode value of a parameter attribute: SS=mm:ss</returns>
        public string GetEditModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            return neraPmBrick.GetEditModeValueOfAttribute(deviceParameter, attributeId);
        }

        #endregion

        /// <summary>
        /// Updates the device name to the environmental model.
        /// </summary>
        public void UpdateDeviceNameToEnvModel()
        {
            neraPmBrick.UpdateDeviceNameToEnvModel();
        }


        /// <summary>
        /// Updates or sets the read-only attribute of all the parameters.
        /// </summary>
        public void UpdateReadOnlyPropertyOfParameters()
        {
            neraPmBrick.UpdateReadOnlyPropertyOfParameters();
        }

        /// <summary>
        /// Updates the gatting off on non sync lock entry mode.
        /// </summary>
        public void UpdateGattingOffStatus()
        {
            neraPmBrick.UpdateGattingOffStatus();
        }

        /// <summary>
        /// Resets to factory setting.
        /// </summary>
        public void ResetToFactorySettings()
        {
            neraPmBrick.ResetToFactorySetting();
        }

        /// <summary>
        /// Executes the ethernet FCS.
        /// </summary>
        public void ExecuteEthernetFCS()
        {
            neraPmBrick.ExecuteEthernetFCS();
        }

        /// <summary>
        /// Executes the advanced ethernet FCS.
        /// </summary>
        public void ExecuteAdvancedEthernetFCS()
        {
            neraPmBrick.ExecuteAdvancedEthernetFCS();
        }

        /// <summary>
        /// Customizes the oem factory settings.
        /// </summary>
        public void CustomizeOemFactorySettings()
        {
            neraPmBrick.CustomizeOemFactorySettings();
        }

        /// <summary>
        /// Customizes Zallanex factory settings.
        /// </summary>
        public void CustomizeZallanexFactorySettings()
        {
            neraPmBrick.CustomizeZallanexFactorySettings();
        }

        /// <summary>
        /// Executes the oem factory settings.
        /// </summary>
        public void ExecuteOemFactorySettings()
        {
            neraPmBrick.ExecuteOemFactorySettings();
        }

        /// <summary>
        /// Returns whether the project has been saved before
        /// </summary>
        public bool IsSavedProject()
        {
            return neraPmBrick.IsSavedProject();
        }


        /// <summary>
        /// Copies the configuration.
        /// </summary>
        /// <param name="targetConfName"> Name of the target configuration</param>
        public void CopyConfiguration(string targetConfName)
        {
            neraPmBrick.CopyConfiguration(targetConfName);
        }


        /// <summary>
        /// Restore the configuration.
        /// </summary>
        /// <param name="SourceConfName"> Name of the source configuration</param>
        public void RestoreConfiguration(string SourceConfName)
        {
            neraPmBrick.RestoreConfiguration( SourceConfName );
        }

        /// <summary>
        /// Clear my menu group
        /// </summary>
        public void ClearMyMenuGroup()
        {
            neraPmBrick.ClearMyMenuGroup();
        }

        /// <summary>
        /// Updates and Value of preset param based on the values loaded herein the motorcontrol param list
        /// </summary>
        public void UpdatePresetParameter()
        {
            neraPmBrick.UpdatePresetParameter();
        }

        /// <summary>
        /// Updates and value of continue in lock mode param
        /// </summary>
        public void UpdateContinueLockModeStatus()
        {
            // Delegates to UpdateContinueInLockModeStatus, whose name differs from this method's.
            neraPmBrick.UpdateContinueInLockModeStatus();
        }


        /// <summary>
        /// Updates the service spare part management status
        /// </summary>
        public void UpdateServiceSparepartManagementStatus()
        {
            neraPmBrick.UpdateServiceSparepartManagementStatus();
        }


        /// <summary>
        /// Gets parameter number of  decimal.
        /// </summary>
        /// <param name="sMnemo">
        /// The mmemo.
        /// </param>
        /// <returns>
        /// The number of figure after the decimal point.
        /// </returns>
        public uint GetParameterNumberOfDecimal( string sMnemo )
        {
            // Uses the interpreter of whichever global parameter set is active at call time;
            // decimals may differ between sets.
            return this.ActiveInterpreter.GetParameterNumberOfDecimal(sMnemo);
        }

    /// <summary>
    /// Clear visibility list
    /// </summary>
    public void ClearVisibilityList()
    {
      // Delegates straight to the brick with no extra checks.
      neraPmBrick.ClearVisibilityList();
    }

        /// <summary>
        /// Update the sign Values since the values supplied by interpreters are unsigned (API DTM method)
        /// </summary>
        public void UpdateSignValue()
        {
        }


        #region Configuration Management
        /// <summary>
        /// Copies an attribute from a configuration to an other one.
        /// </summary>
        /// <param name="sourceAttribute">The source attribute.</param>
        /// <param name="targetAttribute">The target attribute.</param>
        /// <param name="sourceConf">The source conf.</param>
        /// <param name="targetConf">The target conf.</param>
        public void CopyConfiguration(string sourceAttribute, string targetAttribute, IConfiguration sourceConf, IConfiguration targetConf)
        {
        }

        /// <summary>
        /// Changes the grid column header name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        public void ChangeGridColumnHeaderName(string columnName)
        {
        }

        /// <summary>
        /// Updates the multi configuration status.
        /// </summary>
        /// <param name="multiConf">The multi configuration status.</param>
        public void UpdateMultiConfigStatus(string multiConf)
        {

        }



        /// <summary>
        /// Updates the grid column header from the model.
        /// </summary>
        public void UpdateGridColumnHeaderFromTheModel()
        {

        }



        /// <summary>
        /// Changes the grid column header name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="confName">Name of the configuration</param>
        public void ChangeGridColumnHeaderName(string columnName, string confName)
        {
        }

        /// <summary>
        /// Updates the grid column header from the model.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        public void UpdateGridColumnHeaderFromTheModel(string columnName)
        {
        }
        #endregion

        /// <summary>
        /// Method to update parameters
        /// </summary>
        /// <param name="listofParameters">The list of parameters to update.</param>
        public void UpdateParameters(List<string> listofParameters)
        {
            // The list is passed through unchanged; how empty or unknown names are handled is up
            // to the brick.
            neraPmBrick.UpdateParameters(listofParameters);
        }

        /// <summary>
        /// Methos to enable/Disable treenode present in apm tab
        /// </summary>
        /// <param name="tabName">The name of the tab.</param>
        public void EnableDisableTreeNodeofApmTabs(string tabName)
        {
            // The tab name is passed through unchanged to the brick.
            neraPmBrick.EnableDisableTreeNodeofApmTabs(tabName);
        }

        /// <summary>
        /// Method to get parameter unit id
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The unit identifier of the parameter.</returns>
        public string GetParameterUnitId(IParameter parameter)
        {
            return neraPmBrick.GetParameterUnitId(parameter);
        }
    }

}
