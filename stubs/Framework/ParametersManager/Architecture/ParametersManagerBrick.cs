// Stand-in for the maker's DTM framework: a parameters manager brick, holding the parameter
// models its configuration document in data/ParametersManagers/ names, and serving them to its
// device through its port (ParametersManager or, for an "ExtraData" brick, ExtraDataParametersManager).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Environment.ApplicationContext;
using ParametersManager.Valorizations.Model;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Architecture
{
    public class ParametersManagerBrick : ArchitectureElement, IParametersManagerPort
    {
        private readonly List<ModelElement> models = new List<ModelElement>();

        /// <summary>The brick is its own port's owner when used as a port.</summary>
        ArchitectureLayer.Architecture.IArchitectureElement ArchitectureLayer.GeneratedArchitecture.CommonPorts.IFunctionalPort.Owner { get { return this; } }

        /// <summary>For subclasses created without their context: <see cref="Initialize"/> loads them.</summary>
        public ParametersManagerBrick()
            : base(null, null)
        {
        }

        public ParametersManagerBrick(string id, IKernel kernel)
            : base(id, kernel)
        {
            Initialize(kernel, id, null);
        }

        public ParametersManagerBrick(IDeviceBrick owner, IKernel kernel, string id)
            : base(id, kernel)
        {
            Initialize(kernel, id, owner);
        }

        public IDeviceBrick OwnerDevice { get; private set; }

        private IParametersManagerPort port;

        /// <summary>The port the owner device gets; the brick itself unless a subclass gives another.</summary>
        public virtual IParametersManagerPort Port { get { return port ?? this; } }

        public bool IsLoaded { get; private set; }

        /// <summary>The port under the name the code also uses.</summary>
        public IParametersManagerPort parameterManagerPort { get { return Port; } protected set { port = value; } }

        /// <summary>Sets the brick's context, loads its configuration document and models, and sets its device's port.</summary>
        public virtual void Initialize(IKernel kernel, string id, IDeviceBrick owner)
        {
            Id = id;
            Kernel = kernel;
            OwnerDevice = owner;
            ApplicationContextManager.Kernel = kernel;
            Load();
            if (owner is DeviceBrick device)
            {
                if (id != null && id.Contains(".ExtraData.")) device.ExtraDataParametersManager = Port;
                else device.ParametersManager = Port;
            }
        }

        /// <summary>data/ParametersManagers/&lt;brick id without the domain, '#' as '.'&gt;.xml</summary>
        public virtual string ConfigurationFilePath
        {
            get
            {
                var name = Id ?? string.Empty;
                var domain = Kernel?.DomainId + "#";
                if (Kernel != null && name.StartsWith(domain, StringComparison.Ordinal)) name = name.Substring(domain.Length);
                else if (name.StartsWith("DRAROVO#", StringComparison.Ordinal)) name = name.Substring(8);
                return Kernel?.GetFullAbsoluteDataPath(Path.Combine("ParametersManagers", name.Replace('#', '.') + ".xml"));
            }
        }

        public void Load()
        {
            if (IsLoaded) return;
            var path = ConfigurationFilePath;
            if (path == null || !File.Exists(path)) return;
            var document = new XmlDocument();
            document.Load(path);
            DoLoadConfiguration(document);
            // Once the whole configuration is read (a subclass reads its own nodes too), the
            // models it names are loaded, then the saved data.
            if (document.DocumentElement != null)
            {
                foreach (XmlElement model in document.DocumentElement.SelectNodes("Model"))
                {
                    var file = model.GetAttribute("file");
                    LoadModelFromResource(Id, Kernel.GetFullAbsoluteDataPath(file), null);
                }
                foreach (XmlElement data in document.DocumentElement.SelectNodes("Data"))
                {
                    LoadingData(data);
                }
            }
            IsLoaded = true;
        }

        /// <summary>
        /// Reads the configuration document; the models it names (&lt;Model file="Models/X.xml"/&gt;)
        /// and the saved data (&lt;Data&gt;) are loaded by <see cref="Load"/> after it.
        /// </summary>
        protected virtual void DoLoadConfiguration(XmlDocument configDocument)
        {
        }

        /// <summary>Reads the model file, then applies the data buffer (a &lt;Data&gt; document) when one is given.</summary>
        public virtual void LoadModelFromResource(string moduleId, string modelBufferFilePath, string modelDataBuffer)
        {
            var model = ModelLoader.Load(XDocument.Load(modelBufferFilePath).Root);
            AddModel(model);
            if (!string.IsNullOrEmpty(modelDataBuffer))
            {
                var data = new XmlDocument();
                data.LoadXml(modelDataBuffer);
                LoadingData(data.DocumentElement);
            }
        }

        public string PMId { get { return Id; } }

        /// <summary>Adds the model its XML text (a &lt;Model&gt; element) describes, then applies the data buffer if any.</summary>
        public void LoadModelFromResource(string modelContent, string modelDataBuffer)
        {
            AddModel(ModelLoader.Load(XElement.Parse(modelContent)));
            if (!string.IsNullOrEmpty(modelDataBuffer))
            {
                var data = new XmlDocument();
                data.LoadXml(modelDataBuffer);
                LoadingData(data.DocumentElement);
            }
        }

        public void AddModel(ModelElement model)
        {
            model.SetBrick(this);
            models.RemoveAll(m => m.Id == model.Id);
            models.Add(model);
        }

        /// <summary>Applies saved values: &lt;Value path="MDL#..|..|ATB#Value" value="..."/&gt;.</summary>
        protected virtual void LoadingData(XmlElement dataElement)
        {
            foreach (XmlElement value in dataElement.SelectNodes("Value"))
            {
                GetAttribute(value.GetAttribute("path"))?.ChangeFromString(this, value.GetAttribute("value"), false);
            }
        }

        protected virtual void Releasing()
        {
        }

        public IModel GetModel(string modelId)
        {
            if (modelId != null && modelId.StartsWith("MDL#", StringComparison.Ordinal)) modelId = modelId.Substring(4);
            return models.FirstOrDefault(m => string.Equals(m.Id, modelId, StringComparison.OrdinalIgnoreCase));
        }

        public IList<IModel> GetModels()
        {
            return models.Cast<IModel>().ToList();
        }

        /// <summary>The element at "MDL#Model|...", also given with this brick's id in front ("NERA#...|MDL#...").</summary>
        public IElement GetElement(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            var start = path.IndexOf("MDL#", StringComparison.Ordinal);
            if (start < 0) return null;
            path = path.Substring(start + 4);
            var bar = path.IndexOf('|');
            var model = GetModel(bar < 0 ? path : path.Substring(0, bar)) as ModelElement;
            if (model == null) return null;
            return bar < 0 ? model : model.GetChild(path.Substring(bar + 1));
        }

        public IExtendedAttribute GetAttribute(string path)
        {
            return GetElement(path) as IExtendedAttribute;
        }

        /// <summary>The element a full path names: the brick's id, "|", then the path in the brick.</summary>
        public static IElement GetElementFromFullPath(IKernel kernel, string fullPath)
        {
            var start = fullPath?.IndexOf("|MDL#", StringComparison.Ordinal) ?? -1;
            if (kernel == null || start < 0) return null;
            var brick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(fullPath.Substring(0, start));
            return brick?.GetElement(fullPath.Substring(start + 1));
        }
    }
}
