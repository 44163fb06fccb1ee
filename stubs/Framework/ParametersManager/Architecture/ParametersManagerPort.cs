// Stand-in for the maker's DTM framework (parameter model): a port to a parameters manager brick, owned by an
// element (a device); answers with the brick's models and elements.
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;

namespace ParametersManager.Architecture
{
    public class ParametersManagerPort : IParametersManagerPort
    {
        public ParametersManagerPort(ParametersManagerBrick parametersManagerBrick, IArchitectureElement portOwner)
        {
            ParametersManagerBrick = parametersManagerBrick;
            PortOwner = portOwner;
        }

        public ParametersManagerBrick ParametersManagerBrick { get; }

        public IArchitectureElement PortOwner { get; }

        /// <summary>The port's owner, as a functional port.</summary>
        IArchitectureElement ArchitectureLayer.GeneratedArchitecture.CommonPorts.IFunctionalPort.Owner { get { return PortOwner; } }

        public string Id { get { return ParametersManagerBrick.Id; } }

        public string PMId { get { return ParametersManagerBrick.Id; } }

        public void LoadModelFromResource(string modelContent, string modelDataBuffer)
        {
            ParametersManagerBrick.LoadModelFromResource(modelContent, modelDataBuffer);
        }

        public IModel GetModel(string modelId)
        {
            return ParametersManagerBrick.GetModel(modelId);
        }

        public IList<IModel> GetModels()
        {
            return ParametersManagerBrick.GetModels();
        }

        public IElement GetElement(string path)
        {
            return ParametersManagerBrick.GetElement(path);
        }

        public IExtendedAttribute GetAttribute(string path)
        {
            return ParametersManagerBrick.GetAttribute(path);
        }
    }
}
