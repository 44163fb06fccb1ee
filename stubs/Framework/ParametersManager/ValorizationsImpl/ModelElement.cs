// Stand-in for the maker's DTM framework (parameter model): a model; its files are encoded and
// decoded by the encoder class each file definition names.
using System;
using System.Collections.Generic;
using System.Linq;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.ValorizationsImpl
{
    public class ModelElement : ContainerElement, IModel
    {
        private readonly List<FileDefinition> files = new List<FileDefinition>();
        private readonly Dictionary<string, FileEncoder> encoders = new Dictionary<string, FileEncoder>();
        private ParametersManagerBrick brick;

        public ModelElement(string id)
            : base(id)
        {
        }

        public override string Prefix { get { return "MDL"; } }

        public override ParametersManagerBrick Brick { get { return brick; } }

        public void SetBrick(ParametersManagerBrick owner)
        {
            brick = owner;
        }

        public IList<FileDefinition> Files { get { return files; } }

        public void AddFile(FileDefinition file)
        {
            files.Add(file);
        }

        public Dictionary<string, string> GetSupportedFileDetails()
        {
            var details = new Dictionary<string, string>();
            foreach (var file in files)
            {
                if (!details.ContainsKey(file.Key)) details[file.Key] = file.Version;
            }
            return details;
        }

        public FileDefinition FindFile(string fileKey, string version)
        {
            return files.FirstOrDefault(f => f.Key == fileKey && (version == null || f.Version == version))
                ?? files.FirstOrDefault(f => f.Key == fileKey);
        }

        public IFileContent GetIFileContent(string fileKey, string version)
        {
            return FindFile(fileKey, version);
        }

        /// <summary>The encoder the file names, created once; null when the class can't be found.</summary>
        public FileEncoder GetEncoder(FileDefinition file)
        {
            if (file == null || string.IsNullOrEmpty(file.EncoderClass)) return null;
            if (!encoders.TryGetValue(file.EncoderClass, out var encoder))
            {
                var type = Type.GetType(file.EncoderClass, false);
                encoder = type == null ? null : (FileEncoder)Activator.CreateInstance(type);
                encoders[file.EncoderClass] = encoder;
            }
            if (encoder != null && brick?.Kernel != null) encoder.Kernel = brick.Kernel;
            return encoder;
        }

        public Dictionary<Parameter, Dictionary<string, Parameter>> GetLinkedParametersWithCustomAttribute()
        {
            var links = new Dictionary<Parameter, Dictionary<string, Parameter>>();
            foreach (var parameter in AllParameters(this))
            {
                foreach (var link in parameter.LinkedAttributes)
                {
                    if (!(GetChild(link.Value) is Parameter linked)) continue;
                    if (!links.TryGetValue(parameter, out var attributes)) links[parameter] = attributes = new Dictionary<string, Parameter>();
                    attributes[link.Key] = linked;
                }
            }
            return links;
        }

        private static IEnumerable<Parameter> AllParameters(Element element)
        {
            foreach (var child in element.Children)
            {
                if (child is Parameter parameter) yield return parameter;
                else if (child is ContainerElement container) foreach (var inner in AllParameters(container)) yield return inner;
            }
        }

        public byte[] GetFileContent(string fileKey, string version)
        {
            return GetFileContent(fileKey, version, string.Empty);
        }

        public bool SetFileContent(string fileKey, string version, byte[] data)
        {
            return SetFileContent(fileKey, version, data, string.Empty, string.Empty);
        }

        public byte[] GetFileContent(string fileKey, string version, string confName, params object[] arguments)
        {
            var file = FindFile(fileKey, version);
            var encoder = GetEncoder(file);
            return encoder?.EncodeContent(file, confName ?? string.Empty, arguments ?? new object[0]);
        }

        public bool SetFileContent(string fileKey, string version, byte[] data, string confName, string currentUsecase)
        {
            var file = FindFile(fileKey, version);
            var encoder = GetEncoder(file);
            if (encoder == null || !encoder.CanWriteData(file, data)) return false;
            encoder.WriteInFile(file, data, confName ?? string.Empty, currentUsecase ?? string.Empty);
            return true;
        }

        public TypeOfDatasetChange ValidateFileContent(string fileKey, string version, byte[] data, string confName)
        {
            var file = FindFile(fileKey, version);
            var encoder = GetEncoder(file);
            return encoder == null ? TypeOfDatasetChange.NoChange : encoder.ValidateFileContent(file, data, confName ?? string.Empty);
        }
    }
}
