/*
 * Supplies a business presenter whose business model is a new DrarovoOperateModel built with this
 * presenter.
 */
using Operate.Model;

namespace CalbeNor.Operate
{
    public class DrarovoOperateBusinessPresenter : BusinessPresenter
    {
        public override BusinessModel InitializeBusinessModel()
        {
            return new DrarovoOperateModel(this);
        }
    }
}
