// Stand-in for the maker's DTM framework: the "please wait" box shown while a long job runs on a device; a small
// borderless WinForms form on its own UI thread, from LaunchWaitDialogBox until CloseWaitDialogBox.
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DD.SysDev.Architecture;

namespace CommonDtmShared.PleaseWaitDialogBox
{
    public class PleaseDialogBoxManager
    {
        private readonly object sync = new object();
        private Form waitForm;

        public PleaseDialogBoxManager(DeviceBrick device)
        {
            Device = device;
        }

        public DeviceBrick Device { get; private set; }

        public void LaunchWaitDialogBox()
        {
            lock (sync)
            {
                if (waitForm != null)
                {
                    return;
                }
                var shown = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    var form = new Form
                    {
                        Text = "Please wait",
                        FormBorderStyle = FormBorderStyle.FixedToolWindow,
                        StartPosition = FormStartPosition.CenterScreen,
                        ClientSize = new Size(260, 60),
                        ShowInTaskbar = false,
                        TopMost = true,
                        ControlBox = false
                    };
                    form.Controls.Add(new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                    form.Shown += (s, e) => shown.Set();
                    waitForm = form;
                    Application.Run(form);
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                shown.WaitOne(5000);
            }
        }

        public void CloseWaitDialogBox()
        {
            Form form;
            lock (sync)
            {
                form = waitForm;
                waitForm = null;
            }
            if (form != null && !form.IsDisposed)
            {
                try
                {
                    form.Invoke(new MethodInvoker(form.Close));
                }
                catch (System.InvalidOperationException)
                {
                    // The form's thread has already ended.
                }
            }
        }
    }
}
