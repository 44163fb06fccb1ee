/*
 * Specializes the parameter-based file encoder with this configuration's byte position and size
 * types, and reports a fixed item count.
 */
using System.Collections.Generic;
using CfgHmiConfigurationsNameVar;
using GaldeTra;
using ParametersManager.Valorizations.Files;

namespace CfgHmiConfigurationsNameVarFileEncoder
{
	public class CfgHmiConfigurationsNameVarEncoder : ParamBasedVarFilesEncoder<CfgHmiConfigurationsNameVarBytePosition, CfgHmiConfigurationsNameVarByteSize>
	{
		private const ushort NumberOfItemsInFile = 4;

		/// <summary>
		/// The element list is ignored, so the result stays four whether it is empty, null or
		/// longer.
		/// </summary>
		protected override ushort GetNumberOfItemsInTheFile(IList<FileContentElement> fileContentElements)
		{
			return NumberOfItemsInFile;
		}
	}
}
