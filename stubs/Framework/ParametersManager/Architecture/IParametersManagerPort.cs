// Stand-in for the maker's DTM framework: a device's port to its parameter model.
using System.Collections.Generic;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;

namespace ParametersManager.Architecture
{
    public interface IParametersManagerPort : ArchitectureLayer.GeneratedArchitecture.CommonPorts.IFunctionalPort
    {
        string Id { get; }

        IModel GetModel(string modelId);

        IList<IModel> GetModels();

        /// <summary>The element at a path "MDL#..|CFG#..|PRM#..|ATB#..", or null.</summary>
        IElement GetElement(string path);

        IExtendedAttribute GetAttribute(string path);

        /// <summary>Id of the parameters manager brick behind the port.</summary>
        string PMId { get; }

        /// <summary>Adds a model given as its XML description (a &lt;Model&gt; element), then applies the data buffer if any.</summary>
        void LoadModelFromResource(string modelContent, string modelDataBuffer);
    }
}
