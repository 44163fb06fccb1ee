/*
 * Tests that drive the HMI personalisation screen and its neighbouring dialogs through their
 * WinForms controls, then check the device parameter model, the files written to a connected
 * drive, or the screen's own data manager. RunDialog starts the menu function and finds the
 * visible NeraPersonalisationScreen among all open forms. It runs the test's edits on the screen's
 * thread through Invoke, closes the form in a finally block, and then polls until the function's
 * asynchronous service stops. Each test instance loads its own FrameApplication. EditAndApply is
 * shared by two tests, so the model check and the drive-file check refer to the same set of edits.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Drive;
using Frame;
using GUILibraryInterfaces.DialogBox;
using NeraDriveFunctionsPanels.Personalisation;
using ParametersManager.Valorizations.Model;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class PersonalisationTests
    {
        /// <summary>
        /// Key passed to GetHMIPresenter to reach the presenter behind the personalisation screen.
        /// </summary>
        private const string DialogId = "NeraHMIPersonalisationDialogBox";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from a freshly loaded
        /// application and model.
        /// </summary>
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>
        /// Looked up again on every access: the drive device's "DeviceParameters" model, which the
        /// dialogs write into and the tests read back.
        /// </summary>
        private IModel Model
        {
            get { return application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters"); }
        }

        /// <summary>
        /// Searches the whole control tree by Name; Single throws when no control or more than one
        /// control matches, so a renamed or duplicated control fails the test here.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Invokes the non-public OnClick through reflection; the call is virtual, so an override
        /// such as CheckBox's, which toggles Checked, runs as well.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { System.EventArgs.Empty });
        }

        /// <summary>The user's edits on the open dialog: add DEC to My Menu, remove ACC, hide HSP, lock Modbus, Apply.</summary>
        private void EditAndApply(Control screen)
        {
            var tabs = Find<TabControl>(screen, "m_tabPersonalisation");
            var tree = Find<TreeView>(screen, "m_treeHMIMyMenu");
            // Nodes are matched by their display text "CODE ( Name )" among the children of the
            // first root node.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "DEC ( Deceleration )");
            Find<Button>(screen, "m_btnAdd").PerformClick();
            var grid = Find<DataGridView>(screen, "m_dataGridViewMyMenu");
            // The menu starts with ACC and HSP; Add appends DEC at the end.
            Assert.Equal(new[] { "ACC ( Acceleration )", "HSP ( High speed )", "DEC ( Deceleration )" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            // Clearing the selection first leaves row 0 (ACC) as the only selected row when Remove
            // runs.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            // Mono raises RowStateChanged before the row counts as selected, so Remove is clicked as such.
            Click(Find<Button>(screen, "m_btnRemove"));
            Assert.Equal(new[] { "HSP ( High speed )", "DEC ( Deceleration )" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            // Tab index 1 holds the visibility tree and the Modbus check box.
            tabs.SelectedIndex = 1;
            var visibility = Find<TreeView>(screen, "m_treeHMIParamVisibility");
            visibility.SelectedNode = visibility.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "HSP ( High speed )");
            Find<Button>(screen, "btnHide").PerformClick();
            var modbus = Find<CheckBox>(screen, "chkBoxModbusNW");
            Click(modbus);
            // A single click is expected to leave the box checked, so it starts unchecked.
            Assert.True(modbus.Checked);

            // OK of the command bar applies the edits; the form itself is closed by RunDialog's
            // finally block.
            screen.Controls.OfType<DialogBoxCommandBar>().Single().buttonOK.PerformClick();
        }

        /// <summary>Menu "HMI personalisation" (ElveVia's service) shows the dialog box; the user's edits run on its thread until it closes.</summary>
        private void RunDialog(System.Action<Control> user)
        {
            // The service is fetched before Run so that its IsRunning flag can be polled once the
            // dialog has closed.
            var service = (ArchitectureLayer.Services.AsynchronousService)application.FindDevice("DEV#Drive#DeviceModule.DD.Device").GetService("FunctionPersonalisationId");
            application.Run("HMI personalisation");
            // The screen is a control nested inside a form, so every open form's control tree is
            // walked (All) and only a visible screen counts.
            var screen = WaitFor(() => Application.OpenForms.Cast<Form>().SelectMany(All).OfType<NeraPersonalisationScreen>().FirstOrDefault(s => s.Visible));
            // Invoke runs the edits on the screen's UI thread and blocks the test thread until
            // they return; an exception thrown inside comes back through Invoke.
            screen.Invoke((System.Action)(() =>
            {
                try { user(screen); }
                finally { screen.FindForm().Close(); }
            }));
            // The lambda yields null while the service runs, so WaitFor keeps polling until it
            // stops; the returned value is not used.
            WaitFor(() => service.IsRunning ? null : service);
        }

        private static T WaitFor<T>(System.Func<T> found) where T : class
        {
            T result = null;
            // result is reassigned on each pass and the loop stops at the first non-null value; at
            // most 200 × 50 ms, about 10 s.
            for (int i = 0; i < 200 && (result = found()) == null; i++) System.Threading.Thread.Sleep(50);
            // A timeout shows up as an assertion failure instead of a null returned to the caller.
            Assert.NotNull(result);
            return result;
        }

        [Fact]
        public void TheDialogEditsMyMenuAndHidesAParameterInTheModel()
        {
            RunDialog(EditAndApply);

            // Only DEC is expected in the group, although the grid still listed HSP, which the
            // next tab hides.
            Assert.Equal(new[] { "DEC" }, Model.GetGroup("MyMenu").GetParameters().Select(p => p.Id));
            // Hidden is read as a string for ACC, DEC and HSP in that order; only HSP was hidden.
            Assert.Equal(new[] { "False", "False", "True" }, new[] { "ACC", "DEC", "HSP" }.Select(id => Model.GetConfiguration("RAM").GetParameter(id).GetAttribute("Hidden").AsString()));
            // Checking the Modbus box is expected to leave PCD's value at 8.
            Assert.Equal("8", Model.GetConfiguration("RAM").GetParameter("PCD").GetAttribute("Value").AsString());
        }

        [Fact]
        public void ConnectedTheDriveHoldsBothFilesThatDecodeBackToTheChoices()
        {
            // Run returns the function's results as an object array; a single true means the
            // connection succeeded.
            Assert.Equal(new object[] { true }, application.Run("Connect"));
            var drive = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            try
            {
                RunDialog(EditAndApply);

                // The files are read from the drive after Apply has written them.
                var menuFile = drive.GetFile("Proc:/Drive/PersoHMI/HmiPersonalization.cfg");
                var protectionFile = drive.GetFile("Proc:/Drive/PersoHMI/CfgParametersProtectionVar.cfg");
                // The model is reset to other values first, so the asserts below can only pass if
                // decoding the files restores the edits.
                Model.GetGroup("MyMenu").Clear();
                Model.GetConfiguration("RAM").GetParameter("HSP").GetAttribute("Hidden").ChangeFrom(this, "false", true);
                Model.GetConfiguration("RAM").GetParameter("PCD").GetAttribute("Value").ChangeFrom(this, (ushort)0, true);
                // SetFileContent decodes the file bytes back into the model and reports success as
                // a bool.
                Assert.True(Model.SetFileContent("CfgHmiParamUserMenuCustomVar", "V1", menuFile, "Custom/Conf0", ""));
                Assert.True(Model.SetFileContent("CfgParametersProtectionVar", "V1", protectionFile, "Custom/Conf0", ""));

                Assert.Equal(new[] { "DEC" }, Model.GetGroup("MyMenu").GetParameters().Select(p => p.Id));
                Assert.Equal("True", Model.GetConfiguration("RAM").GetParameter("HSP").GetAttribute("Hidden").AsString());
                Assert.Equal("8", Model.GetConfiguration("RAM").GetParameter("PCD").GetAttribute("Value").AsString());
            }
            finally
            {
                // Disconnects even when an assertion above fails.
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void MyMenuTakesTwentyFiveEntriesAtMost()
        {
            RunDialog(screen =>
            {
                // A data manager built over the screen's presenter adds entries directly, without
                // the UI.
                var hmiPresenter = (NeraPersonalisationScreenHMIPresenter)((NeraPersonalisationScreen)screen).GetHMIPresenter(DialogId);
                var data = new PersonalisationHMIDataManager(hmiPresenter);
                // Select is lazy, so Add runs only when ToArray enumerates it below, which is
                // still inside the Invoke on the screen's thread.
                var added = Enumerable.Range(0, 24).Select(i => data.Add(new BriveDex.Personalisation.DrarovoPersonalisationCommon.MenuDataItem(new BriveDex.Personalisation.HMIData { HMIID = "P" + i }, i), "m_tabMyMenu"));

                // The menu already holds ACC and HSP, so 2 + 23 additions reach 25 and the 24th
                // addition (P23) is refused.
                Assert.Equal(new[] { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, false }, added.ToArray());
            });
        }

        [Fact]
        public void TheAlarmParameterDialogSavesTheParametersCheckedInIt()
        {
            var service = (ArchitectureLayer.Services.AsynchronousService)application.FindDevice("DEV#Drive#DeviceModule.DD.Device").GetService("ConfigureAlarmParameterService");
            application.Run("Configure alarm parameters");
            // The alarm dialog is found by its window title.
            var box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Alarm parameters" && f.Visible));
            box.Invoke((System.Action)(() =>
            {
                // Offered checked: the first parameters of the default menu; the user leaves only HSP checked.
                var nodes = All(box).OfType<TreeView>().Single().Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToList();
                Assert.Equal(new[] { "ACC", "DEC", "HSP", "LSP" }, nodes.Where(n => n.Checked).Select(n => (string)n.Tag));
                // Every node's Checked is set, so HSP ends up as the only checked parameter.
                nodes.ForEach(n => n.Checked = (string)n.Tag == "HSP");
                All(box).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }));
            WaitFor(() => service.IsRunning ? null : service);

            Assert.Equal(new[] { "HSP" }, Model.GetGroup("DiagnosticCurrentAlarmParameters").GetParameters().Select(p => p.Id));
            // The alarm dialog leaves the fault parameter group empty.
            Assert.Empty(Model.GetGroup("DiagnosticCurrentFaultParameters").GetParameters());
        }

        [Fact]
        public void TheApmCustomTabOfAnApmDriveFallsBackToThePanelBuilderTabWithoutTheServiceLevel()
        {
            // The system device's topology attribute is set to the APM family before the menu
            // function runs.
            application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Family").ChangeFrom(this, "APMStandard");

            Assert.Equal(new object[] { true }, application.Run("APM custom tab"));

            var tabs = DeviceView.TabsPanel.EnableTabService.Of(application.Kernel);
            // The MCE device falls back to the panel builder tab, and the APMSE module gets no
            // active tab (null).
            Assert.Equal("PanelBuilderTab", tabs.ActiveTab("DEV#Drive$DEV#MCE"));
            Assert.Null(tabs.ActiveTab("DEV#Drive$DEV#APMSEModule"));
        }

        [Fact]
        public void TheQrCodeTabPreviewsTheCodeOfALinkAndApplyKeepsItWithTheAutoBackupPeriod()
        {
            RunDialog(screen =>
            {
                // Tab index 2 is the QR code tab.
                Find<TabControl>(screen, "m_tabPersonalisation").SelectedIndex = 2;
                Find<TextBox>(screen, "txtLink1").Text = "https://example.com/nera";
                Find<Button>(screen, "btnQRCode1").PerformClick();
                var code = (Bitmap)Find<PictureBox>(screen, "pbPreview").BackgroundImage;

                // A QR code drawn 20 pixels a module: a light quiet zone of 4 modules, then the dark finder pattern.
                Assert.Equal(0, code.Width % 20);
                Assert.Equal(code.Width, code.Height);
                Assert.Equal(Color.White.ToArgb(), code.GetPixel(10, 10).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), code.GetPixel(4 * 20 + 10, 4 * 20 + 10).ToArgb());
                // The auto-backup period is typed in before OK so that Apply stores it together
                // with the link.
                Find<TextBox>(screen, "txtDrkp").Text = "60";
                screen.Controls.OfType<DialogBoxCommandBar>().Single().buttonOK.PerformClick();
            });

            // The link lands in the Value of QRCode1Add in QRCodeParamsGroup, and the period lands
            // in DRKP in the RAM configuration.
            Assert.Equal("https://example.com/nera", Model.GetGroup("QRCodeParamsGroup").GetParameter("QRCode1Add").GetAttribute("Value").AsString());
            Assert.Equal("60", Model.GetConfiguration("RAM").GetParameter("DRKP").GetAttribute("Value").AsString());
        }

        [Fact]
        public void HelpPressedBeforeAnyTabIsClickedShowsTheHelp()
        {
            var shown = 0;
            // && short-circuits, so only MessageDialogBox requests increment the counter; ++shown
            // > 0 is then always true, and they are answered OK. Other ids get null.
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) => id == "MessageDialogBox" && ++shown > 0 ? (object)DD.FM.MsgBt.OK : null;
            try
            {
                RunDialog(screen => screen.Controls.OfType<DialogBoxCommandBar>().Single().buttonHelp.PerformClick());
            }
            finally
            {
                // The provider is static, so it is cleared to keep this answer out of later tests.
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
            }
            // Pressing Help is expected to raise exactly two message boxes.
            Assert.Equal(2, shown);
        }

        [Fact]
        public void AnAp25ChangeWhileTheDialogIsOpenListsMyMenuOnce()
        {
            RunDialog(screen =>
            {
                var data = new PersonalisationHMIDataManager((NeraPersonalisationScreenHMIPresenter)((NeraPersonalisationScreen)screen).GetHMIPresenter(DialogId));
                // AP25 is changed while the dialog is open, and the list is then rebuilt; ACC and
                // HSP must each appear once.
                Model.GetConfiguration("RAM").GetParameter("AP25").GetAttribute("Value").ChangeFrom(this, (ushort)3);
                data.GetMyMenuList();

                Assert.Equal(new[] { "ACC", "HSP" }, data.MyMenuList.Select(d => d.HMIID));
            });
        }

        [Fact]
        public void HideAllAfterOneHiddenParameterListsEachHiddenParameterOnce()
        {
            RunDialog(screen =>
            {
                Find<TabControl>(screen, "m_tabPersonalisation").SelectedIndex = 1;
                var visibility = Find<TreeView>(screen, "m_treeHMIParamVisibility");
                visibility.SelectedNode = visibility.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "HSP ( High speed )");
                // HSP is hidden on its own first, so Hide All then meets a parameter that is
                // already hidden.
                Find<Button>(screen, "btnHide").PerformClick();
                Find<Button>(screen, "btnHideAll").PerformClick();

                var data = new PersonalisationHMIDataManager((NeraPersonalisationScreenHMIPresenter)((NeraPersonalisationScreen)screen).GetHMIPresenter(DialogId));
                data.GetHiddenParamsList();
                // The data manager's hidden list, formatted as menu text, must equal the grid rows
                // in order, so HSP cannot appear twice.
                Assert.Equal(data.HiddenParamList.Select(BriveDex.Personalisation.HMIData.BuildMyMenuText),
                    Find<DataGridView>(screen, "dataGridViewHiddenParams").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            });
        }
    }
}
