/*
 * Specializes the generic parameter-based encoder for this file's byte position and size types,
 * and reports a fixed item count of two.
 */
using System.Collections.Generic;
using CfgHmiLastModifiedParamVar;
using GaldeTra;
using ParametersManager.Valorizations.Files;

namespace CfgHmiLastModifiedParamVarFileEncoder
{
    public class CfgHmiLastModifiedParamVarEncoder : ParamBasedVarFilesEncoder<CfgHmiLastModifiedParamVarBytePosition, CfgHmiLastModifiedParamVarByteSize>
    {
        private const ushort NumberOfItemsInFile = 2;

        /// <summary>
        /// The element list is never read, so the count stays two even when the list is empty or
        /// null.
        /// </summary>
        protected override ushort GetNumberOfItemsInTheFile(IList<FileContentElement> fileContentElements)
        {
            return NumberOfItemsInFile;
        }
    }
}
