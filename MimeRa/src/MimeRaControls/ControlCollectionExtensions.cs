using System.Windows.Forms;

namespace MimeRaControls
{
    /// <summary>The disposal of the controls a panel replaces with new ones.</summary>
    internal static class ControlCollectionExtensions
    {
        /// <summary>
        /// Disposes every control of the collection, the last first; a disposed control leaves the
        /// collection, so it ends empty.
        /// </summary>
        internal static void DisposeAll(this Control.ControlCollection controls)
        {
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                controls[i].Dispose();
            }
        }
    }
}
