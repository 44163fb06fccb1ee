/*
 * Hooks into TopologyService to edit the maps of modules to load and unload before the base class
 * applies them. When a load map is given, it extends the supported option board names for the
 * Current, Temp and New slots, sets the RSTP support flag from the drive VGP, replaces an EtherNet
 * option board with None.v1 on drives not listed as Ethernet capable during the first topology
 * build, and adds DriveServicesModule when no services module is named. When the device is
 * switching between standard and expert mode, it forces OB1, OB2, MCE and Services to be unloaded
 * and reloaded with their current modules, and adds the APMSE, APMSE_LH, AFE and APMLSE modules to
 * the unload map. The base method always runs last, on the edited maps.
 */
using DD.SysDev.Architecture;
using ValteLix.Common;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;
using System.Text;
using DD.SysDev.System;

namespace ValteLix.Topology
{
    class NeraTopologyServices : TopologyService
    {
        #region Private Fields
        /// <summary>
        /// Cast from the service owner with as, so it is null when the owner is any other type.
        /// </summary>
        private readonly DD.SysDev.Architecture.SystemDeviceBrick systemDevice;

        private const string ETHERNET_MDLINK_NAME = "EtherNet/IP - ModbusTCP+MDLink (VW3A3721)";
        private const string Powerlink = "Powerlink (VW3A3619)";
        private const string ProfinetOld = "Profinet";
        private const string ProfinetV1 = "Profinet (VW3A3627)";
        /// <summary>
        /// The {0} placeholder is filled with the slot names Current, Temp or New by
        /// AddRequiredOptioncards.
        /// </summary>
        private const string OPTION_BOARD1_ITEMS_PATH = "MDL#Topology|CFG#NERAOB1_{0}|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";
        private const string VGPPath = "MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_VGP";
        private const string SupportRstpFunction = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#SupportRstpFunction|ATB#value";

        /// <summary>
        /// Assigned only when the VGP attribute holds text; it keeps the last resolved attribute
        /// between calls.
        /// </summary>
        private IAttribute supportRstpAttrib = null;

        #endregion

        #region Constructor

        public NeraTopologyServices(ArchitectureLayer.Services.IServiceOwner serviceOwner)
            : base(serviceOwner)
        {
            systemDevice = serviceOwner as SystemDeviceBrick;
        }
        #endregion

