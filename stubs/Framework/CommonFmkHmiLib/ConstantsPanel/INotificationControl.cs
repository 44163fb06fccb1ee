// Stand-in for the maker's DTM framework: a control shown in a notification panel's list (an alarm, a fault, a message).
namespace CommonFmkHmiLib.ConstantsPanel
{
    public interface INotificationControl
    {
        string Id { get; }
    }
}
