// Stand-in for the maker's DTM framework: the business presenter of the "My Device" panel; the
// drive's subclass answers its requests (export topology, ...).
using GUILibraryInterfaces.UIPresenter;

namespace GUIDeviceLibrary.MyDevice
{
    public class MyDeviceBusinessPresenter : BusinessPresenter
    {
    }
}