        /// <summary>
        /// This method is called by the base <see cref="TopologyService"/> class before the modules are loaded / unloaded
        /// in the metamodel.
        /// </summary>
        protected override void BeforeTopologyUpdate(Dictionary<string, string> devicesToBeUnloaded, Dictionary<string, string> devicesToBeLoaded)
        {
            #region Device OptionCard conditional loading

            // The whole conditional loading step is skipped when no load map is passed.
            if (devicesToBeLoaded != null)
            {
                //Add required Ethernet option cards in enum drive
                AddRequiredOptioncards("Current");
                AddRequiredOptioncards("Temp");
                AddRequiredOptioncards("New");

                // If it's not an ethernet compatible drive
                // load a None.v1 module in the Option boards
                string value = string.Empty;
                // TryGetValue sets value to null when the drive has no entry in the load map.
                devicesToBeLoaded.TryGetValue("DEV#Drive", out value);

                IAttribute vgp = systemDevice.ParametersManager.GetAttribute(VGPPath);

                if (!string.IsNullOrEmpty(vgp.AsString()))
                {
                    // uint.Parse throws on non-numeric text, and nothing here catches it, so the
                    // exception leaves before the base update runs.
                    uint vgpvalue = uint.Parse(vgp.AsString());

                    supportRstpAttrib = systemDevice.ExtraDataParametersManager.GetAttribute(SupportRstpFunction);
                    // For example, VGP "18" or more stores 2 in SupportRstpFunction, while "17"
                    // stores 1.
                    if (vgpvalue >= 18)
                    {
                        supportRstpAttrib.ChangeFrom(this, 2);
                    }
                    else
                    {
                        supportRstpAttrib.ChangeFrom(this, 1);
                    }
                }

                if (!Common.Utils.IsEthernetCardSupportedInModule(value))
                {
                    string neraOb1 = string.Empty;
                    // neraOb1 becomes null when no option board 1 module is listed.
                    devicesToBeLoaded.TryGetValue("DEV#Drive$DEV#NERAOB1", out neraOb1);
                    if (!string.IsNullOrEmpty(neraOb1))
                    {
                        // string.Contains is case sensitive, so only names containing "EtherNet"
                        // exactly are replaced.
                        if (neraOb1.Contains("EtherNet"))
                        {
                            // The replacement applies only before the topology is first
                            // initialized.
                            if (!string.IsNullOrEmpty(neraOb1) && devicesToBeLoaded.Count > 0 && systemDevice.IsTopologyInitialized == false)
                            {
                                IAttribute topologyAttribCurTemp = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#Drive_Temp|CFG#NERAOB1_Temp|ATB#DeviceModuleToLoad");
                                IAttribute topologyAttribCurCurrent = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#Drive_Current|CFG#NERAOB1_Current|ATB#DeviceModuleToLoad");
                                IAttribute topologyAttribCurNew = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#Drive_New|CFG#NERAOB1_New|ATB#DeviceModuleToLoad");

                                if (null != topologyAttribCurTemp && null != topologyAttribCurCurrent && null != topologyAttribCurNew)
                                {
                                    // The same one-item list is written to the Temp, Current and
                                    // New DeviceModuleToLoad attributes, so all three stay in
                                    // agreement.
                                    string moduleName = "data\\None.v1";

                                    List<string> newModuleName = new List<string>() { moduleName };
                                    topologyAttribCurTemp.ChangeFrom(this, newModuleName);
                                    topologyAttribCurCurrent.ChangeFrom(this, newModuleName);
                                    topologyAttribCurNew.ChangeFrom(this, newModuleName);
                                }
                                // The load map entry is replaced even when one of the three
                                // attributes could not be found.
                                devicesToBeLoaded["DEV#Drive$DEV#NERAOB1"] = "data\\None.v1";
                            }
                        }
                    }
                }

                string nullValue = string.Empty;
                devicesToBeLoaded.TryGetValue("DEV#Drive$DEV#Services", out nullValue);
                // Applies when the Services key is absent or maps to null or an empty string.
                if (string.IsNullOrEmpty(nullValue))
                {
                    if (devicesToBeLoaded.Count > 0 && systemDevice.IsTopologyInitialized == false)
                    {
                        if (systemDevice != null)
                        {
                            IAttribute servicesLoaded = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#Services_Temp|PRM#Services_Identification|ATB#Services_ServiceModuleLoaded");
                            if (null != servicesLoaded)
                            {
                                // Marks the services module as loaded in the Temp topology before
                                // it is queued for loading.
                                servicesLoaded.ChangeFrom(this, "YES");
                            }
                            IAttribute topologyAttribCurTemp = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#Services_Temp|ATB#DeviceModuleToLoad");
                            IAttribute topologyAttribCurCurrent = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#Services_Current|ATB#DeviceModuleToLoad");
                            IAttribute topologyAttribCurNew = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|CFG#Services_New|ATB#DeviceModuleToLoad");

                            if (null != topologyAttribCurTemp && null != topologyAttribCurCurrent && null != topologyAttribCurNew)
                            {
                                string moduleName = "data\\DriveServicesModule";

                                List<string> newModuleName = new List<string>() { moduleName };
                                topologyAttribCurTemp.ChangeFrom(this, newModuleName);
                                topologyAttribCurCurrent.ChangeFrom(this, newModuleName);
                                topologyAttribCurNew.ChangeFrom(this, newModuleName);
                            }
                        }
                        // Dictionary.Add throws if the Services key is already present, even with
                        // an empty value.
                        devicesToBeLoaded.Add("DEV#Drive$DEV#Services", "data\\DriveServicesModule");
                    }
                }
            }
            #endregion

            #region Device OptionCard conditional unloading

            // Runs for both load and unload maps, independently of the loading step above.
            if (systemDevice != null && systemDevice.ModeChangingBetweenStandardAndExpert)
            {
                string lCurrentOB1ModuleName = string.Empty;
                string lCurrentOB2ModuleName = string.Empty;
                string lCurrentMCEModuleName = string.Empty;

                IAttribute topologyAttrib = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#Drive_Temp|CFG#NERAOB1_Temp|ATB#DeviceModuleToLoad");

                if (null != topologyAttrib)
                {
                    // The current module names come from the Temp topology with braces removed.
                    lCurrentOB1ModuleName = GetModuleName(topologyAttrib.AsString());
                }

                topologyAttrib = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#Drive_Temp|CFG#NERAOB2_Temp|ATB#DeviceModuleToLoad");

                if (null != topologyAttrib)
                {
                    lCurrentOB2ModuleName = GetModuleName(topologyAttrib.AsString());
                }

                topologyAttrib = systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#MCE_Temp|ATB#DeviceModuleToLoad");

                if (null != topologyAttrib)
                {
                    lCurrentMCEModuleName = GetModuleName(topologyAttrib.AsString());
                }

                // OB1 and OB2 entries are added even when their current name is empty; MCE is
                // added only when a name was found.
                if (devicesToBeUnloaded != null)
                {
                    // Entries already present are kept, so a caller's explicit choice is never
                    // overwritten here.
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#NERAOB1"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#NERAOB1", lCurrentOB1ModuleName);
                    }
                }

                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#NERAOB2"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#NERAOB2", lCurrentOB2ModuleName);
                    }
                }

                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#MCE")
                        && (!string.IsNullOrEmpty(lCurrentMCEModuleName)))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#MCE", lCurrentMCEModuleName);
                    }
                }

                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#Services"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#Services", "data\\DriveServicesModule");
                    }
                }

                // Loading the same current modules that were just queued for unloading makes the
                // mode switch reload them.
                if (devicesToBeLoaded != null)
                {
                    if (!devicesToBeLoaded.ContainsKey("DEV#Drive$DEV#NERAOB1"))
                    {
                        devicesToBeLoaded.Add("DEV#Drive$DEV#NERAOB1", lCurrentOB1ModuleName);
                    }
                }

                if (devicesToBeLoaded != null)
                {
                    if (!devicesToBeLoaded.ContainsKey("DEV#Drive$DEV#NERAOB2"))
                    {
                        devicesToBeLoaded.Add("DEV#Drive$DEV#NERAOB2", lCurrentOB2ModuleName);
                    }
                }

                if (devicesToBeLoaded != null)
                {
                    if (!devicesToBeLoaded.ContainsKey("DEV#Drive$DEV#MCE")
                        && (!string.IsNullOrEmpty(lCurrentMCEModuleName)))
                    {
                        devicesToBeLoaded.Add("DEV#Drive$DEV#MCE", lCurrentMCEModuleName);
                    }
                }

                if (devicesToBeLoaded != null)
                {
                    if (!devicesToBeLoaded.ContainsKey("DEV#Drive$DEV#Services"))
                    {
                        // Services is queued for both unloading and loading, so it is rebuilt on
                        // every mode switch.
                        devicesToBeLoaded.Add("DEV#Drive$DEV#Services", "data\\DriveServicesModule");
                    }
                }

                // The APMSE, APMSE_LH, AFE and APMLSE modules are only queued for unloading here,
                // never for reloading.
                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#APMSEModule"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#APMSEModule", "data\\DriveAPMSEModule");
                    }
                }

                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#APMSE_LH_Module"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#APMSE_LH_Module", "data\\DriveAPMSE_LH_Module");
                    }
                }

                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#AfeModule"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#AfeModule", "data\\DriveAfeModule");
                    }
                }

                if (devicesToBeUnloaded != null)
                {
                    if (!devicesToBeUnloaded.ContainsKey("DEV#Drive$DEV#APMLSEModule"))
                    {
                        devicesToBeUnloaded.Add("DEV#Drive$DEV#APMLSEModule", "data\\DriveAPMLSEModule");
                    }
                }
            }
            #endregion


            // Must stay last so the base class applies the edited maps.
            base.BeforeTopologyUpdate(devicesToBeUnloaded, devicesToBeLoaded);
        }

        /// <summary>
        /// Drops every '{' and '}' wherever it occurs, not only at the ends: "{ab}c}" gives "abc".
        /// A null value throws in the foreach.
        /// </summary>
        private string GetModuleName(string attribValue)
        {
            StringBuilder lStringBuilder = new StringBuilder();

            foreach (char item in attribValue)
            {
                if (item == '{' || item == '}')
                    continue;

                lStringBuilder.Append(item);
            }
            return lStringBuilder.ToString();
        }

        /// <summary>
        /// The argument is the slot suffix (Current, Temp or New) substituted into
        /// OPTION_BOARD1_ITEMS_PATH.
        /// </summary>
        private void AddRequiredOptioncards(string optionBoardSlot1Path)
        {
            if (systemDevice != null)
            {
                IExtendedAttribute enumOptionCardValue = systemDevice.parametersManager.GetAttribute(string.Format(OPTION_BOARD1_ITEMS_PATH, optionBoardSlot1Path)) as IExtendedAttribute;
                if (enumOptionCardValue != null)
                {
                    IAttribute supportedValues = enumOptionCardValue.GetProperty("SupportedValues");
                    if (supportedValues != null)
                    {
                        // Edits the list object returned by AsObject in place; nothing is written
                        // back through ChangeFrom.
                        List<string> supportedStringValues = supportedValues.AsObject() as List<string>;
                        if (supportedStringValues != null)
                        {
                            // The Contains checks keep repeated calls from adding duplicate
                            // entries.
                            if (!supportedStringValues.Contains(ETHERNET_MDLINK_NAME))
                            {
                                supportedStringValues.Add(ETHERNET_MDLINK_NAME);
                            }
                            if (!supportedStringValues.Contains(Powerlink))
                            {
                                supportedStringValues.Add(Powerlink);
                            }
                            // Renames the old Profinet entry to the VW3A3627 name; a list that
                            // already holds both ends with two entries of the new name.
                            for (int index = 0; index < supportedStringValues.Count; index++)
                            {
                                if (supportedStringValues[index] == ProfinetOld)
                                {
                                    supportedStringValues[index] = ProfinetV1;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
