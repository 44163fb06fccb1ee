/*
 * Drives the application's panels through a loaded FrameApplication and a MainForm, and checks
 * what each panel shows against the device model or a simulated drive, and what it writes back.
 * Most tests load the application, set model attributes or drive parameters through ChangeFrom or
 * GetParameter, open a panel with Open, then read controls found by name with Find. Tests that
 * talk to the drive call Connect first and Disconnect in a finally block. Tests that answer
 * dialogs set the static DialogBoxAnswers.Provider and reset it to null in finally, because every
 * later test in the process would see it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Attribute path of the NCR value in the drive device's RAM configuration, shared by the
        /// motor-control test for its set, read and write-back checks.
        /// </summary>
        private const string NcrPath = "MDL#DeviceParameters|CFG#RAM|PRM#NCR|ATB#Value";

        /// <summary>
        /// Searches the whole control tree under parent, so nested user controls count. Single
        /// throws when no control, or more than one control, of that name and type exists, and that
        /// failure is the assertion.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        [Fact]
        public void MotorControlShowsTheModelsValueAndWritesTheUsersChange()
        {
            // Each test builds and loads its own FrameApplication, so model values changed here do
            // not carry into another test.
            var application = new FrameApplication().Load();
            var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager;
            // The model holds 250 before the panel opens, so the panel's first display must come
            // from the model.
            model.GetAttribute(NcrPath).ChangeFrom(this, 250u);

            using (var window = new MainForm(application))
            {
                window.Show();
                // The form is shown before the panel so that window handles exist. DoEvents then
                // runs the queued load and layout messages before CurrentPanel is read.
                window.ShowPanel(application.Panels.Single(p => p.Id == "MotorControlHMIPanel"));
                Application.DoEvents();

                var ncr = Find<SketchviewUserControl>(window.CurrentPanel, "ncrSketchViewUserControl");
                Assert.True(ncr.Visible);
                // The panel's text is compared with the model's own display formatting, not with a
                // fixed string, so the check holds whatever unit or format the attribute applies
                // to 250.
                Assert.Equal(model.GetAttribute(NcrPath).AsDisplayedValue(), ncr.Value.ToString());

                ncr.Value = "320";
                // OnValidated is protected on Control, so reflection raises the Validated event as
                // a user leaving the field would. The next assert relies on this event carrying
                // "320" into the model as the unsigned value 320.
                typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ncr, new object[] { EventArgs.Empty });
                Assert.Equal(320u, Convert.ToUInt32(model.GetAttribute(NcrPath).AsObject()));
            }
        }

        /// <summary>
        /// Shared opening sequence for the remaining tests: show the form, open the panel whose Id
        /// matches, and pump messages. Single throws when the id is unknown or duplicated. It
        /// returns the form's CurrentPanel, which later Find calls search.
        /// </summary>
        private static Control Open(FrameApplication application, MainForm window, string panelId)
        {
            window.Show();
            window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
            Application.DoEvents();
            return window.CurrentPanel;
        }

        [Fact]
        public void DryRunningShowsTheModelsDryRunningMode()
        {
            var application = new FrameApplication().Load();
            // DRYM is stored as a ushort. The panel must map the raw value 2 to the mode text
            // "Power", not show the number.
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DRYM|ATB#Value").ChangeFrom(this, (ushort)2);
            using (var window = new MainForm(application))
            {
                var drym = Find<SketchviewUserControl>(Open(application, window, "DryRunningUC"), "slslSketchViewUserControl");
                Assert.Equal("Power", drym.Value.ToString());
            }
        }

        [Theory]
        [InlineData("NoFlowUC", "plflsketchviewUserControl1", "PLFL")]
        [InlineData("BoosterControl", "mppnSketchViewUserControl", "MPPN")]
        [InlineData("LevelControlHMIPanel", "mppnSketchViewUserControl", "MPPN")]
        public void APumpSettingsPanelShowsItsParameterAndWritesTheUsersChange(string panelId, string controlName, string code)
        {
            var application = new FrameApplication().Load();
            // The code is spliced into the attribute path, so the "MPPN" rows build
            // "MDL#DeviceParameters|CFG#RAM|PRM#MPPN|ATB#Value". Two different panels are checked
            // against that same attribute.
            var value = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#" + code + "|ATB#Value");
            value.ChangeFrom(this, (ushort)3);
            using (var window = new MainForm(application))
            {
                var control = Find<SketchviewUserControl>(Open(application, window, panelId), controlName);
                Assert.Equal("3", control.Value.ToString());

                control.Value = "4";
                // Same reflective Validated trigger as in the motor-control test. The model's
                // string form must then read "4".
                typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
                Assert.Equal("4", value.AsString());
            }
        }

        [Fact]
        public void LevelControlDisplayShowsTheLevelControlMonitoring()
        {
            var application = new FrameApplication().Load();
            // This attribute sits in the LevelControlConfig group rather than RAM. The display
            // panel must show its value 3 as plain text in a TextBox.
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#LevelControlConfig|PRM#LCM_Monitoring|ATB#Value").ChangeFrom(this, (ushort)3);
            using (var window = new MainForm(application))
            {
                Assert.Equal("3", Find<TextBox>(Open(application, window, "LevelControlDisplay"), "txtLcm_Monitoring").Text);
            }
        }

        [Fact]
        public void BoosterControlDisplayOpensWithItsTraceParameters()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                Assert.NotNull(Open(application, window, "BoosterControlDisplayPanelV2"));
                // The form's message label takes the opened panel's caption. The test treats that
                // caption as evidence that the panel loaded.
                Assert.Equal("Booster control display: multi-drive", window.MessageLabel.Text);
            }
        }

        [Fact]
        public void PumpCharacteristicListsTheActivationModesOfTheModel()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var mode = Find<ComboBox>(Open(application, window, "PumpCharacteristic"), "cbActivationMode");
                // The combo items must come in the order HQ, PQ, PHQ, and HQ must be preselected
                // without any model change.
                Assert.Equal(new[] { "HQ", "PQ", "PHQ" }, mode.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                Assert.Equal("HQ", mode.SelectedItem);
            }
        }

        [Fact]
        public void AnActivePumpCharacteristicDrawsTheCurvesUploadedFromTheDrive()
        {
            var application = new FrameApplication().Load();
            // This test needs the simulated drive because the curves are uploaded from it. Setting
            // PCS to 1 afterwards marks the characteristic as active.
            Connect(application);
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#PCS|ATB#Value").ChangeFrom(this, (ushort)1);
            try
            {
                using (var window = new MainForm(application))
                {
                    var chart = Find<MyChart>(Open(application, window, "PumpCharacteristic"), "chart1");
                    // The curve series appears only after the upload finishes, so the test waits
                    // on the condition before asserting the point count and axis title.
                    PumpPanelTests.WaitFor(() => chart.GetSeries("HQ1") != null);
                    Assert.Equal(3, chart.GetSeries("HQ1").Points.Count);
                    Assert.Equal("m3/h", chart.XAxisTitle);
                }
            }
            finally
            {
                // Disconnect runs even when an assert fails, so that no open connection reaches
                // the next test.
                Disconnect(application);
            }
        }

        [Fact]
        public void DriveIdentificationShowsTheDrivesNewReference()
        {
            var application = new FrameApplication().Load();
            // The new reference is set under System_New on the system device, not on the drive
            // device. The panel's "pre" label shows that value.
            application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Reference").ChangeFrom(this, "ATV630D11N4");
            using (var window = new MainForm(application))
            {
                Assert.Equal("ATV630D11N4", Find<Label>(Open(application, window, "DriveIdentificationChange"), "lblprereference").Text);
            }
        }

        [Theory]
        [InlineData("AlarmHistory")]
        [InlineData("IgbtPreConditionUC")]
        [InlineData("MultimeterControl")]
        [InlineData("InverterBrickPanel")]
        [InlineData("DiagnosticParameterPanelExtended")]
        [InlineData("FanMceTestControl")]
        [InlineData("ThyristorMCE")]
        [InlineData("IGBTWithMotorMCE")]
        [InlineData("IGBTWithMotorUC")]
        [InlineData("IGBTWithoutMotorUC")]
        [InlineData("MultiMeterMCEControl")]
        [InlineData("LEDsUC")]
        [InlineData("PresetSettingPg1")]
        public void DiagnosticPanelOpensFromTheTree(string panelId)
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, panelId);
                // A loose smoke check: at least one direct child of the panel must be visible with
                // a non-zero size. The message label must also equal the Text declared for that
                // panel id.
                Assert.Contains(panel.Controls.Cast<Control>(), c => c.Visible && c.Width > 0 && c.Height > 0);
                Assert.Equal(application.Panels.Single(p => p.Id == panelId).Text, window.MessageLabel.Text);
            }
        }

        /// <summary>
        /// Runs the "Connect" menu entry through MenuEntries.Run, then fetches the connection brick
        /// by its element id. It returns the brick's simulated drive so tests can preset or read
        /// raw drive parameters.
        /// </summary>
        private static Drive.SimulatedDrive Connect(FrameApplication application)
        {
            application.Run("Connect");
            return application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
        }

        private static void Disconnect(FrameApplication application)
        {
            // Runs the "Disconnect" menu entry. Each test that connects calls this from its
            // finally block.
            application.Run("Disconnect");
        }

        [Fact]
        public void APowerSupplyTestRunOnTheDriveReportsTheDrivesResult()
        {
            var application = new FrameApplication().Load();
            var drive = Connect(application);
            // Drive inputs for the test: SUPD at 0 and SUP5 at 240. The panel must report a Fault
            // result and show the 240 as "24 Volt".
            drive.GetParameter("SUPD").Value = 0;
            drive.GetParameter("SUP5").Value = 240;
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "SupplyPowerUC");
                    // PerformClick runs the handler synchronously, so the labels and MODE can be
                    // asserted right after it.
                    Find<Button>(panel, "btnTest").PerformClick();

                    Assert.Equal(NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.Fault.ToString(), Find<Label>(panel, "lblPowerSupplyTestResult").Text);
                    Assert.Equal("24 Volt", Find<Label>(panel, "lbl24VPowerSupplyVal").Text);
                    // After the test, the drive's MODE must end at 0x4F4B, the same value the
                    // identification-change and fan tests expect.
                    Assert.Equal(0x4F4Bu, drive.GetParameter("MODE").Value);
                }
            }
            finally
            {
                Disconnect(application);
            }
        }

        [Fact]
        public void ACounterResetReachesTheDriveAndThePanelShowsTheDrivesCounter()
        {
            var application = new FrameApplication().Load();
            var drive = Connect(application);
            // The service password level is raised to EXPERT through the extra-data manager before
            // the panel opens.
            application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel")
                .ChangeFrom(this, CommonDtmShared.Services.CommParameterEnums.PasswordLevel.EXPERT.ToString());
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "DriveCounters");
                    // The counter's text box sits inside a CommonServiceUC. Its initial "1234"
                    // comes from the simulated drive's TAC.
                    var tac = Find<MimeRa.Services.CommonServiceUC>(panel, "commonServiceUCTAC").txtBoxParamValue;
                    Assert.Equal("1234", tac.Text);

                    Find<Button>(panel, "tacReset").PerformClick();

                    // The reset must write 0 to the drive's TAC parameter, and the panel must
                    // refresh its text box to "0".
                    Assert.Equal(0u, drive.GetParameter("TAC").Value);
                    Assert.Equal("0", tac.Text);
                }
            }
            finally
            {
                Disconnect(application);
            }
        }

        [Theory]
        [InlineData("NeraDriveReport.xls", ">ATV630U15N4<", ">8B1234567890AB<")]
        [InlineData("NeraDriveReport.pdf", "ATV630U15N4", "8B1234567890AB")]
        public void ADriveReportStoredOnThePcWritesAFileWithTheDrivesReference(string name, string reference, string serialNumber)
        {
            var application = new FrameApplication().Load();
            // Running "Identify the drive" loads the drive's reference and serial number into the
            // application before the report is built.
            application.Run("Identify the drive");
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            // The file is removed first, so the later read can only see output from this run.
            // File.Delete does not throw when the file is absent.
            System.IO.File.Delete(file);
            // Every message box is answered OK. Any other dialog id gets null.
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) => id == "MessageDialogBox" ? (object)DD.FM.MsgBt.Ok : null;
            try
            {
                using (var window = new MainForm(application))
                {
                    var tab = Open(application, window, "MntReportTabPage");
                    // The save page is the tab's private field page1, and the click event's
                    // private backing delegate is read from it. Invoking that delegate with
                    // "StorePC" and the target path stands in for the button click.
                    var save = typeof(MimeRa.Services.DriveReportsControls.MntReportTabPage).GetField("page1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab);
                    var clicked = (MulticastDelegate)typeof(MimeRa.Services.DriveReportsControls.MntReportSave).GetField("ReportButtonActionClicked", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(save);
                    clicked.DynamicInvoke("StorePC", file);
                }
                // The reference and serial number the drive identified itself with.
                var report = System.IO.File.ReadAllText(file);
                // The file is read after the using block, so the form has been disposed before the
                // report is inspected.
                Assert.Contains(reference, report);
                Assert.Contains(serialNumber, report);
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void APresetIniExportedImportsBackWithTheSameValues()
        {
            var application = new FrameApplication().Load();
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "NeraPreset.ini");
            System.IO.File.Delete(file);
            // Answers a file dialog as though the user picked the test's ini file: it fills
            // SelectedFile in the settings it was given and returns the select-file result code
            // with those settings.
            object Choose(GUILibraryInterfaces.DialogBox.FileDialogSettings settings)
            {
                settings.SelectedFile = file;
                return new object[] { (int)GUILibraryInterfaces.DialogBox.DialogBoxResult.COMMAND_SELECT_FILE, settings };
            }
            // Message boxes get OK. Any dialog id ending in "FileDialog", whether for export or
            // import, gets the same ini path. Anything else gets null.
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) => id == "MessageDialogBox" ? DD.FM.MsgBt.Ok
                : id.EndsWith("FileDialog") ? Choose((GUILibraryInterfaces.DialogBox.FileDialogSettings)data[0]) : null;
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "PresetSettingPg2");
                    var hmi = application.GuiManager.GetPanelData("PresetSettingPg2").HMIPresenter;
                    // Sends the panel's own UpdatePresetParam action synchronously with the list
                    // {"ACC"} and true, so ACC is part of the preset before any value is set.
                    hmi.SendRequestsSync(new UIMessagesLibrary.UISpecificMessages.PerformActionRqst("PresetSettingPg2") { ActionId = "UpdatePresetParam", Arguments = new object[] { new System.Collections.Generic.List<string> { "ACC" }, true } });
                    var acc = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#ACC|ATB#Conf0Value");
                    // ACC is written as 45 into Conf0Value, not Value. SupplyCtlBtn and DoEvents
                    // then let the panel take up the change.
                    acc.ChangeFrom(this, (ushort)45);
                    Find<Button>(panel, "SupplyCtlBtn").PerformClick();
                    Application.DoEvents();

                    Find<Button>(panel, "btnExport").PerformClick();
                    // ACC is changed to 10 between export and import, so the import has to bring
                    // it back to 45 for the last assert to pass.
                    acc.ChangeFrom(this, (ushort)10);
                    Find<Button>(panel, "btnImport").PerformClick();

                    // The file must hold exactly this section with CRLF endings. DEC=30 is not set
                    // by this test and comes from the model's existing value.
                    Assert.Equal("[Preset]\r\nDEC=30\r\nACC=45\r\n", System.IO.File.ReadAllText(file));
                    Assert.Equal("45", acc.AsString());
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void TheDiagnosticParametersShowTheDrivesThermalSensors()
        {
            var application = new FrameApplication().Load();
            Connect(application);
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "DiagnosticParametersPanel");
                    // Both labels come from the connected simulated drive. One shows a percentage,
                    // and the other shows the not-applicable text instead of a number.
                    Assert.Equal("45%", Find<Label>(panel, "lblTSU1").Text);
                    Assert.Equal("Sensor Not Applicable", Find<Label>(panel, "lblTSV1").Text);
                }
            }
            finally
            {
                Disconnect(application);
            }
        }

        [Fact]
        public void TheAlarmHistoryListsTheAlarmsOfTheDrivesHistoryFile()
        {
            var application = new FrameApplication().Load();
            Connect(application);
            try
            {
                using (var window = new MainForm(application))
                {
                    // The panel's one upload, sent when it opens: its answer is what the panel shows.
                    var panel = Open(application, window, "AlarmHistory");
                    // Searches the panel through PumpPanelTests.All, because the alarm control is
                    // created only after the upload answers. SingleOrDefault yields null until
                    // then, and throws if two controls appear.
                    Func<DiagnosticCommon.ConstantsPanel.CurrentAlarmControl> shown = () => PumpPanelTests.All(panel).OfType<DiagnosticCommon.ConstantsPanel.CurrentAlarmControl>().SingleOrDefault();
                    PumpPanelTests.WaitFor(() => shown() != null);

                    var alarm = shown();
                    Assert.NotNull(alarm);
                    // Logged value 0 from a firmware outside the presenter's list is LALR's value 1.
                    Assert.Equal(new[] { "Drive thermal state alarm", "THA", "01/12/2026 10:15:00" }, alarm.Controls.Cast<Control>().Select(c => c.Text));
                }
            }
            finally
            {
                Disconnect(application);
            }
        }

        /// <summary>Answers the message boxes (Yes to a question, else OK) and keeps their texts.</summary>
        private static System.Collections.Generic.List<string> AnswerMessages()
        {
            // The provider closure keeps a reference to this list. Texts from message boxes shown
            // after this call are appended to it until the provider is replaced.
            var messages = new System.Collections.Generic.List<string>();
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "MessageDialogBox")
                {
                    return null;
                }
                // data[1] carries the message lines and data[0] the box configuration. A
                // YesNoCancel box gets Yes and every other box gets OK, so confirmations go ahead.
                messages.AddRange((System.Collections.Generic.IEnumerable<string>)data[1]);
                return ((DD.FM.MsgConf)data[0]).buttonsList == DD.FM.MsgStyle.YesNoCancel ? DD.FM.MsgBt.Yes : DD.FM.MsgBt.Ok;
            };
            return messages;
        }

        [Fact]
        public void ServiceCommentsSentToTheDriveComeBackFromIt()
        {
            var application = new FrameApplication().Load();
            var drive = Connect(application);
            var messages = AnswerMessages();
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "ServiceComments");
                    var text = Find<RichTextBox>(panel, "richTextBox1");
                    text.Text = "Fan replaced";
                    Find<Button>(panel, "btnDownload").PerformClick();
                    // The download must land in the simulated drive's file
                    // Service:/Maintenance.txt as UTF-8 bytes of exactly the box's text.
                    Assert.Equal("Fan replaced", System.Text.Encoding.UTF8.GetString(drive.GetFile("Service:/Maintenance.txt")));

                    // The box is cleared before the upload, so "Fan replaced" can only come back
                    // from the drive file.
                    text.Text = string.Empty;
                    Find<Button>(panel, "btnUpload").PerformClick();
                    Application.DoEvents();
                    Assert.Equal("Fan replaced", text.Text);
                    // Two message boxes in all are expected across the download and the upload.
                    Assert.Equal(2, messages.Count);
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
                Disconnect(application);
            }
        }

        [Fact]
        public void ADriveIdentificationChangeWritesTheNewReferenceToTheDrive()
        {
            var application = new FrameApplication().Load();
            var drive = Connect(application);
            var messages = AnswerMessages();
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "DriveIdentificationChange");
                    Find<Label>(panel, "lblpostreference").Text = "ATV630D11N4";
                    Find<Button>(panel, "btnApply").PerformClick();

                    // The new reference must be written across the five parameters PCNB to PCNF,
                    // each holding the given word, with PCNF left at 0.
                    Assert.Equal(new uint[] { 0x3633, 0x3044, 0x3131, 0x4E34, 0 }, new[] { "PCNB", "PCNC", "PCND", "PCNE", "PCNF" }.Select(m => drive.GetParameter(m).Value));
                    Assert.Equal(0x4F4Bu, drive.GetParameter("MODE").Value);
                    // After the apply, the reference under System_Current must also read the new
                    // value, and the last message box must report success.
                    Assert.Equal("ATV630D11N4", application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference").AsString());
                    Assert.Contains("successfully stored", messages.Last());
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
                Disconnect(application);
            }
        }

        [Fact]
        public void AFanTestRunOnTheDriveReportsTheDrivesResult()
        {
            var application = new FrameApplication().Load();
            var drive = Connect(application);
            // The drive's DFAN is preset to 4 before the panel opens. The result labels asserted
            // below must follow from it.
            drive.GetParameter("DFAN").Value = 0x4;
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "FanTestControl");
                    var test = Find<Button>(panel, "btnTest");
                    // Mono's WinForms context posts to the thread that first made one, which another test may have
                    // been: the panel's worker reports its end through the default context instead.
                    var context = System.Threading.SynchronizationContext.Current;
                    // The previous context is saved so that it can be restored right after the
                    // click, and only the click runs under the default context.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
                    test.PerformClick();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                    // The presenter's own wait for the fan to reach speed: 10 s.
                    for (var i = 0; i < 1200 && !test.Enabled; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }

                    Assert.Equal("FAILED", Find<Label>(panel, "lblFanRunningTestResult").Text);
                    Assert.Equal("OK", Find<Label>(panel, "lblFanStoppedTestResult").Text);
                    Assert.Equal("OK", Find<Label>(panel, "lblFanTestResultVal").Text);
                    // Only the start of the speed text is checked, so any unit or suffix after
                    // "2900" is accepted.
                    Assert.StartsWith("2900", Find<Label>(panel, "lblFanSpeedVal").Text);
                    Assert.Equal(0x4F4Bu, drive.GetParameter("MODE").Value);
                }
            }
            finally
            {
                Disconnect(application);
            }
        }

        [Fact]
        public void ADriveReportPageIsReleasedWhenAnotherPanelOpens()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                // Opening a second panel after a report page checks that the first is let go. If
                // it were not, the message label would not switch to the counters caption.
                Open(application, window, "MntReport1");
                Open(application, window, "DriveCounters");
                Assert.Equal("Drive counters", window.MessageLabel.Text);
            }
        }

        [Fact]
        public void TheErrorDialogShowsTheTextOfTheErrorCodeItIsGiven()
        {
            var application = new FrameApplication().Load();
            // The dialog is fetched from the GuiManager directly, with no MainForm.
            var dialog = application.GuiManager.GetPanel("ErrorMessageDialog");

            // The second argument is a single space, and no assert here depends on it. The error
            // text label must be looked up from the code "Error2001".
            dialog.SetUserData("Error2001", " ", "at Upload()");

            Assert.Equal("Error2001", dialog.Controls.Find("labelErrorCode", true).Single().Text);
            Assert.Equal("An error occurred while the configuration was uploaded from the drive.", dialog.Controls.Find("labelErrorText", true).Single().Text);
            Assert.Equal("at Upload()", dialog.Controls.Find("textBoxMoreInformation", true).Single().Text);
        }
        [Fact]
        public void TheAlarmHistoryFollowsTheFirmwareOfTheDriveAtEachRebuild()
        {
            var application = new FrameApplication().Load();
            Connect(application);
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "AlarmHistory");
                    Func<DiagnosticCommon.ConstantsPanel.CurrentAlarmControl> shown = () => PumpPanelTests.All(panel).OfType<DiagnosticCommon.ConstantsPanel.CurrentAlarmControl>().SingleOrDefault();
                    PumpPanelTests.WaitFor(() => shown() != null);
                    // Under the default firmware, the first alarm's code reads "THA".
                    Assert.Equal("THA", shown().Controls[1].Text);

                    // With a firmware of the presenter's list, logged value 0 is LALR's value 0.
                    application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version").ChangeFrom(this, "V1.1IEXX");
                    application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#ALCT|ATB#Value").ChangeFrom(this, (ushort)1);
                    // The null-conditional keeps the condition false while the rebuild has no
                    // alarm control yet.
                    PumpPanelTests.WaitFor(() => shown()?.Controls[1].Text == "NOA");
                    Assert.Equal("NOA", shown().Controls[1].Text);
                }
            }
            finally
            {
                Disconnect(application);
            }
        }

        [Fact]
        public void AReferenceTooLongForTheDriveIsReportedAsNotStoredAndLeavesTheDriveOutOfTestMode()
        {
            var application = new FrameApplication().Load();
            var drive = Connect(application);
            var messages = AnswerMessages();
            try
            {
                using (var window = new MainForm(application))
                {
                    var panel = Open(application, window, "DriveIdentificationChange");
                    // The reference is longer than the identification parameters can hold, so the
                    // apply must fail and show "Unable to store".
                    Find<Label>(panel, "lblpostreference").Text = "ATV680C11Q4X1-SPECIAL";
                    Find<Button>(panel, "btnApply").PerformClick();

                    // MODE must not be left at 0x5450 after the failed apply.
                    Assert.NotEqual(0x5450u, drive.GetParameter("MODE").Value);
                    Assert.Contains("Unable to store", messages.Last());
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
                Disconnect(application);
            }
        }

        [Fact]
        public void ADriveReportThatCannotBeSavedOnThePcIsReportedAsNotStored()
        {
            var application = new FrameApplication().Load();
            // The folder "NeraNoSuchFolder" is not created by the test, so writing the report
            // there is expected to fail.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "NeraNoSuchFolder", "NeraDriveReport.xls");
            var messages = AnswerMessages();
            try
            {
                using (var window = new MainForm(application))
                {
                    var tab = Open(application, window, "MntReportTabPage");
                    var save = typeof(MimeRa.Services.DriveReportsControls.MntReportTabPage).GetField("page1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab);
                    var clicked = (MulticastDelegate)typeof(MimeRa.Services.DriveReportsControls.MntReportSave).GetField("ReportButtonActionClicked", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(save);
                    // Same reflective trigger as in the report-storing test. Only the failure text
                    // of the last message box is checked.
                    clicked.DynamicInvoke("StorePC", file);
                }
                Assert.Equal("Unable to store maintenance history to PC", messages.Last());
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void TheCabinetFanTestShowsATileForEachOfMoreThanSixInverterBricks()
        {
            var application = new FrameApplication().Load();
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager
                .GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#PWIC|ATB#Value").ChangeFrom(this, (ushort)8);
            using (var window = new MainForm(application))
            {
                var tiles = Find<FlowLayoutPanel>(Open(application, window, "FanMceTestControl"), "flowLayoutPanel1").Controls;

                // Tile names must run from INVERTER1 to INVERTER8 in order, one per brick, with no
                // other children in the flow panel.
                Assert.Equal(Enumerable.Range(1, 8).Select(n => "INVERTER" + n), tiles.Cast<Control>().Select(c => c.Name));
            }
        }

        [Fact]
        public void TheIgbtTestWithoutMotorStartsOnTheFirstClickWhenItsStatusIsNotAnswered()
        {
            // The panel is built on its own with no loaded application, so its status request gets
            // no answer. CreateControl makes the handles before BuildLayout runs with an empty
            // string.
            using (var panel = new MimeRa.Services.AutotestControls.IGBTWithoutMotorUC())
            {
                panel.CreateHMIPresenter("IGBTWithoutMotorUC");
                panel.CreateControl();
                panel.BuildLayout(string.Empty);

                var start = Find<Button>(panel, "btnSrtTest");
                start.PerformClick();
                // The button's caption switches to "Stop Test" on the first click, even though no
                // status reply arrived.
                Assert.Equal("Stop Test", start.Text);
            }
        }

        [Fact]
        public void TheIgbtPreconditionSaysPassedWhenEveryTestIsDoneAndNoneFailed()
        {
            var application = new FrameApplication().Load();
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager
                .GetAttribute("MDL#DeviceParameters|CFG#MaintenanceReportCfg|PRM#MultimeterTestCompleted|ATB#Value").ChangeFrom(this, true);
            using (var window = new MainForm(application))
            {
                Assert.Equal("Test passed", Find<Label>(Open(application, window, "IgbtPreConditionUC"), "lbl_Precondition").Text);
            }
        }

        [Fact]
        public void TheExtendedDiagnosticsRebuildTheBrickTilesOnASizeChangeFromAnotherThread()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager;
            using (var window = new MainForm(application))
            {
                var tiles = Find<FlowLayoutPanel>(Open(application, window, "DiagnosticParameterPanelExtended"), "flowLayoutPanel1").Controls;
                // PWIC is set to 3 on the test thread. The rebuild itself is triggered by the SIZE
                // change below.
                model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#PWIC|ATB#Value").ChangeFrom(this, (ushort)3);
                // SIZE changes on a worker thread. Join makes sure the change has fired before the
                // wait starts, and the panel must marshal the rebuild onto the UI thread.
                var change = new System.Threading.Thread(() => model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#SIZE|ATB#Value").ChangeFrom(this, (ushort)4));
                change.Start();
                change.Join();
                PumpPanelTests.WaitFor(() => tiles.Count == 3);

                // The names are sorted before comparing, so only the set of tiles is checked and
                // not their order.
                Assert.Equal(new[] { "INVERTER1", "INVERTER2", "INVERTER3" }, tiles.Cast<Control>().Select(c => c.Name).OrderBy(n => n));
            }
        }
    }
}
