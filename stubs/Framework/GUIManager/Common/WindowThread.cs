// Stand-in for the maker's DTM framework: the frame's window thread. What the framework shows or changes on screen (its
// dialog boxes, message and file dialogs, a function's work) runs on the thread of the window the frame names, as under
// a frame: a caller on another thread waits for it. With no window named (or once it is gone), it runs on the caller's
// thread.
using System;
using System.Windows.Forms;

namespace GUIManager.Common
{
    public static class WindowThread
    {
        private static Control window;

        /// <summary>The frame's main window, whose thread runs its message loop; it stops serving once disposed.</summary>
        public static void Use(Control mainWindow)
        {
            window = mainWindow;
            mainWindow.Disposed += (s, e) =>
            {
                if (window == mainWindow) window = null;
            };
        }

        /// <summary>True on a thread other than the window's, while the window serves.</summary>
        public static bool InvokeRequired
        {
            get
            {
                var target = window;
                return target != null && !target.IsDisposed && target.IsHandleCreated && target.InvokeRequired;
            }
        }

        /// <summary>Runs the job on the window's thread and answers its result (its exception is the caller's).</summary>
        public static T Run<T>(Func<T> job)
        {
            var target = window;
            if (!InvokeRequired)
            {
                return job();
            }
            try
            {
                return (T)target.Invoke(job);
            }
            catch (System.Reflection.TargetInvocationException exception) when (exception.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }

        public static void Run(Action job)
        {
            Run<object>(() =>
            {
                job();
                return null;
            });
        }
    }
}
