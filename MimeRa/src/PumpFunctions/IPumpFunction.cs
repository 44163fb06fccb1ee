using System;
using System.ComponentModel;

namespace MimeRa.PumpFunctions
{
    /// <summary>
    /// A pump function page shown in the pump functions panel: the panel's home, discard and
    /// commit buttons follow the page's state (ButtonStatusUpdateEvent) and call the page back;
    /// the page asks the panel to close it through ClosePanel.
    /// </summary>
    public interface IPumpFunction
    {
        event EventHandler<EventArgs> ButtonStatusUpdateEvent;
        event EventHandler<CancelEventArgs> ClosePanel;

        bool HomeEnabled { get; set; }
        bool DiscardEnabled { get; set; }
        bool CommitEnabled { get; set; }
        bool DiscardVisible { get; set; }
        bool CommitVisible { get; set; }
        bool HomeVisible { get; set; }

        void OnCommitClick();
        void OnDiscardClick();
        void OnHomeClick();
    }
}
