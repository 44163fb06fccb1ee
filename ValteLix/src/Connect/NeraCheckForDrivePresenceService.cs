/*
 * Periodic drive-presence check that identifies the connected drive by reading object 1 through
 * the "ReadObjects" communication service and decoding its bytes as ASCII. GetDriveIdentifier
 * returns that text, a fixed identifier when device recovery mode is on and the product code is
 * empty, or null. GetCheckInterval reports 2000, and DoOneStep stops the check once the protocol
 * manager reports a timeout.
 */
using System.Text;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using DriveTransportServices.DriveTransportTypes;

namespace ValteLix.Connect
{
	[DefaultServiceAttribute(false)]
	internal class NeraCheckForDrivePresenceService : CheckForDrivePresenceService
	{
		const int checkInterval = 2000;
		private const string readObjectsActionID = "ReadObjects";
		private const ushort statusIndex = 0;
		private const ushort resultIndex = 1;
		private const ushort productCodeId = 1;
		private const ushort productCodeIndex = 0;
		private const int expectedResultLength = 1;
		private const int retryCount = 3;
		private readonly object[] identityobjectIds = { productCodeId };
		private string produtReference = string.Empty;
		private bool _isDtrModeEnabled;
		public NeraCheckForDrivePresenceService(IServiceOwner serviceOwner)
			: base(serviceOwner)
		{ }

		public override int GetCheckInterval()
		{
			return checkInterval;
		}

		public override string GetDriveIdentifier()
		{
			// Cleared to null at each call, so a call that reads nothing returns null instead of
			// the previous reference.
			produtReference = null;
			if (m_systemDevice != null)
			{
				if (((DeviceBrick)m_systemDevice).ExtraDataParametersManager != null)
				{
					// Recovery mode is refreshed on each call from the extra-data parameters. If
					// that manager is missing, the field keeps its earlier value.
					_isDtrModeEnabled = ((DeviceBrick)m_systemDevice).ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#DeviceRecoveryMode").AsBoolean();
				}

				int i = 0;
				while (i < retryCount)
				{
					// The communication can be stopped at any time, notably by a cancel function after a disconnection request.
					if (((DeviceBrick)m_systemDevice).ProtocolManager.IsInTimeout())
					{
						break;
					}

					var ret = ((DeviceBrick)m_systemDevice).ProtocolsManager.ExecuteCommunicationService(readObjectsActionID, identityobjectIds);

					// A reply is used only when it has two elements with a bool first. The bool's
					// value is not checked, and the read objects come from the second element.
					if (ret != null && ret.Length == 2 && ret[0] is bool)
					{
						var results = ret[1] as ReadObjectResult[];
						if (results != null && results.Length == expectedResultLength)
						{
							if (results[productCodeIndex].value != null && results[productCodeIndex].value.Length != 0)
							{
								// For example, the bytes 0x41 0x42 decode to "AB". A non-empty
								// reference ends the loop.
								string product_ref = Encoding.ASCII.GetString(results[productCodeIndex].value);
								produtReference = product_ref;
								if (!string.IsNullOrEmpty(produtReference))
								{
									break;
								}
								else
								{
									i++;
								}
							}
							else if (_isDtrModeEnabled)
							{
								// In recovery mode, an empty product code returns this fixed
								// identifier at once instead of reading again.
								return "ATV6";
							}
						}
					}
					else
					{
						// The attempt counter advances here for a reply without the two-element
						// shape, and above for an empty decoded reference.
						i++;
					}
				}

			}

			return produtReference;
		}

		protected override void DoOneStep()
		{
			if (((DeviceBrick)m_systemDevice).ProtocolManager != null && ((DeviceBrick)m_systemDevice).ProtocolManager.IsInTimeout())
			{
				base.Stop();
			}
		}
	}
}
