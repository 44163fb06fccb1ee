// Stand-in for the maker's DTM framework: the business presenter of an operate panel, which builds its business model
// (InitializeBusinessModel) when the GUI manager initializes it.
namespace Operate.Model
{
    public abstract class BusinessPresenter : GUILibraryInterfaces.UIPresenter.BusinessPresenter
    {
        public BusinessModel Model { get; private set; }

        public abstract BusinessModel InitializeBusinessModel();

        public override bool InitializePresenter(string id)
        {
            bool result = base.InitializePresenter(id);
            Model = InitializeBusinessModel();
            return result && Model != null;
        }

        public override bool ReleasePresenter()
        {
            Model = null;
            return base.ReleasePresenter();
        }
    }
}
