using System;
using System.Threading;
using System.Windows.Forms;

namespace Nera.Tests
{
    internal static class DialogBoxes
    {
        /// <summary>Once the control <paramref name="find"/> looks for is shown, runs <paramref name="act"/> on it on its own
        /// thread (a dialog box runs its own message loop), as the user would; looks every 50 ms until disposed. A dialog box is
        /// shown (visible) once its modal loop runs: closed before, it would be disposed, and its loop would never end.</summary>
        public static IDisposable ActOnce(Func<Control> find, Action<Control> act)
        {
            var done = 0;
            return new System.Threading.Timer(state =>
            {
                Control found;
                // The forms change on their own thread meanwhile: a look that meets a change waits for the next tick.
                try { found = find(); }
                catch (InvalidOperationException) { return; }
                if (found == null || !found.Visible || Interlocked.Exchange(ref done, 1) == 1) return;
                try
                {
                    found.BeginInvoke((Action)(() => act(found)));
                }
                catch (InvalidOperationException)
                {
                    done = 0;   // closed meanwhile: the next tick looks again
                }
            }, null, 50, 50);
        }
    }
}
