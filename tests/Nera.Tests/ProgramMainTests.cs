/*
 * Tests that run the real Program.Main on a background STA thread and act on its MainForm from the
 * test thread. Every control access on that window goes through Invoke or BeginInvoke. WaitFor
 * polls for up to 20 s through Look, which treats an InvalidOperationException from enumerating
 * forms that change meanwhile as "not found yet". Start closes the window with BeginInvoke and
 * waits for the program thread to end. The last three tests instead create a MainForm on the test
 * thread and run its entries directly.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DD.FM.Architecture;
using Frame;
using GUILibraryInterfaces.DialogBox;
using NeraDriveFunctionsPanels.Personalisation;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class ProgramMainTests
    {
        /// <summary>The program's start (Program.Main, its message loop on a thread of its own); the test acts on its window, then closes it.</summary>
        private static void Start(Action<MainForm> test)
        {
            // IsBackground keeps a hung message loop from holding the test process open; WinForms
            // needs an STA thread.
            var program = new Thread(Program.Main) { IsBackground = true };
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // Waiting until the handle exists and the form is visible makes later Invoke calls on
            // the window valid.
            var window = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible));
            try
            {
                test(window);
                // The program thread must still be alive, so its message loop did not end during
                // the test.
                Assert.True(program.IsAlive);
            }
            finally
            {
                // BeginInvoke does not block the test thread on the close; Join then waits up to
                // 20 s for Program.Main to return.
                window.BeginInvoke((Action)window.Close);
                Assert.True(program.Join(20000));
            }
        }

        private static T WaitFor<T>(Func<T> found) where T : class
        {
            T result = null;
            // At most 400 × 50 ms, about 20 s.
            for (int i = 0; i < 400 && (result = Look(found)) == null; i++) Thread.Sleep(50);
            Assert.NotNull(result);
            return result;
        }

        /// <summary>The forms change on their thread meanwhile: a look that meets a change looks again.</summary>
        private static T Look<T>(Func<T> found) where T : class
        {
            // Enumerating OpenForms while the other thread opens or closes a form can throw
            // InvalidOperationException.
            try { return found(); }
            catch (InvalidOperationException) { return null; }
        }

        private static void Click(MainForm window, string text)
        {
            // The item is looked up on the window's thread among the first-level drop-down items
            // of each menu.
            var item = (ToolStripMenuItem)window.Invoke((Func<ToolStripMenuItem>)(() => window.MainMenu.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text)));
            // The entries follow the DTM's functions, which the drive's state enables a moment after the start.
            WaitFor(() => (bool)window.Invoke((Func<bool>)(() => item.Enabled)) ? item : null);
            // BeginInvoke because the click may open a modal box; Invoke would block the test
            // thread until that box closed.
            window.BeginInvoke((Action)item.PerformClick);
        }

        /// <summary>Closes a dialog box as its user does, then waits for its modal loop to end (the box's window goes then):
        /// the window closed inside that loop would not end the program's loop.</summary>
        private static void Close(MainForm window, Form box)
        {
            window.Invoke((Action)box.Close);
            // Polls until the box's handle is gone, which marks the end of its modal loop.
            WaitFor(() => box.IsHandleCreated ? null : box);
        }

        /// <summary>Whether a form runs on the window's thread (asked on the window's thread).</summary>
        private static bool OnWindowThread(MainForm window, Form form)
        {
            // InvokeRequired is false on the window's thread exactly when the form was created on
            // that same thread.
            return (bool)window.Invoke((Func<bool>)(() => !form.InvokeRequired));
        }

        [Fact]
        public void TheFunctionsDialogBoxesAndTheirMessageBoxesRunOnTheMainWindowsThread()
        {
            var target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Thread saveDialogThread = null;
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "SaveFileDialog") return null;
                // Records the thread that asked for the Save dialog's answer, to compare with the
                // window's thread later.
                saveDialogThread = Thread.CurrentThread;
                ((FileDialogSettings)data[0]).SelectedFile = target;
                return new object[] { 1, data[0] };
            };
            try
            {
                Start(window =>
                {
                    Click(window, "HMI personalisation");
                    var screen = WaitFor(() => Application.OpenForms.Cast<Form>().SelectMany(All).OfType<NeraPersonalisationScreen>().FirstOrDefault(s => s.Visible)).FindForm();
                    Assert.True(OnWindowThread(window, screen));
                    Close(window, screen);

                    // The export: its Save dialog, then ElveVia's own warning (minizip's hash check) on the window's thread; its end
                    // shows in the status strip (a later message may replace it at once, so each change is seen).
                    var exported = new ManualResetEventSlim();
                    // The handler is attached through Invoke, on the window's thread.
                    window.Invoke((Action)(() => window.MessageLabel.TextChanged += (s, e) =>
                    {
                        if (window.MessageLabel.Text.StartsWith("ExportService: ")) exported.Set();
                    }));
                    Click(window, "Export configuration file");
                    var warning = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == CommonDtmShared.Common.Utilities.Warning_Title && f.Visible));
                    Assert.True(OnWindowThread(window, warning));
                    // The Save dialog's answer was requested on the window's thread.
                    Assert.Same(window.Invoke((Func<Thread>)(() => Thread.CurrentThread)), saveDialogThread);
                    Close(window, warning);
                    // Waits up to 20 s for the export's status message.
                    Assert.True(exported.Wait(20000));
                });
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
            // The chosen target file is expected not to exist after the export.
            Assert.False(System.IO.File.Exists(target));
        }

        [Fact]
        public void TheOnlineCompareGridChangesItsRowsOnItsOwnThreadOnly()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                // The panel is opened before the window is shown, so its grid exists before any
                // window handle does.
                var panel = application.OpenPanel(application.Panels.First(p => p.Id == "OnlineCompare"));
                var view = panel.Controls.OfType<ExtGUILibrary.Controls.Syncfusion.ExtPSGridGrouping.ExtPSGridGrouping>().Single().Controls.OfType<DataGridView>().Single();
                var threads = new System.Collections.Concurrent.ConcurrentBag<Thread>();
                // Records the thread of every row change in the grid.
                view.RowsAdded += (s, e) => threads.Add(Thread.CurrentThread);
                view.RowsRemoved += (s, e) => threads.Add(Thread.CurrentThread);

                // The compare service marks ACC different on its thread while the panel's window does not exist yet; the window then opens.
                var acc = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM").GetParameter("ACC");
                // The change comes from another thread and is joined (5 s at most) before the
                // window appears.
                var compare = new Thread(() => acc.GetAttribute("IsDifferentFromValue").ChangeFrom(this, true));
                compare.Start();
                Assert.True(compare.Join(5000));
                window.Show();
                window.ShowPanel(application.Panels.First(p => p.Id == "OnlineCompare"));
                Application.DoEvents();

                Assert.NotEmpty(threads);
                // There was at least one row change, and every one ran on the test thread that
                // created the grid.
                Assert.All(threads, t => Assert.Same(Thread.CurrentThread, t));
            }
        }

        [Fact]
        public void AnExceptionInAPanelsEventIsReportedAndTheFrameGoesOn()
        {
            Start(window =>
            {
                // A fault in the panel's text box when it takes the focus (its window's message), once: the focus comes back to
                // the box when the Error box closes.
                window.BeginInvoke((Action)(() =>
                {
                    window.Tree.SelectedNode = window.Tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                        .First(n => n.Text == "Level control display (single drive)");
                    var box = All(window.CurrentPanel).OfType<TextBox>().First(t => t.Visible && t.Enabled);
                    EventHandler fault = null;
                    fault = (s, e) =>
                    {
                        // Unsubscribing before throwing makes the fault fire once; focus returns
                        // to the box when the Error box closes, and that must not throw again.
                        box.GotFocus -= fault;
                        throw new ArgumentOutOfRangeException("index", "a fault in the panel's event");
                    };
                    box.GotFocus += fault;
                    box.Focus();
                }));
                var box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error" && f.Visible));
                // The exception's message is shown in the status strip.
                Assert.Contains("a fault in the panel's event", (string)window.Invoke((Func<string>)(() => window.MessageLabel.Text)));
                Close(window, box);
                // The selected node is unchanged after the Error box closes, so the frame carried
                // on.
                Assert.Equal("Level control display (single drive)", (string)window.Invoke((Func<string>)(() => window.Tree.SelectedNode.Text)));
            });
        }

        [Fact]
        public void WhileConnectedAMenuEntrysResultStaysWhileTheKernelsEventsArrive()
        {
            var application = new FrameApplication().Load();
            var entries = application.Menu.SelectMany(m => m.Items).ToList();
            using (var window = new MainForm(application))
            {
                window.Show();
                try
                {
                    // RunEntry runs on the test thread and returns once the entry has finished.
                    window.RunEntry(entries.First(i => i.Text == "Connect"));
                    window.RunEntry(entries.First(i => i.Text == "Modbus TCP process channels"));
                    var result = window.MessageLabel.Text;
                    // The event label is cleared so any new text shows that a kernel event has
                    // arrived since.
                    window.EventLabel.Text = string.Empty;
                    // Polls up to 100 × 50 ms, with DoEvents letting the events reach the label.
                    for (int i = 0; i < 100 && window.EventLabel.Text == string.Empty; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }

                    Assert.StartsWith("Modbus TCP process channels: ", result);
                    Assert.NotEqual(string.Empty, window.EventLabel.Text);
                    // The entry's result is still in the message label after the events arrived.
                    Assert.Equal(result, window.MessageLabel.Text);
                }
                finally
                {
                    window.RunEntry(entries.First(i => i.Text == "Disconnect"));
                }
            }
        }

        [Fact]
        public void TheEtherNetIpProcessChannelsShowWhatTheyHold()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                window.Show();
                var result = window.RunEntry(application.Menu.SelectMany(m => m.Items).First(i => i.Text == "EtherNet/IP process channels"));

                // The entry returns exactly one EtherNetProcessChannelInfo, and the Results view's
                // text lists its properties as "Name = value" lines.
                Assert.IsType<DD.SysGer.Configurator.EtherNetProcessChannelInfo>(result.Single());
                var text = window.Results.Content;
                Assert.Contains("Name = ATV6XX_OUTPUT_CHANNEL", text);
                Assert.Contains("Direction = input", text);
                Assert.Contains("ConnectionNameString = ", text);
            }
        }
    }
}
