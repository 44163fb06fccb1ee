// Stand-in for the maker's DTM framework: the business model of an operate panel, owned by its business presenter.
namespace Operate.Model
{
    public class BusinessModel
    {
        public BusinessModel(BusinessPresenter presenter)
        {
            Presenter = presenter;
        }

        public BusinessPresenter Presenter { get; private set; }
    }
}
