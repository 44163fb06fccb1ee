// Stand-in for the frame application (a host program): the program's start.
using System;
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
            Application.Run(new MainForm(application));
        }
    }
}
