/*
 * Supplies the rows, brand image and drive image for a drive's printed topology table.
 * TopologyDescriptors reads identification attributes from the "Drive_Current" configuration and
 * its optional slot configurations. It groups them under section rows shaded light gray and
 * sub-section rows shaded lighter gray; two-argument descriptors are plain label and value rows.
 * The drive image path and the device name both come from the extra-data parameters manager found
 * by its full id, and each falls back when that manager or attribute is absent.
 */
using System.Collections.Generic;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using ValteLix.Properties;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace ValteLix.DataToPrint
{
	public class PrintTopology : GetTopologyTableToPrint
	{
		private const string _BRAND_IMAGE_PATH = "Nera\\BrandLogoForPrinting.gif";
		private const string _BITMAP_FOlDER_PATH = "Bitmaps\\";

		private const string _EXTRADATA_PM_FULL_ID = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
		private const string _DEVICE_LOGO_BITMAPPATH_ATTRIBUTE = "MDL#LocalizableDatas|CFG#DeviceView.IdentificationPanel|ATB#identificationPanel.deviceLogo.bitmapPath";

		private const string _COLOR_LIGHTGRAY = "#C0C0C0";
		private const string _COLOR_LIGHTLIGHTGRAY = "#F0F0F0";

		public PrintTopology(IDeviceBrick serviceOwner)
			: base(serviceOwner)
		{
		}

		/// <summary>
		/// Returns null when the topology has no "Drive_Current" configuration. Otherwise rows
		/// follow a fixed order: characteristics, structure (device, control board, power board,
		/// filled slots), then configurations.
		/// </summary>
		protected override IList<TopologyDescriptor> TopologyDescriptors
		{
			get
			{
				IConfiguration driveConfig = m_topologyConfig.GetSubConfiguration("Drive_Current");
				if (driveConfig == null)
				{
					return null;
				}

				IParameter driveIdentification = driveConfig.GetParameter("Drive_Identification");

				var result = new List<TopologyDescriptor>();

				// Characteristics
				result.Add(new TopologyDescriptor(Resources.Print_Characteristics, string.Empty, _COLOR_LIGHTGRAY));
				// Each value row shows one drive identification attribute as a string. The drive
				// reference is read twice, here and as the value of the "Device" sub-header.
				result.Add(new TopologyDescriptor(Resources.Print_Reference, driveIdentification.GetAttribute("Drive_Reference").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Hardware_Type, driveIdentification.GetAttribute("Drive_HardwareType").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Supply_Voltage, driveIdentification.GetAttribute("Drive_Supply Voltage").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Nominal_Power, driveIdentification.GetAttribute("Drive_Nominal Power").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Nominal_Current, driveIdentification.GetAttribute("Drive_Nominal Current").AsString()));

				// Structure
				result.Add(new TopologyDescriptor("Structure :", string.Empty, _COLOR_LIGHTGRAY));

				// Device
				result.Add(new TopologyDescriptor("Device", driveIdentification.GetAttribute("Drive_Reference").AsString(), _COLOR_LIGHTLIGHTGRAY));
				result.Add(new TopologyDescriptor(Resources.Print_Serial_Number, driveIdentification.GetAttribute("Drive_Product serial number").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Version, driveIdentification.GetAttribute("Drive_Firmware Version").AsString()));

				// Control Board
				result.Add(new TopologyDescriptor(Resources.ControlBoardHeader, string.Empty, _COLOR_LIGHTLIGHTGRAY));
				// Internal card 1 supplies the control board rows and internal card 2 the power
				// board rows.
				result.Add(new TopologyDescriptor(Resources.Print_Serial_Number, driveIdentification.GetAttribute("Drive_Internal Card 1 Info.SerialNumber").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Version, driveIdentification.GetAttribute("Drive_Internal Card 1 Info.Version").AsString()));

				// Power Board
				result.Add(new TopologyDescriptor(Resources.PowerBoardHeader, string.Empty, _COLOR_LIGHTLIGHTGRAY));
				result.Add(new TopologyDescriptor(Resources.Print_Serial_Number, driveIdentification.GetAttribute("Drive_Internal Card 2 Info.SerialNumber").AsString()));
				result.Add(new TopologyDescriptor(Resources.Print_Version, driveIdentification.GetAttribute("Drive_Internal Card 2 Info.Version").AsString()));

				// Slots
				IConfiguration slot1Config = driveConfig.GetSubConfiguration("NERAOB1_Current");
				// Slot A is printed only when its configuration and identification parameter exist
				// and both reference and vendor name are non-empty. The vendor name gates the rows
				// but is not itself printed.
				if (slot1Config != null)
				{
					IParameter slot1Identification;
					if ((slot1Identification = slot1Config.GetParameter("NERAOB1_Identification")) != null)
					{
						string slot1Name = slot1Identification.GetAttribute("NERAOB1_Name").AsString();
						string slot1Reference = slot1Identification.GetAttribute("NERAOB1_Reference").AsString();
						string slot1VendorName = slot1Identification.GetAttribute("NERAOB1_VendorName").AsString();
						if (!string.IsNullOrEmpty(slot1Reference) && !string.IsNullOrEmpty(slot1VendorName))
						{
							result.Add(new TopologyDescriptor(Resources.Print_Slot_A, slot1Name, _COLOR_LIGHTLIGHTGRAY));
							result.Add(new TopologyDescriptor(Resources.Print_Reference, slot1Reference));
						}
					}
				}
			
				// Slots
				IConfiguration slot2Config = driveConfig.GetSubConfiguration("NERAOB2_Current");
				// Slot B follows the same rule as slot A, using the NERAOB2 configuration,
				// parameter and attribute names.
				if (slot2Config != null)
				{
					IParameter slot2Identification;
					if ((slot2Identification = slot2Config.GetParameter("NERAOB2_Identification")) != null)
					{
						string slot2Name = slot2Identification.GetAttribute("NERAOB2_Name").AsString();
						string slot2Reference = slot2Identification.GetAttribute("NERAOB2_Reference").AsString();
						string slot2VendorName = slot2Identification.GetAttribute("NERAOB2_VendorName").AsString();
						if (!string.IsNullOrEmpty(slot2Reference) && !string.IsNullOrEmpty(slot2VendorName))
						{
							result.Add(new TopologyDescriptor(Resources.Print_Slot_B, slot2Name, _COLOR_LIGHTLIGHTGRAY));
							result.Add(new TopologyDescriptor(Resources.Print_Reference, slot2Reference));
						}
					}
				}
			
				
					
				// Configurations
				result.Add(new TopologyDescriptor(Resources.Print_Configurations, string.Empty, _COLOR_LIGHTGRAY));
				// The software release is the version of the running assembly, printed in its
				// four-part form such as 1.2.0.0.
				result.Add(new TopologyDescriptor(Resources.Print_Software_Release, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
				// The device name row may show an empty value; see GetDeviceName.
				result.Add(new TopologyDescriptor(Resources.Print_Device_Name, GetDeviceName()));

				return result;
			}
		}

		protected override string BrandImagePath
		{
			get
			{
				return _BRAND_IMAGE_PATH;
			}
		}

		protected override string DriveImagePath
		{
			get
			{
				// The base path stays the result unless the extra-data manager and its device-logo
				// attribute both exist.
				string result = base.DriveImagePath;

				ParametersManagerBrick pm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(_EXTRADATA_PM_FULL_ID);
				if (pm != null)
				{
					IAttribute deviceLogoBitmapPath = pm.parameterManagerPort.GetAttribute(_DEVICE_LOGO_BITMAPPATH_ATTRIBUTE);
					if (deviceLogoBitmapPath != null)
					{
						// Every "Bitmaps\" occurrence is removed from the displayed value, so
						// "Bitmaps\Drive.gif" becomes "Drive.gif".
						result = deviceLogoBitmapPath.AsDisplayedValue().Replace(_BITMAP_FOlDER_PATH, string.Empty);
					}
				}
				
				return result;
			}
		}


		private string GetDeviceName()
		{
			// Stays empty when the extra-data manager or its DeviceName attribute is missing.
			string deviceName = string.Empty;

			ParametersManagerBrick pm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(_EXTRADATA_PM_FULL_ID);
			if (pm != null)
			{
				IAttribute attribute = pm.parameterManagerPort.GetAttribute("MDL#Environment|CFG#ProjectInformation|ATB#DeviceName");
				if (attribute != null)
				{
					deviceName = attribute.AsString();
				}
			}

			return deviceName;
		}
	}
}
