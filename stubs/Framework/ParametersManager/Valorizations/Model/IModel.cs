// Stand-in for the maker's DTM framework (parameter model): a model: configurations, groups and parameters, and the
// files its encoders write from them.
using System.Collections.Generic;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Model
{
    public interface IModel : IElement
    {
        IConfiguration GetConfiguration(string id);

        IList<IConfiguration> GetConfigurations();

        IGroup GetGroup(string id);

        IList<IGroup> GetGroups();

        IExtendedAttribute GetAttribute(string id);

        /// <summary>File keys and their version, as the model's file definitions give them.</summary>
        Dictionary<string, string> GetSupportedFileDetails();

        IFileContent GetIFileContent(string fileKey, string version);

        /// <summary>Each parameter that has attributes linked to another parameter's: attribute id and the parameter it follows.</summary>
        Dictionary<Parameter, Dictionary<string, Parameter>> GetLinkedParametersWithCustomAttribute();

        byte[] GetFileContent(string fileKey, string version);

        byte[] GetFileContent(string fileKey, string version, string confName, params object[] arguments);

        bool SetFileContent(string fileKey, string version, byte[] data);

        bool SetFileContent(string fileKey, string version, byte[] data, string confName, string currentUsecase);

        TypeOfDatasetChange ValidateFileContent(string fileKey, string version, byte[] data, string confName);
    }
}
