// Stand-in for the maker's DTM framework: the business presenter of the parameter list screen (the tree of the drive's
// parameter groups and the grid of their parameters): it reaches the drive's parameter model (DeviceModel) the list shows.
using GUIDeviceLibrary.SketchView;

namespace GUIDeviceLibrary.TreeViewScreen
{
    public class ParameterListBusinessPresenter : SketchViewBaseBusinessPresenter
    {
    }
}
