// The preset settings file (ConfPreset.ini): the encoder the device model's file "PresetDataFileEncoder" names
// (PresetSettingPg2BusinessPresenter exports and imports it, downloads it to the drive as
// Proc:/Drive/Preset/ConfPreset.ini; JalteMex's upload reads it back). Its two items are the preset parameter group and
// the configuration its parameters come from; the file holds a [Preset] section with one "code=preset value" line
// per parameter of the group (the value is the parameter's Conf0Value).
using System;
using System.Linq;
using System.Text;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Groups;

namespace ZalreRel.Services.PresetSetting
{
    public class PresetDataFileEncoder : FileEncoder
    {
        private const string Section = "[Preset]";
        private const string PresetValue = "Conf0Value";

        public override byte[] EncodeContent(IFileContent fileToEncode)
        {
            var text = new StringBuilder(Section + "\r\n");
            var group = fileToEncode.GetContent().FirstOrDefault()?.GetElement() as IGroup;
            foreach (var parameter in group?.GetParameters() ?? Enumerable.Empty<ParametersManager.Valorizations.Parameters.IParameter>())
            {
                text.Append(parameter.Id).Append('=').Append(parameter.GetAttribute(PresetValue)?.AsString()).Append("\r\n");
            }
            return Encoding.ASCII.GetBytes(text.ToString());
        }

        public override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
            return fileData != null && Encoding.ASCII.GetString(fileData).TrimStart().StartsWith(Section, StringComparison.Ordinal);
        }

        /// <summary>Each line's parameter joins the preset group (if not in it yet) with the line's preset value.</summary>
        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData)
        {
            var content = fileToEncode.GetContent();
            var group = content.FirstOrDefault()?.GetElement() as IGroup;
            var configuration = content.Skip(1).FirstOrDefault()?.GetElement() as IConfiguration;
            foreach (var line in Encoding.ASCII.GetString(fileData).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
            {
                var pair = line.Split(new[] { '=' }, 2);
                var parameter = pair.Length == 2 ? configuration?.GetParameter(pair[0].Trim()) : null;
                if (parameter == null || group == null)
                {
                    continue;
                }
                if (group.GetParameters().All(p => p.Id != parameter.Id))
                {
                    group.AddParameter(parameter, parameter.Id);
                }
                parameter.GetAttribute(PresetValue)?.ChangeFromString(this, pair[1].Trim(), true);
            }
        }
    }
}
