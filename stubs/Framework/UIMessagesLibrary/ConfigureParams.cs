// Stand-in for the maker's DTM framework (UI messages): an entry of the tree of parameters a "configure parameters"
// dialog box shows and returns: a group node with its child parameter nodes, or a parameter (its id and label).
using System.Collections.Generic;

namespace UIMessagesLibrary
{
    public class ConfigureParams
    {
        /// <summary>The text of the node (group name, or "mnemonic : label").</summary>
        public string Node { get; set; }

        /// <summary>The parameter's id; null for a group node.</summary>
        public string ParamId { get; set; }

        public bool IsParentNode { get; set; }

        /// <summary>The parameters of a group node.</summary>
        public List<ConfigureParams> ChileNodes { get; set; }
    }
}
