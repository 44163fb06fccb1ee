using System;
using ParametersManager.Valorizations.Attributes;

namespace ValteLix.Identification
{
    /// <summary>
    /// The DTM's own compatibility data: the drive device's parameter model (RAM) holds one parameter per entry of
    /// <see cref="CompatibilityEnum"/>; their values, in that order, as big-endian words, are what the drive reports
    /// in its compatibility object (144). An entry the model lacks counts as 0.
    /// </summary>
    public partial class IdentificationTools
    {
        private byte[] getDeviceCompatDatas()
        {
            var kernel = (_deviceBrick as ArchitectureLayer.Architecture.IArchitectureElement)?.Kernel;
            if (_neraParametersManagerBrick == null && kernel != null)
            {
                _neraParametersManagerBrick = kernel.ElementsProvider.GetElement<CommonDtmComponent.CommonDtmParameterManager.DtmParameterManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            }
            var names = Enum.GetNames(typeof(CompatibilityEnum));
            var compatData = new byte[names.Length * 2];
            for (int i = 0; i < names.Length; i++)
            {
                ushort value = 0;
                IAttribute attribute = _neraParametersManagerBrick?.parameterManagerPort?.GetAttribute(MDL_path + "PRM#" + names[i] + ATB_Value);
                if (attribute != null)
                {
                    ushort.TryParse(attribute.AsString(), out value);
                }
                compatData[i * 2] = (byte)(value >> 8);
                compatData[i * 2 + 1] = (byte)value;
            }
            return compatData;
        }
    }
}
