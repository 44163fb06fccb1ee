// Stand-in for the maker's DTM framework: the state of the device view's tabs (by device and tab page id):
// enabled, visible, and each device's active tab, which the frame shows.
using System;
using System.Collections.Generic;

namespace DeviceView.TabsPanel
{
    public class TabsState
    {
        private readonly HashSet<string> disabled = new HashSet<string>();
        private readonly HashSet<string> hidden = new HashSet<string>();
        private readonly Dictionary<string, string> active = new Dictionary<string, string>();

        /// <summary>Raised when a tab is enabled, shown, hidden or activated.</summary>
        public event EventHandler Changed;

        public bool IsEnabled(string device, string tab) { lock (this) return !disabled.Contains(device + "/" + tab); }

        public bool IsVisible(string device, string tab) { lock (this) return !hidden.Contains(device + "/" + tab); }

        public string ActiveTab(string device) { lock (this) return active.TryGetValue(device ?? string.Empty, out var tab) ? tab : null; }

        internal void Set(HashSet<string> off, string device, string tab, bool on)
        {
            lock (this)
            {
                if (on) off.Remove(device + "/" + tab); else off.Add(device + "/" + tab);
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void Enable(string device, string tab, bool on) { Set(disabled, device, tab, on); }

        internal void Show(string device, string tab, bool on) { Set(hidden, device, tab, on); }

        internal void Activate(string device, string tab)
        {
            lock (this) active[device ?? string.Empty] = tab;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
