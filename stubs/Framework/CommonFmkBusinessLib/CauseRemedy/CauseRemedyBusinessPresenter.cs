// Stand-in for the maker's DTM framework: the business presenter of a fault's cause-and-remedy panel (a business
// presenter the part derives its own from).
using GUILibraryInterfaces.UIPresenter;

namespace CommonFmkBusinessLib.CauseRemedy
{
    public class CauseRemedyBusinessPresenter : BusinessPresenter
    {
    }
}
