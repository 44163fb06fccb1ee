/*
 * Tests the pump application panels, dialogs and presenters, either offline against the model or
 * online against the simulated drive. The internal static helpers find controls, read RAM
 * attributes, open a panel in the main window, raise validation and poll the message loop. Edits
 * are made by setting a control's value and then calling Validate, which raises the control's
 * Validated event with no change of focus. Each test loads its own application. Tests that connect
 * also run Disconnect in a finally block, and tests that replace the static
 * DialogBoxAnswers.Provider reset it to null afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using Frame;
using UIMessagesLibrary.UISpecificMessages;
using Xunit;

namespace Nera.Tests
{
    public class PumpPanelTests
    {
        private const string Ram = "MDL#DeviceParameters|CFG#RAM|PRM#";

        /// <summary>
        /// Searches the whole subtree by name. Single throws when no control, or more than one
        /// control, of that name and type is found.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>Every control under the root, at any depth.</summary>
        internal static IEnumerable<Control> All(Control root)
        {
            // Depth-first: each control comes before its own children, which are walked
            // recursively.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// For example, code "FS1A" gives Ram + "FS1A|ATB#Value" on the drive device's parameter
        /// manager.
        /// </summary>
        internal static ParametersManager.Valorizations.Attributes.IAttribute Value(FrameApplication application, string code)
        {
            return application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute(Ram + code + "|ATB#Value");
        }

        /// <summary>
        /// The window is shown before the panel, and DoEvents pumps the pending messages so the
        /// panel has loaded before CurrentPanel is returned.
        /// </summary>
        internal static Control Open(FrameApplication application, MainForm window, string panelId)
        {
            window.Show();
            window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
            Application.DoEvents();
            return window.CurrentPanel;
        }

        internal static void Validate(Control control)
        {
            // OnValidated is protected, so it is called through reflection to raise Validated the
            // way leaving the field would.
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Polls at most 100 times, 50 ms apart, which is about 5 seconds. It returns quietly on
        /// timeout, so the caller must still assert the condition.
        /// </summary>
        internal static void WaitFor(Func<bool> done)
        {
            for (var i = 0; i < 100 && !done(); i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        [Fact]
        public void ThePumpApplicationChosenIsWrittenToTheModel()
        {
            var application = new FrameApplication().Load();
            // Builds the presenter by hand, with no panel. Requests can only be made once
            // InitializePresenter has succeeded.
            var presenter = new ZalreRel.PumpApplicationsBusinessPresenter();
            presenter.SetContext(application.Kernel, application.FindDevice("DEV#Drive#DeviceModule.DD.Device"), application.GuiManager);
            Assert.True(presenter.InitializePresenter("PumpApplications"));

            // The apply action carries the chosen application in Arguments.
            var response = presenter.TreatCurrentRequest(new PerformActionRqst("PumpApplications") { ActionId = "ApplyApptValue", Arguments = "BOOST" });

            Assert.True(Assert.IsType<PerformActionRspExt>(response).Success);
            Assert.Equal("BOOST", Value(application, "APPT").AsString());
            // Reads the value back through a GetInfo request, the way the panel gets its display
            // value.
            var shown = presenter.TreatCurrentRequest(new GetInfoRqst("PumpApplications") { InfoId = "APPT" });
            Assert.Equal("BOOST", ((NeraSketchViewCommon.SettingParamControlInfo)((GetInfoRsp)shown).Value).Value);
            presenter.ReleasePresenter();
        }

        [Fact]
        public void TheFlowSensorDialogShowsAndWritesTheInputFs1aIsAssignedTo()
        {
            var application = new FrameApplication().Load();
            // FS1A is assigned to AI2, so the dialog must show and edit AI2's parameters; AI2J is
            // seeded with 3 to be read back.
            Value(application, "FS1A").ChangeFrom(this, "AI2");
            Value(application, "AI2J").ChangeFrom(this, (ushort)3);

            var dialog = application.GuiManager.OpenPanel("FS1AConfigurationControlDialog");
            var low = Find<SketchviewUserControl>(dialog, "AIxJLowSketchViewUserControl");
            Assert.Equal("AI2 sensor configuration", Find<Label>(dialog, "fs1aAssignmentLabel").Text);
            Assert.Equal("3", low.Value.ToString());

            // Writing 7 must land in AI2J, the input FS1A is assigned to.
            low.Value = "7";
            Validate(low);
            Assert.Equal("7", Value(application, "AI2J").AsString());
        }

        [Fact]
        public void TheBoosterMasterSettingsOpenTheFlowSensorDialog()
        {
            var application = new FrameApplication().Load();
            Value(application, "BCM").ChangeFrom(this, "YES");
            Value(application, "MPST").ChangeFrom(this, "AMC");
            string shown = null;
            // The provider is static. This one records the id of the dialog asked for and answers
            // with { 1 }, and the finally block clears it for later tests.
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) => { shown = id; return new object[] { 1 }; };
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "BoosterControlSettingNvsdMaster");
                    // FS1A is changed after the panel has opened and before the button is clicked.
                    Value(application, "FS1A").ChangeFrom(this, "AI1");
                    Find<Button>(panel, "btnConfigureFS1A").PerformClick();
                    Assert.Equal("FS1AConfigurationControlDialog", shown);
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void TheBoosterControlDisplayTracesTheDrivesPressureAndPumps()
        {
            var application = new FrameApplication().Load();
            application.Run("Connect");
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // MPAN is set on the simulated drive itself, not in the model, so the label can only
            // get it through the connection.
            drive.GetParameter("MPAN").Value = 2;
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "BoosterControlDisplayPanel");
                    Value(application, "PIF").ChangeFrom(this, "AI1");
                    var pumps = Find<Label>(panel, "lblMpan");
                    // The label updates asynchronously, so the test pumps messages until it shows
                    // the drive's value or the wait runs out.
                    WaitFor(() => pumps.Text == "MPAN : 2");
                    Assert.Equal("MPAN : 2", pumps.Text);
                }
            }
            finally
            {
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void ThePumpProtectionHomePageReportsTheModesAndOpensTheirPages()
        {
            var application = new FrameApplication().Load();
            Value(application, "DRYM").ChangeFrom(this, "PWR");
            using (var window = new MainForm(application))
            {
                var home = Open(application, window, "HomePagePumpProtectionPanel");
                var presenter = application.GuiManager.GetPanelData("HomePagePumpProtectionPanel").Presenter;
                // The Initialize action returns the protection modes keyed by parameter code. DRYM
                // was set to PWR and PLFM is expected at NO.
                var modes = (Dictionary<string, NeraSketchViewCommon.PumpProtectionInfo>)((PerformActionRspExt)presenter.TreatCurrentRequest(
                    new PerformActionRqst("HomePagePumpProtectionPanel") { ActionId = "Initialize", Arguments = new List<string>() })).Result;
                Assert.Equal("PWR", modes["DRYM"].Value);
                Assert.Equal("NO", modes["PLFM"].Value);

                // Opens the dry-running page in the home page; the assertions then expect the
                // delay control to be enabled and drywsketchviewUserControl1 to be disabled.
                Find<Button>(home, "btnDryRunning").PerformClick();
                Application.DoEvents();
                Assert.True(Find<SketchviewUserControl>(home, "drydsketchviewUserControl5").Enabled);
                Assert.False(Find<SketchviewUserControl>(home, "drywsketchviewUserControl1").Enabled);
            }
        }

        [Fact]
        public void ADryRunningSettingChangedOnlineIsWrittenToTheDrive()
        {
            var application = new FrameApplication().Load();
            application.Run("Connect");
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            try
            {
                using (var window = new MainForm(application))
                {
                    var delay = Find<SketchviewUserControl>(Open(application, window, "DryRunningUC"), "drydsketchviewUserControl5");
                    delay.Value = "12";
                    Validate(delay);
                    // The drive stores the parameter unsigned, hence 12u. The validated edit
                    // reaches the drive while connected.
                    Assert.Equal(12u, drive.GetParameter("DRYD").Value);
                }
            }
            finally
            {
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void TheHomePagesApplyKeepsAPageChangeAndCancelRestoresIt()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var home = Open(application, window, "HomePagePumpProtectionPanel");
                var presenter = application.GuiManager.GetPanelData("HomePagePumpProtectionPanel").Presenter;
                // Runs one global action through the home page presenter and returns the response.
                Func<NeraSketchViewCommon.MessageIds.Actions.GlobalActions, PerformActionRspExt> run = action => (PerformActionRspExt)presenter.TreatCurrentRequest(
                    new PerformActionRqst("HomePagePumpProtectionPanel") { ActionId = "ExecuteGlobalAction", Arguments = action });
                Find<Button>(home, "btnDryRunning").PerformClick();
                var delay = Find<SketchviewUserControl>(home, "drydsketchviewUserControl5");
                // The project as opened holds no edit: there is nothing to apply.
                Assert.False(((PerformActionRspExt)run(NeraSketchViewCommon.MessageIds.Actions.GlobalActions.Apply).Result).Success);

                delay.Value = "12";
                Validate(delay);
                // Validating changes only the current value; the persisted value stays "0" until
                // Apply.
                Assert.Equal("0", Value(application, "DRYD").PersistedValueAsString());
                Assert.True(((PerformActionRspExt)run(NeraSketchViewCommon.MessageIds.Actions.GlobalActions.Apply).Result).Success);
                Assert.Equal("12", Value(application, "DRYD").PersistedValueAsString());

                delay.Value = "15";
                Validate(delay);
                // Cancel drops the edit to 15, so the current value goes back to 12, the last
                // applied value.
                Assert.True(((PerformActionRspExt)run(NeraSketchViewCommon.MessageIds.Actions.GlobalActions.Cancel).Result).Success);
                Assert.Equal("12", Value(application, "DRYD").AsString());
            }
        }

        /// <summary>
        /// Each case is a page button, the mode parameter switched off, and one of that mode's
        /// setting controls.
        /// </summary>
        [Theory]
        [InlineData("btnInletPressure", "IPPM", "ipplSketchViewUserControl")]
        [InlineData("btnHighFlow", "HFPM", "hfplSketchViewUserControl")]
        [InlineData("btnAntiJam", "JATC", "jtctSketchViewUserControl")]
        public void APumpProtectionPageDisablesTheSettingsOfAModeOff(string button, string mode, string setting)
        {
            var application = new FrameApplication().Load();
            Value(application, mode).ChangeFrom(this, "NO");
            using (var window = new MainForm(application))
            {
                var home = Open(application, window, "HomePagePumpProtectionPanel");
                Find<Button>(home, button).PerformClick();
                Application.DoEvents();
                var control = Find<SketchviewUserControl>(home, setting);
                // Passes when either the control or its value control is disabled.
                Assert.False(control.Enabled && control.ValueControlEnabled);
            }
        }

        [Fact]
        public void ThePumpCurvePointsDialogShowsAndWritesTheHeadCurve()
        {
            var application = new FrameApplication().Load();
            Value(application, "PCH1").ChangeFrom(this, (ushort)30);

            var dialog = application.GuiManager.OpenPanel("PumpCharPointsDialog");
            var head = Find<MimeRaControls.SpinEditControlEx>(dialog, "txtP1");
            Assert.Equal("30", head.Value.ToString());

            head.Value = "25";
            Validate(head);
            Assert.Equal("25", Value(application, "PCH1").AsString());
        }

        [Fact]
        public void ThePumpCurvePointsDialogStaysOpenWhenTheDriveRefusesItsApply()
        {
            var application = new FrameApplication().Load();
            // Seeds five curve points. For i = 1, Q is 10 and H is 50; for i = 5, Q is 50 and H is
            // 10.
            for (var i = 1; i <= 5; i++)
            {
                Value(application, "PCQ" + i).ChangeFrom(this, (ushort)(10 * i));
                Value(application, "PCH" + i).ChangeFrom(this, (ushort)(60 - 10 * i));
            }
            Value(application, "PCSP").ChangeFrom(this, (ushort)1500);
            application.Run("Connect");
            // Starts at Abort so that, if the callback never ran, the assertion for None fails.
            var result = DialogResult.Abort;
            try
            {
                // ShowDialogBox blocks while the dialog is modal, so the dialog is handled in the
                // callback given to DialogBoxes.ActOnce, with the form found as the first open
                // modal form.
                using (DialogBoxes.ActOnce(() => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal), form =>
                {
                    var head = Find<MimeRaControls.SpinEditControlEx>(form, "txtP1");
                    head.Value = "45";
                    Validate(head);
                    // The drive holds no pump curve point, so it refuses their write.
                    All(form).OfType<Button>().Single(b => b.Text == "Apply").PerformClick();
                    // Read before Cancel is clicked: None means the refused Apply did not close
                    // the dialog.
                    result = ((Form)form).DialogResult;
                    // Cancel closes the dialog so that ShowDialogBox returns and the test can go
                    // on.
                    All(form).OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                }))
                {
                    application.GuiManager.ShowDialogBox("PumpCharPointsDialog", true);
                }
                Assert.Equal(DialogResult.None, result);
            }
            finally
            {
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void TheAnalogIoPageShowsAndWritesTheInputScaling()
        {
            var application = new FrameApplication().Load();
            // AI1K is seeded with 80 so the page's first display can be checked before the edit.
            Value(application, "AI1K").ChangeFrom(this, (ushort)80);
            using (var window = new MainForm(application))
            {
                var high = Find<SketchviewUserControl>(Open(application, window, "InputOutputCFGPage2"), "AI1KSsketchviewUserControl");
                Assert.Equal("80", high.Value.ToString());

                high.Value = "90";
                Validate(high);
                Assert.Equal("90", Value(application, "AI1K").AsString());
            }
        }
        [Fact]
        public void AWritablePumpApplicationIsShownEnabled()
        {
            var application = new FrameApplication().Load();
            var presenter = new ZalreRel.PumpApplicationsBusinessPresenter();
            presenter.SetContext(application.Kernel, application.FindDevice("DEV#Drive#DeviceModule.DD.Device"), application.GuiManager);
            Assert.True(presenter.InitializePresenter("PumpApplications"));

            // Without an apply, the GetInfo response for APPT must already report its value
            // control as enabled.
            var shown = presenter.TreatCurrentRequest(new GetInfoRqst("PumpApplications") { InfoId = "APPT" });
            Assert.True(((NeraSketchViewCommon.SettingParamControlInfo)((GetInfoRsp)shown).Value).ValueControlEnabled);
            presenter.ReleasePresenter();
        }

        [Fact]
        public void AnActivePumpCharacteristicOpenedOnlineLocksTheModeAndTheCurves()
        {
            var application = new FrameApplication().Load();
            application.Run("Connect");
            // PCS is set to 1 while connected, before the panel is opened.
            Value(application, "PCS").ChangeFrom(this, (ushort)1);
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "PumpCharacteristic");
                    // With the characteristic active online, neither the activation mode nor the
                    // curve editing may be used.
                    Assert.False(Find<ComboBox>(panel, "cbActivationMode").Enabled);
                    Assert.False(Find<Button>(panel, "btnEditCurves").Enabled);
                }
            }
            finally
            {
                application.Run("Disconnect");
            }
        }
    }
}
