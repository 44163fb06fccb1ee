// Stand-in for the frame application (a host program): the program's start.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Frame
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            var application = new FrameApplication().Load();
            var window = new MainForm(application);
            // What the framework shows runs on the window's thread; an exception of a window's event is reported and the frame
            // goes on (so does a thread's, which the runtime's legacy policy in App.config leaves running).
            GUIManager.Common.WindowThread.Use(window);
            ThreadExceptionEventHandler onException = (s, e) => window.ReportException(e.Exception);
            UnhandledExceptionEventHandler onThreadException = (s, e) => window.ReportException(e.ExceptionObject as Exception);
            Application.ThreadException += onException;
            AppDomain.CurrentDomain.UnhandledException += onThreadException;
            try
            {
                Application.Run(window);
            }
            finally
            {
                Application.ThreadException -= onException;
                AppDomain.CurrentDomain.UnhandledException -= onThreadException;
            }
        }
    }
}
