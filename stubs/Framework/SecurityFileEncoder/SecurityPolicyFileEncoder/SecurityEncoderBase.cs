// Stand-in for the maker's DTM framework: base of the encoders of a security policy dataset file.
// The policy is the CALSecurityPolicyParameters parameter at SecurityPolicyParameterPath in the
// drive's device model; the dataset holds the slot, then each policy attribute whose applied value
// differs from its default (id and value as text), then a CRC-32:
//   [slot][count] { [id length][id (ASCII)][value length][value (UTF-8)] }* [CRC-32 of all before]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ArchitectureLayer.SecureCommunication;
using CommonParameterTemplates;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Files;
using ParametersManager.ValorizationsImpl;

namespace SecurityFileEncoder.SecurityPolicyFileEncoder
{
    public abstract class SecurityEncoderBase : FileEncoder
    {
        private const string DeviceParametersManagerId = "NERA#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>Path of the policy parameter in the device model ("MDL#DeviceParameters|CFG#..|PRM#..").</summary>
        protected abstract string SecurityPolicyParameterPath { get; }

        /// <summary>The slot (port) the dataset is for.</summary>
        protected abstract SlotId SlotId { get; }

        /// <summary>The policy parameter to encode; null when the model has none.</summary>
        protected virtual CALSecurityPolicyParameters GetSecurityPolicyCustomParameter()
        {
            var brick = kernel?.ElementsProvider.GetElement<ParametersManagerBrick>(DeviceParametersManagerId);
            return brick?.GetElement(SecurityPolicyParameterPath) as CALSecurityPolicyParameters;
        }

        public override byte[] EncodeContent(IFileContent fileToEncode, string confName)
        {
            var parameter = GetSecurityPolicyCustomParameter();
            if (parameter == null) return null;
            var data = new List<byte> { (byte)SlotId, 0 };
            byte count = 0;
            foreach (var attribute in parameter.GetAttributes().Values.OfType<AttributeElement>())
            {
                var applied = attribute.PersistedValueAsString();
                if (applied == attribute.DataType.Format(attribute.DefaultValue)) continue;
                var id = Encoding.ASCII.GetBytes(attribute.Id);
                var value = Encoding.UTF8.GetBytes(applied);
                data.Add((byte)id.Length);
                data.AddRange(id);
                data.Add((byte)value.Length);
                data.AddRange(value);
                count++;
            }
            data[1] = count;
            data.AddRange(new byte[4]);
            var file = data.ToArray();
            Array.Copy(CheckCRC.CRC32.ComputeCRC(file), 0, file, file.Length - 4, 4);
            return file;
        }

        /// <summary>A dataset for this slot whose CRC-32 matches.</summary>
        public override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
            if (fileData == null || fileData.Length < 6 || fileData[0] != (byte)SlotId) return false;
            return CheckCRC.CRC32.ComputeCRC(fileData).SequenceEqual(fileData.Skip(fileData.Length - 4));
        }

        /// <summary>Sets and applies each policy attribute the dataset holds.</summary>
        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            var parameter = GetSecurityPolicyCustomParameter();
            if (parameter == null || fileData == null || fileData.Length < 6) return;
            var index = 2;
            for (int entry = 0; entry < fileData[1] && index < fileData.Length - 4; entry++)
            {
                var id = Encoding.ASCII.GetString(fileData, index + 1, fileData[index]);
                index += 1 + fileData[index];
                var value = Encoding.UTF8.GetString(fileData, index + 1, fileData[index]);
                index += 1 + fileData[index];
                parameter.SetAttributeValue(id, value);
            }
            parameter.ApplyAttributeChanges();
        }

        public override TypeOfDatasetChange ValidateFileContent(IFileContent fileToEncode, byte[] fileData, string configName)
        {
            return TypeOfDatasetChange.NoChange;
        }
    }
}
