// Stand-in for the maker's DTM framework (parameter model): an element of a parameter model (model, configuration,
// group, parameter, attribute, property), addressed by "MDL#..|CFG#..|PRM#..|ATB#..|PPT#.." paths.
namespace ParametersManager.Valorizations
{
    public interface IElement
    {
        string Id { get; }

        IElement Parent { get; }

        /// <summary>Path of the element inside its parameters manager, e.g. "MDL#X|CFG#Y|PRM#Z|ATB#Value".</summary>
        string Path { get; }

        /// <summary>Id of the parameters manager brick that holds the element.</summary>
        string PMId { get; }

        /// <summary>The element at a path relative to this one ("CFG#A|PRM#B|ATB#Value"), or null.</summary>
        IElement GetChild(string relativePath);
    }
}
