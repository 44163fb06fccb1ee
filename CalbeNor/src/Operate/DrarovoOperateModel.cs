using Operate.Model;

namespace CalbeNor.Operate
{
    /// <summary>
    /// Business model of the drive's operate panel, linked back to the presenter that owns it.
    /// </summary>
    public class DrarovoOperateModel : BusinessModel
    {
        public DrarovoOperateModel(BusinessPresenter presenter)
            : base(presenter)
        {
        }
    }
}
