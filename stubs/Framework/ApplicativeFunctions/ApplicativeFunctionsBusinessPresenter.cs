// Stand-in for the maker's DTM framework: the business presenter of the applicative functions panel (the tree of the
// drive's functions); a "SELECT_NODE" property set on it selects a node of that tree.
using GUIDeviceLibrary.SketchView;

namespace ApplicativeFunctions
{
    public class ApplicativeFunctionsBusinessPresenter : SketchViewBaseBusinessPresenter
    {
    }
}
