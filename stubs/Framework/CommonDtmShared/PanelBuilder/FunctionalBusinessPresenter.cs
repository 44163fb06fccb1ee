// Stand-in for the maker's shared DTM panels: the business presenter of a functional panel
// (information, settings), linking its HMI ids to model elements through the Linker.
using GUILibraryInterfaces.UIPresenter;

namespace CommonDtmShared.PanelBuilder
{
    public class FunctionalBusinessPresenter : BusinessPresenter
    {
    }
}
