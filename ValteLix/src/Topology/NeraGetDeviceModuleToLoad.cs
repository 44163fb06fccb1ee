/*
 * Builds a catalogue of topology modules for a drive and the sub-devices nested under it. Each
 * module pairs a name, the path of the DeviceModuleToLoad attribute it targets, and a
 * TopologyConfiguration made of TopologyParameter entries that each hold an attribute path and a
 * list of string values. RegisterTopologyData fills the inherited topologyModulesList in a fixed
 * order: drive versions, both option board slots, MCE-family entries, then service, AFE and
 * APMSE-style modules. Small private builders fill path templates with "Drive" or a child id and
 * wrap the value lists. BeforeExecute writes default values into a few system-device attributes
 * before handing over to the base logic.
 */
using DD.SysDev.Architecture;
using DD.SysDev.System;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace ValteLix.Topology
{
	/// <summary>
	/// Specialises GetDevicesModulesToLoad by overriding only BeforeExecute and
	/// RegisterTopologyData; every other member is private and exists to feed entries into the
	/// inherited topologyModulesList.
	/// </summary>
	public class NeraGetDeviceModuleToLoad : GetDevicesModulesToLoad
	{
		#region Constants

		//GENERIC

		private const string PATH_TMP_IDENTIFICATION = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|";
		/// <summary>
		/// Identification path templates; {0} is replaced by a sub-device id. The templates that
		/// insert CFG#Drive_Temp address children nested under the drive, while the others address
		/// the device directly under System_Temp.
		/// </summary>
		private const string PATH_TMP_OB_IDENTIFICATION = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|";
		/// <summary>
		/// Filled with DRIVE_NERA, this template gives
		/// "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference";
		/// the three templates below follow the same pattern with a different ATB suffix.
		/// </summary>
		private const string REFERENCE_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_Reference";
		private const string FIRMWARE_VERSION_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_VGP";
		private const string STANDARD_MODE_PATH = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_IsStandardMode";
		private const string DRIVE_FAMILY_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_Family";
		/// <summary>
		/// Nested under Drive_Temp: with "MCE" this becomes
		/// "...|CFG#Drive_Temp|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name", the path every
		/// DriveVMCE configuration checks.
		/// </summary>
		private const string NAME_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_Name";
		/// <summary>
		/// Formatted with "Services" by DriveService, this yields the same
		/// ATB#Services_ServiceModuleLoaded path that BeforeExecute writes "YES" into.
		/// </summary>
		private const string SERVICE_SELECTED_ITEM_PATH = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_ServiceModuleLoaded";

		/// <summary>
		/// The single parent id substituted into every drive-level template and into {0} of the
		/// two-level option board templates.
		/// </summary>
		private const string DRIVE_NERA = "Drive";

		//OPTION BOARD

		private const string _OptionBoardSlot1Id = "1";
		/// <summary>
		/// Slot ids fed through _OptionBoardPathId, so "1" becomes "NERAOB1" and "2" becomes
		/// "NERAOB2"; RegisterTopologyData registers the option board catalogue once per slot.
		/// </summary>
		private const string _OptionBoardSlot2Id = "2";
		private const string _OptionBoardPathId = "NERAOB{0}";

		//--------------------------------------//

		private const string _MCEPathId = "MCE";

		//GLOBAL PATHS

		private const string DriveNera_Path = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|ATB#DeviceModuleToLoad";
		/// <summary>
		/// {0} is the parent and {1} the child id. For example, ("Drive", "NERAOB2") gives
		/// "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#NERAOB2_Temp|ATB#DeviceModuleToLoad".
		/// The same template also builds the target paths for the MCE, Services, AfeModule and
		/// APMSE-style children.
		/// </summary>
		private const string _OptionBoardModuleToLoadAttributePath = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|CFG#{1}_Temp|ATB#DeviceModuleToLoad";
		/// <summary>
		/// Card type attribute inside the child's own identification block, so each slot checks its
		/// own card type value.
		/// </summary>
		private const string _OptionBoardCardTypeAttributePath = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|CFG#{1}_Temp|PRM#{1}_Identification|ATB#{1}_CardType";

		//MLFA
		private const string _MLFA1AttributePath = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_MLFA1";

		//EFW
		private const string _EFW1AttributePath = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_EFW1";

		//SupportsCAL
		private const string SupportsCALAttributePath = "MDL#Topology|CFG#System_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_SupportsCAL";

		//DRIVE_VERSION

		private const string Drive_V10_VERSION = "0";
		/// <summary>
		/// Firmware version codes are zero-based strings: Drive_V10_VERSION is "0" and
		/// Drive_V270_VERSION is "26", so DriveVn uses code n-1. Some of these constants are also
		/// passed as option board card type values, where only their string value is used.
		/// </summary>
		private const string Drive_V20_VERSION = "1";
		private const string Drive_V30_VERSION = "2";
		private const string Drive_V40_VERSION = "3";
		private const string Drive_V50_VERSION = "4";
		private const string Drive_V60_VERSION = "5";
		private const string Drive_V70_VERSION = "6";
		private const string Drive_V80_VERSION = "7";
		private const string Drive_V90_VERSION = "8";
		private const string Drive_V100_VERSION = "9";
		private const string Drive_V110_VERSION = "10";
		private const string Drive_V120_VERSION = "11";
		private const string Drive_V130_VERSION = "12";
		private const string Drive_V140_VERSION = "13";
		private const string Drive_V150_VERSION = "14";
		private const string Drive_V170_VERSION = "16";
		private const string Drive_V160_VERSION = "15";
		private const string Drive_V180_VERSION = "17";
		private const string Drive_V190_VERSION = "18";
		private const string Drive_V200_VERSION = "19";
		private const string Drive_V210_VERSION = "20";
		private const string Drive_V220_VERSION = "21";
		private const string Drive_V230_VERSION = "22";
		private const string Drive_V240_VERSION = "23";
		private const string Drive_V250_VERSION = "24";
		private const string Drive_V260_VERSION = "25";
		private const string Drive_V270_VERSION = "26";

		//MCE Name
		private const string MCE_CP_Name = "MCE Compact Drive";
		/// <summary>
		/// Display names written as the single accepted value of the MCE Name attribute by the
		/// DriveV2Plus* and APM builders.
		/// </summary>
		private const string MCE_LH_Name = "MCE Low harmonic drive";
		private const string FSP_Name = "Floor Standing Drive";

		//APM Standard Module
		private const string APM_Name = "APM Standard Module";

		//APM_LH
		private const string APMLH_Name = "APM Low Harmonic";

		//APM_LSTD
		private const string APMLSTD_Name = "APM Liquid";

		//Drive STANDARD MODE
		private const string DriveNERA_IsStandardMode = "NO";
		/// <summary>
		/// DriveNERA_IsStandardMode holds "NO" and DriveNERA_StandardMode holds "YES". Every call
		/// site passes them for their value, so check the string rather than the name before
		/// swapping one for the other.
		/// </summary>
		private const string DriveNERA_StandardMode = "YES";

		private const string STANDARD_MODE = "YES";
		private const string EXPERT_MODE = "NO";
		#endregion

		#region AFE Constant
		//------------------------------------------------------

		private const string AfeSelectedItemPath = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_AfeModuleLoaded";
		#endregion

		#region APMSE Constant

		/// <summary>
		/// Both templates nest under Drive_Temp; filled with "APMSEModule", the first gives the
		/// attribute ATB#APMSEModule_APMSEModuleLoaded.
		/// </summary>
		private const string APMSESelectedItemPath = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_APMSEModuleLoaded";
		private const string APMSE_LHSelectedItemPath = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_APMSE_LH_ModuleLoaded";
		#endregion

		private static readonly List<string> DriveMCE_CP_Reference = new List<string>() { "ATV660C11N4X1" };
		private static readonly List<string> DriveMCE_LH_Reference = new List<string>() { "ATV680C11N4X1" };

		#region APMLSE Constant
		//-------------------------------------------------------
		private const string ApmSeLcSelectedItemPath = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#{0}_Temp|PRM#{0}_Identification|ATB#{0}_APMLSEModuleLoaded";

		#endregion
		private struct drivePair
		{
			public string topologyId;
			public delegate IEnumerable DriveConfiguration();
			public DriveConfiguration driveConfigurationMethod;

			public drivePair(string topologyId, DriveConfiguration driveConfigurationMethod = null)
			{
				this.topologyId = topologyId;
				this.driveConfigurationMethod = driveConfigurationMethod;
			}
		}
		private class topologyPair
		{
			public string topologyId;
			public string cardType;
			public string standardMode = "NO";

			public topologyPair(string topo, string cardType)
			{
				this.topologyId = topo;
				this.cardType = cardType;
			}
			public topologyPair(string topo, string cardType, string isStandardMode)
			{
				this.topologyId = topo;
				this.cardType = cardType;
				this.standardMode = isStandardMode;
			}

		}

		/// <summary>
		/// Only forwards the owning brick to the base class; the class keeps no state of its own
		/// beyond the inherited list it fills.
		/// </summary>
		public NeraGetDeviceModuleToLoad(IDeviceBrick serviceOwner) : base(serviceOwner)
		{
		}

		#region DRIVE
		/// <summary>
		/// Produces three parameters on the drive identification: the firmware version code, the
		/// standard mode flag and the family, each carrying the list passed in. For example,
		/// DriveV4 yields ATB#Drive_VGP → ["3"], ATB#Drive_IsStandardMode → ["NO"] and
		/// ATB#Drive_Family → five entries, one of them the empty string. A new list is built on
		/// every call, so configurations never share parameter instances.
		/// </summary>
		private IEnumerable DriveVxx(List<string> localDriveNera_VGP, List<string> standardMode, List<string> families)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var localDriveNera_VGP_PATH = string.Format(FIRMWARE_VERSION_SELECTED_ITEM_PATH, DRIVE_NERA);
			var checkIsStandardMode = string.Format(STANDARD_MODE_PATH, DRIVE_NERA);
			var family = string.Format(DRIVE_FAMILY_SELECTED_ITEM_PATH, DRIVE_NERA);
			driveVxx.Add(new TopologyParameter(localDriveNera_VGP_PATH, localDriveNera_VGP));
			driveVxx.Add(new TopologyParameter(checkIsStandardMode, standardMode));
			driveVxx.Add(new TopologyParameter(family, families));
			return driveVxx;
		}

		/// <summary>
		/// Same as the three-list overload but with no family parameter, so a configuration built
		/// through it carries only the version and standard mode entries.
		/// </summary>
		private IEnumerable DriveVxx(List<string> localDriveNera_VGP, List<string> standardMode)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var localDriveNera_VGP_PATH = string.Format(FIRMWARE_VERSION_SELECTED_ITEM_PATH, DRIVE_NERA);
			var checkIsStandardMode = string.Format(STANDARD_MODE_PATH, DRIVE_NERA);
			driveVxx.Add(new TopologyParameter(localDriveNera_VGP_PATH, localDriveNera_VGP));
			driveVxx.Add(new TopologyParameter(checkIsStandardMode, standardMode));
			return driveVxx;
		}
		#endregion

		#region MCE
		/// <summary>
		/// One parameter on the MCE child's Name attribute; the path always uses _MCEPathId,
		/// whatever name is passed in.
		/// </summary>
		private IEnumerable DriveVMCE(List<string> nameList)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var name_PATH = string.Format(NAME_SELECTED_ITEM_PATH, _MCEPathId);
			driveVxx.Add(new TopologyParameter(name_PATH, nameList));
			return driveVxx;
		}

		/// <summary>
		/// Formats SERVICE_SELECTED_ITEM_PATH with "Services" and attaches the given values; the
		/// same pattern, with a different template and child id, is repeated by the four builders
		/// below.
		/// </summary>
		private IEnumerable DriveService(List<string> nameList)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var name_PATH = string.Format(SERVICE_SELECTED_ITEM_PATH, "Services");
			driveVxx.Add(new TopologyParameter(name_PATH, nameList));
			return driveVxx;
		}
		/// <summary>
		/// Filled with "AfeModule", the path ends in ATB#AfeModule_AfeModuleLoaded.
		/// </summary>
		private IEnumerable DriveAfe(List<string> nameList)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var name_PATH = string.Format(AfeSelectedItemPath, "AfeModule");
			driveVxx.Add(new TopologyParameter(name_PATH, nameList));
			return driveVxx;
		}
		private IEnumerable DriveAPMSE(List<string> nameList)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var name_PATH = string.Format(APMSESelectedItemPath, "APMSEModule");
			driveVxx.Add(new TopologyParameter(name_PATH, nameList));
			return driveVxx;
		}
		private IEnumerable DriveAPMSE_LH(List<string> nameList)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var name_PATH = string.Format(APMSE_LHSelectedItemPath, "APMSE_LH_Module");
			driveVxx.Add(new TopologyParameter(name_PATH, nameList));
			return driveVxx;
		}
		/// <summary>
		/// Filled with "APMLSEModule" through ApmSeLcSelectedItemPath, the path ends in
		/// ATB#APMLSEModule_APMLSEModuleLoaded.
		/// </summary>
		private IEnumerable DriveApmSeLc(List<string> nameList)
		{
			List<TopologyParameter> driveVxx = new List<TopologyParameter>();
			var name_PATH = string.Format(ApmSeLcSelectedItemPath, "APMLSEModule");
			driveVxx.Add(new TopologyParameter(name_PATH, nameList));
			return driveVxx;
		}
		#endregion
		/// <summary>
		/// Version code "0", standard mode "NO", family restricted to "Standard"; DriveV2 and
		/// DriveV3 follow the same shape with codes "1" and "2".
		/// </summary>
		private IEnumerable DriveV1()
		{
			return DriveVxx(new List<string>() { Drive_V10_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "Standard" });
		}

		private IEnumerable DriveV2()
		{
			return DriveVxx(new List<string>() { Drive_V20_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "Standard" });
		}

		/// <summary>
		/// Uses the same version code "1" as DriveV2, so the only difference between the Drive.V2
		/// and Drive.V2+ entries is the family list: "Standard" versus the three MCE/FSP families.
		/// </summary>
		private IEnumerable DriveV2Plus()
		{
			return DriveVxx(new List<string>() { Drive_V20_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP" });
		}
		/// <summary>
		/// The MCE-family builders each pass one display name to DriveVMCE; RegisterMCETopologyData
		/// registers them all under the same MCE child path.
		/// </summary>
		private IEnumerable DriveV2PlusMCECP()
		{
			return DriveVMCE(new List<string>() { MCE_CP_Name });
		}

		private IEnumerable DriveV2PlusMCELH()
		{
			return DriveVMCE(new List<string>() { MCE_LH_Name });
		}

		private IEnumerable DriveV2PlusFSP()
		{
			return DriveVMCE(new List<string>() { FSP_Name });
		}

		/// <summary>
		/// Same pattern for the APM variants; APM_Name, APMLH_Name and APMLSTD_Name each become the
		/// sole accepted MCE Name value.
		/// </summary>
		private IEnumerable DriveV9PlusAPM()
		{
			return DriveVMCE(new List<string>() { APM_Name });
		}

		private IEnumerable DriveV16PlusAPMLStd()
		{
			return DriveVMCE(new List<string>() { APMLSTD_Name });
		}

		private IEnumerable DriveV13PlusAPMLH()
		{
			return DriveVMCE(new List<string>() { APMLH_Name });
		}

		private IEnumerable DriveV4()
		{
			// From V4 onward the family list includes the empty string as well as the named
			// families, so an empty family value is one of the listed values. DriveV5 through
			// DriveV8 differ from this only in the version code.
			return DriveVxx(new List<string>() { Drive_V40_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "" });
		}

		private IEnumerable DriveV5()
		{
			return DriveVxx(new List<string>() { Drive_V50_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "" });
		}
		private IEnumerable DriveV6()
		{
			return DriveVxx(new List<string>() { Drive_V60_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "" });

		}
		private IEnumerable DriveV16APMLiquid()
		{
			return DriveVMCE(new List<string>() { APMLSTD_Name });
		}
		private IEnumerable DriveV7()
		{
			return DriveVxx(new List<string>() { Drive_V70_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "" });

		}
		private IEnumerable DriveV8()
		{
			return DriveVxx(new List<string>() { Drive_V80_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "" });

		}
		private IEnumerable DriveV9()
		{
			// V9 adds "APMStandard" to the family list; V10 to V12 keep this list with their own
			// codes.
			return DriveVxx(new List<string>() { Drive_V90_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard" });
		}

		private IEnumerable DriveV10()
		{
			return DriveVxx(new List<string>() { Drive_V100_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard" });

		}

		private IEnumerable DriveV11()
		{
			return DriveVxx(new List<string>() { Drive_V110_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard" });

		}

		private IEnumerable DriveV12()
		{
			return DriveVxx(new List<string>() { Drive_V120_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard" });

		}

		private IEnumerable DriveV13()
		{
			// V13 adds "APMLowHarmonic"; V14 and V15 reuse the same list.
			return DriveVxx(new List<string>() { Drive_V130_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic" });
		}

		private IEnumerable DriveV14()
		{
			return DriveVxx(new List<string>() { Drive_V140_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic" });
		}
		private IEnumerable DriveV15()
		{
			return DriveVxx(new List<string>() { Drive_V150_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic" });
		}

		private IEnumerable DriveV16()
		{
			// V16 adds "APMLStandard", and every later version up to V27 carries this same
			// eight-entry list with only the version code changing.
			return DriveVxx(new List<string>() { Drive_V160_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic" ,"APMLStandard" });
		}

		private IEnumerable DriveV17()
		{
			return DriveVxx(new List<string>() { Drive_V170_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV18()
		{
			return DriveVxx(new List<string>() { Drive_V180_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV19()
		{
			return DriveVxx(new List<string>() { Drive_V190_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV20()
		{
			return DriveVxx(new List<string>() { Drive_V200_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV21()
		{
			return DriveVxx(new List<string>() { Drive_V210_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV22()
		{
			return DriveVxx(new List<string>() { Drive_V220_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV23()
		{
			return DriveVxx(new List<string>() { Drive_V230_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV24()
		{
			return DriveVxx(new List<string>() { Drive_V240_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV25()
		{
			return DriveVxx(new List<string>() { Drive_V250_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV26()
		{
			return DriveVxx(new List<string>() { Drive_V260_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}
		private IEnumerable DriveV27()
		{
			return DriveVxx(new List<string>() { Drive_V270_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "MCECompact", "MCELHD", "FSP", "Standard", "", "APMStandard", "APMLowHarmonic", "APMLStandard" });
		}

		private IEnumerable DriveServiceModule()
		{
			// Each module builder in this group passes the single value "YES" to its path builder,
			// for its own child attribute.
			return DriveService(new List<string>() { "YES" });
		}
		private IEnumerable DriveAfeModule()
		{
			return DriveAfe(new List<string>() { "YES" });
		}

		private IEnumerable DriveAPMSEModule()
		{
			return DriveAPMSE(new List<string>() { "YES" });
		}
		private IEnumerable DriveAPMSE_LH_Module()
		{
			return DriveAPMSE_LH(new List<string>() { "YES" });
		}

		private IEnumerable DriveApmLSeModule()
		{
			return DriveApmSeLc(new List<string>() { "YES" });
		}
		/// <summary>
		/// Version code "2" with the "Standard" family only, the same shape as V1 and V2.
		/// </summary>
		private IEnumerable DriveV3()
		{
			return DriveVxx(new List<string>() { Drive_V30_VERSION }, new List<string>() { DriveNERA_IsStandardMode }, new List<string>() { "Standard" });
		}

		private IEnumerable DriveV1Standard()
		{
			// Version code "0" with standard mode "YES" and, through the two-list overload, no
			// family parameter.
			return DriveVxx(new List<string>() { Drive_V10_VERSION }, new List<string>() { DriveNERA_StandardMode });
		}
		#region INIT SYSTEM

		/// <summary>
		/// Reads SwitchMode from ExtraDataParametersManager and two attributes from
		/// ParametersManager of the system device, then seeds defaults before calling the base
		/// implementation. systemDevice is cast to DeviceBrick, so a device of another type would
		/// make the cast throw; a null device skips all seeding. The attribute lookups are checked
		/// for null separately, so a missing service attribute does not stop the standard mode
		/// step.
		/// </summary>
		public override bool BeforeExecute()
		{
			// si le mode switch est à true, on doit jouer avec la variable Drive_IsStandardMode qui pointe sur l'état du stack
			// si le mode switch est à false, on met Drive_IsStandardMode à NO (mode expert)
			if (systemDevice != null)
			{
				IAttribute isAccessLevel = ((DeviceBrick)systemDevice).ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#SwitchMode");
				IAttribute isStandardMode = ((DeviceBrick)systemDevice).ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_IsStandardMode");
				IAttribute isServiceModule = ((DeviceBrick)systemDevice).ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|CFG#Services_Temp|PRM#Services_Identification|ATB#Services_ServiceModuleLoaded");

				if (isServiceModule != null)
				{
					// Runs on every call, so the service module flag is reset to "YES" each time
					// BeforeExecute executes, including the call made from RegisterTopologyData.
					isServiceModule.ChangeFrom(this, "YES", true);
				}

				// Both attributes are required; if either lookup returned null, the standard mode
				// value is left as it is.
				if (isAccessLevel != null && isStandardMode != null)
				{
					string isStandardMode_attribute = isStandardMode.AsString();
					// Only an empty string triggers a write; a null value or an existing
					// "YES"/"NO" is left untouched. Whether SwitchMode reads "EXPERT_ONLY" or
					// anything else, the value written is "NO" (DriveNERA_IsStandardMode).
					if (isStandardMode_attribute != null && isStandardMode_attribute == string.Empty)
					{
						if (isAccessLevel.AsString() == "EXPERT_ONLY")
						{
							isStandardMode.ChangeFrom(this, DriveNERA_IsStandardMode, true);// mode expert on met à NO
						}
						else
						{
							isStandardMode.ChangeFrom(this, DriveNERA_IsStandardMode, true);// mode switch on laisse la valeur à NO pour qu'il soit dans l'état "Non défini" (à voir par rapport à l'IHM)
						}
					}
				}
			}
			// The base result is returned as-is, so seeding here never changes the outcome
			// reported to the caller.
			return base.BeforeExecute();
		}
		#endregion

		/// <summary>
		/// Appends entries in this order: 28 drive versions, 18 option board entries per slot, 6
		/// MCE-family entries, then service, AFE and the three APMSE-style modules. It ends by
		/// calling BeforeExecute, so attribute seeding also happens at registration time; that
		/// call's return value is discarded.
		/// </summary>
		protected override void RegisterTopologyData()
		{
			RegisterDriveTopologyData();
			RegisterOptionBoardTopologyData(_OptionBoardSlot1Id);
			RegisterOptionBoardTopologyData(_OptionBoardSlot2Id);
			RegisterMCETopologyData();
			RegisterServicemoduleData();
			RegisterAfemoduleData();
			RegisterAPMSEmoduleData();
			BeforeExecute();
		}


		/// <summary>
		/// All drive entries share one target,
		/// "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|ATB#DeviceModuleToLoad", and differ only in
		/// name and configuration. That gives 28 entries: V1, V2, V2+ and V3 through V27. Drive.V17
		/// is appended before Drive.V16, so list order does not follow the version numbers there.
		/// </summary>
		private void RegisterDriveTopologyData()
		{
			// InvariantCulture keeps the formatted path independent of the current culture; the
			// same holds for every other path built in this class.
			var drivePath = string.Format(CultureInfo.InvariantCulture, DriveNera_Path, DRIVE_NERA);

			topologyModulesList.Add(new TopologyModule("Drive.V1", drivePath, new TopologyConfiguration(DriveV1())));
			topologyModulesList.Add(new TopologyModule("Drive.V2", drivePath, new TopologyConfiguration(DriveV2())));
			topologyModulesList.Add(new TopologyModule("Drive.V2+", drivePath, new TopologyConfiguration(DriveV2Plus())));
			topologyModulesList.Add(new TopologyModule("Drive.V3", drivePath, new TopologyConfiguration(DriveV3())));
			topologyModulesList.Add(new TopologyModule("Drive.V4", drivePath, new TopologyConfiguration(DriveV4())));
			topologyModulesList.Add(new TopologyModule("Drive.V5", drivePath, new TopologyConfiguration(DriveV5())));
			topologyModulesList.Add(new TopologyModule("Drive.V6", drivePath, new TopologyConfiguration(DriveV6())));
			topologyModulesList.Add(new TopologyModule("Drive.V7", drivePath, new TopologyConfiguration(DriveV7())));
			topologyModulesList.Add(new TopologyModule("Drive.V8", drivePath, new TopologyConfiguration(DriveV8())));
			topologyModulesList.Add(new TopologyModule("Drive.V9", drivePath, new TopologyConfiguration(DriveV9())));
			topologyModulesList.Add(new TopologyModule("Drive.V10", drivePath, new TopologyConfiguration(DriveV10())));
			topologyModulesList.Add(new TopologyModule("Drive.V11", drivePath, new TopologyConfiguration(DriveV11())));
			topologyModulesList.Add(new TopologyModule("Drive.V12", drivePath, new TopologyConfiguration(DriveV12())));
			topologyModulesList.Add(new TopologyModule("Drive.V13", drivePath, new TopologyConfiguration(DriveV13())));
			topologyModulesList.Add(new TopologyModule("Drive.V14", drivePath, new TopologyConfiguration(DriveV14())));
			topologyModulesList.Add(new TopologyModule("Drive.V15", drivePath, new TopologyConfiguration(DriveV15())));
			topologyModulesList.Add(new TopologyModule("Drive.V17", drivePath, new TopologyConfiguration(DriveV17())));
			topologyModulesList.Add(new TopologyModule("Drive.V16", drivePath, new TopologyConfiguration(DriveV16())));
			topologyModulesList.Add(new TopologyModule("Drive.V18", drivePath, new TopologyConfiguration(DriveV18())));
			topologyModulesList.Add(new TopologyModule("Drive.V19", drivePath, new TopologyConfiguration(DriveV19())));
			topologyModulesList.Add(new TopologyModule("Drive.V20", drivePath, new TopologyConfiguration(DriveV20())));
			topologyModulesList.Add(new TopologyModule("Drive.V21", drivePath, new TopologyConfiguration(DriveV21())));
			topologyModulesList.Add(new TopologyModule("Drive.V22", drivePath, new TopologyConfiguration(DriveV22())));
			topologyModulesList.Add(new TopologyModule("Drive.V23", drivePath, new TopologyConfiguration(DriveV23())));
			topologyModulesList.Add(new TopologyModule("Drive.V24", drivePath, new TopologyConfiguration(DriveV24())));
			topologyModulesList.Add(new TopologyModule("Drive.V25", drivePath, new TopologyConfiguration(DriveV25())));
			topologyModulesList.Add(new TopologyModule("Drive.V26", drivePath, new TopologyConfiguration(DriveV26())));
			topologyModulesList.Add(new TopologyModule("Drive.V27", drivePath, new TopologyConfiguration(DriveV27())));
		}

		private void RegisterMCETopologyData()
		{
			// With no format arguments this returns "MCE" unchanged; the resulting path targets
			// the DeviceModuleToLoad attribute of CFG#MCE_Temp under Drive_Temp.
			var id = string.Format(CultureInfo.InvariantCulture, _MCEPathId);
			var path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);

			topologyModulesList.Add(new TopologyModule("Drive.V2+.MCECP", path, new TopologyConfiguration(DriveV2PlusMCECP())));
			topologyModulesList.Add(new TopologyModule("Drive.V2+.MCELH", path, new TopologyConfiguration(DriveV2PlusMCELH())));
			topologyModulesList.Add(new TopologyModule("Drive.V2+.FSP", path, new TopologyConfiguration(DriveV2PlusFSP())));

			topologyModulesList.Add(new TopologyModule("Drive.V9+.APMStd", path, new TopologyConfiguration(DriveV9PlusAPM())));
			topologyModulesList.Add(new TopologyModule("Drive.V13+.APMLH", path, new TopologyConfiguration(DriveV13PlusAPMLH())));
			topologyModulesList.Add(new TopologyModule("Drive.V16+.APMLStd", path, new TopologyConfiguration(DriveV16PlusAPMLStd())));
		}

		private void RegisterServicemoduleData()
		{

			// Targets ...|CFG#Drive_Temp|CFG#Services_Temp|ATB#DeviceModuleToLoad, with one module
			// whose configuration expects "YES" on the ServiceModuleLoaded flag that BeforeExecute
			// sets.
			var id = string.Format(CultureInfo.InvariantCulture, "Services");
			var path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);

			topologyModulesList.Add(new TopologyModule("DriveServicesModule", path, new TopologyConfiguration(DriveServiceModule())));
		}

		private void RegisterAfemoduleData()
		{

			// Same single-entry registration as the service module, aimed at the AfeModule child.
			var id = string.Format(CultureInfo.InvariantCulture, "AfeModule");
			var path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);

			topologyModulesList.Add(new TopologyModule("DriveAfeModule", path, new TopologyConfiguration(DriveAfeModule())));
		}
		/// <summary>
		/// Registration of APMSE module in topology
		/// </summary>
		private void RegisterAPMSEmoduleData()
		{

			// Registers three modules, each with its own child path, by reassigning id and path
			// between additions; the name, child id and builder in each group must stay matched,
			// or an entry would point at another child's attribute.
			var id = string.Format(CultureInfo.InvariantCulture, "APMSEModule");
			var path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);

			topologyModulesList.Add(new TopologyModule("DriveAPMSEModule", path, new TopologyConfiguration(DriveAPMSEModule())));
			// Registration of APMSE_LH in ToplogyData
			id = string.Format(CultureInfo.InvariantCulture, "APMSE_LH_Module");
			path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);
			topologyModulesList.Add(new TopologyModule("DriveAPMSE_LH_Module", path, new TopologyConfiguration(DriveAPMSE_LH_Module())));
			id = string.Format(CultureInfo.InvariantCulture, "APMLSEModule");
			path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);
			topologyModulesList.Add(new TopologyModule("DriveAPMLSEModule", path, new TopologyConfiguration(DriveApmLSeModule())));

		}
		#region OPTION BOARD
		/// <summary>
		/// Single parameter: the card type of the board in the given slot. For example, slot "1"
		/// and card type "130" give
		/// ...|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_CardType with ["130"].
		/// </summary>
		private IEnumerable OptionBoard(string slotId, string cardTypeId)
		{
			List<string> cardTypeVersion = new List<string>() {cardTypeId };
			List<TopologyParameter> genericParams = new List<TopologyParameter>();
			var id = string.Format(CultureInfo.InvariantCulture, _OptionBoardPathId, slotId);

			var cardTypePath = string.Format(CultureInfo.InvariantCulture, _OptionBoardCardTypeAttributePath, DRIVE_NERA, id);
			genericParams.Add(new TopologyParameter(cardTypePath, cardTypeVersion));

			return genericParams;
		}

		/// <summary>
		/// Adds a second parameter, SupportsCAL, on the drive's own identification rather than the
		/// board's, so this entry depends on both the slot's card type and a drive-level attribute.
		/// </summary>
		private IEnumerable OptionBoard(string slotId, string cardTypeId, List<string> supportsCAL)
		{
			List<string> cardTypeVersion = new List<string>() { cardTypeId };
			List<TopologyParameter> genericParams = new List<TopologyParameter>();
			var id = string.Format(CultureInfo.InvariantCulture, _OptionBoardPathId, slotId);

			var cardTypePath = string.Format(CultureInfo.InvariantCulture, _OptionBoardCardTypeAttributePath, DRIVE_NERA, id);
			genericParams.Add(new TopologyParameter(cardTypePath, cardTypeVersion));

            var supportsCALPath = string.Format(CultureInfo.InvariantCulture, SupportsCALAttributePath, DRIVE_NERA);
            genericParams.Add(new TopologyParameter(supportsCALPath, supportsCAL));

            return genericParams;
		}

		/// <summary>
		/// Extends the SupportsCAL overload with the drive's MLFA1 and EFW1 attributes, each
		/// wrapped as a single-value list; parameters are appended as card type, MLFA1,
		/// SupportsCAL, EFW1.
		/// </summary>
		private IEnumerable OptionBoard(string slotId, string cardTypeId, string mlfa1, List<string> supportsCAL, string efw1)
		{
			List<string> cardTypeVersion = new List<string>() { cardTypeId };
			List<TopologyParameter> genericParams = new List<TopologyParameter>();
			var id = string.Format(CultureInfo.InvariantCulture, _OptionBoardPathId, slotId);

			var cardTypePath = string.Format(CultureInfo.InvariantCulture, _OptionBoardCardTypeAttributePath, DRIVE_NERA, id);
			genericParams.Add(new TopologyParameter(cardTypePath, cardTypeVersion));

			var mlfa1Path = string.Format(CultureInfo.InvariantCulture, _MLFA1AttributePath, DRIVE_NERA);
			genericParams.Add(new TopologyParameter(mlfa1Path, new List<string>() { mlfa1 }));

			var supportsCALPath = string.Format(CultureInfo.InvariantCulture, SupportsCALAttributePath, DRIVE_NERA);
			genericParams.Add(new TopologyParameter(supportsCALPath, supportsCAL));

			var efw1Path = string.Format(CultureInfo.InvariantCulture, _EFW1AttributePath, DRIVE_NERA);
			genericParams.Add(new TopologyParameter(efw1Path, new List<string>() { efw1 }));

			return genericParams;
		}

		/// <summary>
		/// Called once per slot, so each of these 18 module names is registered twice, once per
		/// slot path, with configurations that check the matching NERAOB card type attribute.
		/// </summary>
		private void RegisterOptionBoardTopologyData(string slotId)
		{
			var id = string.Format(CultureInfo.InvariantCulture, _OptionBoardPathId, slotId);
			var path = string.Format(CultureInfo.InvariantCulture, _OptionBoardModuleToLoadAttributePath, DRIVE_NERA, id);

			// Card type "0" is registered under the module name "None.v1".
			topologyModulesList.Add(new TopologyModule("None.v1", path, new TopologyConfiguration(OptionBoard(slotId, "0"))));
			// The card type here is the string "18" taken from Drive_V190_VERSION; the
			// CANopenSubD9 and ProfibusDPV entries likewise use "17" and "15" from the version
			// constants.
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.DeviceNet.v1", path, new TopologyConfiguration(OptionBoard(slotId, Drive_V190_VERSION))));
			// The four entries on card type "135" that follow differ only by MLFA1 ("0" or "1")
			// and the SupportsCAL list: ["", "NO"] for v1 and ["YES"] for v2. All four pass EFW1
			// "1".
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.EtherNet.v1", path, new TopologyConfiguration(OptionBoard(slotId, "135", "0", new List<string>() { "", DriveNERA_IsStandardMode }, "1"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.EtherNetMDLink.v1", path, new TopologyConfiguration(OptionBoard(slotId, "135", "1", new List<string>() { "", DriveNERA_IsStandardMode }, "1"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.EtherNet.v2", path, new TopologyConfiguration(OptionBoard(slotId, "135", "0", new List<string>() { DriveNERA_StandardMode }, "1"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.EtherNetMDLink.v2", path, new TopologyConfiguration(OptionBoard(slotId, "135", "1", new List<string>() { DriveNERA_StandardMode }, "1"))));
			// Shares card type "135" and MLFA1 "0" with EtherNet but passes EFW1 "9", with
			// SupportsCAL listing "YES", "NO" and the empty string.
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.dPAC.v1", path, new TopologyConfiguration(OptionBoard(slotId, "135", "0", new List<string>() { DriveNERA_StandardMode, DriveNERA_IsStandardMode, "" }, "9"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.CANopen", path, new TopologyConfiguration(OptionBoard(slotId, "130"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.CANopenOpenTerminal", path, new TopologyConfiguration(OptionBoard(slotId, "131"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.CANopenSubD9", path, new TopologyConfiguration(OptionBoard(slotId, Drive_V180_VERSION))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.ProfibusDPV.v1", path, new TopologyConfiguration(OptionBoard(slotId, Drive_V160_VERSION))));
			// Profinet and Profinet.v2 share card type "37" and differ only in the SupportsCAL
			// list, while Profinet.V2.CAL uses card type "40" with ["YES"].
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.Profinet", path, new TopologyConfiguration(OptionBoard(slotId, "37", new List<string>() { "" , DriveNERA_IsStandardMode }))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.Profinet.v2", path, new TopologyConfiguration(OptionBoard(slotId, "37", new List<string>() { DriveNERA_StandardMode }))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.Profinet.V2.CAL", path, new TopologyConfiguration(OptionBoard(slotId, "40", new List<string>() { DriveNERA_StandardMode }))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.OutputRelay", path, new TopologyConfiguration(OptionBoard(slotId, "134"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.DigitalAnalogicIO", path, new TopologyConfiguration(OptionBoard(slotId, "133"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.Bacnet", path, new TopologyConfiguration(OptionBoard(slotId, "33"))));
			topologyModulesList.Add(new TopologyModule("NeraDtm.OB.Powerlink", path, new TopologyConfiguration(OptionBoard(slotId, "34"))));
		}
		#endregion
	}
}
