/*
 * Drives the parameter editing paths of a loaded project end to end: list edits, connection to a
 * simulated drive, upload, topology identification, configuration slots, import of exported
 * packages, cancel changes and the online compare. xUnit makes a new instance per fact, so each
 * test gets its own FrameApplication. The constructor answers dialogs and Dispose clears that
 * answer and disconnects when needed. Tests needing other answers replace
 * DialogBoxAnswers.Provider themselves.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DD.FM.Architecture;
using Drive;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class ParameterEditingTests : IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>The DTM's messages are answered OK.</summary>
        public ParameterEditingTests()
        {
            // Only MessageDialogBox gets an answer, Ok; any other dialog id gets null.
            DialogBoxAnswers.Provider = (id, data) => id == "MessageDialogBox" ? (object)DD.FM.MsgBt.Ok : null;
        }

        public void Dispose()
        {
            DialogBoxAnswers.Provider = null;
            // Disconnect runs only when a test left the kernel out of Offline mode, so tests that
            // connect need not disconnect themselves.
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                application.Run("Disconnect");
            }
        }

        private DD.SysDev.Architecture.DeviceBrick Device
        {
            get { return application.FindDevice("DEV#Drive#DeviceModule.DD.Device"); }
        }

        private SimulatedDrive Drive
        {
            get { return application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive; }
        }

        private ParametersManager.Valorizations.Attributes.IExtendedAttribute Ram(string parameterId)
        {
            return Device.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#" + parameterId + "|ATB#Value");
        }

        private static void WaitUntil(Func<bool> done)
        {
            // Polls at most 200 times, 50 ms apart (about 10 seconds), pumping messages on each
            // pass; it returns quietly on timeout, so callers assert the condition afterwards.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void AValueEditedInTheListWhileConnectedIsOnTheDriveAndTheListFollowsAnUpload()
        {
            using (var window = new MainForm(application))
            {
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                var list = window.ShowParameterList(Device);

                // SetValue reports success; while connected the edit is written through, so the
                // drive's ACC must read 45.
                Assert.True(list.SetValue(list.RowOf("ACC"), "45"));
                Assert.Equal(45u, Drive.GetParameter("ACC").Value);

                // DEC changes on the simulated drive only; the list shows 66 some time after the
                // upload, hence the wait.
                Drive.GetParameter("DEC").Value = 66;
                Assert.Equal(new object[] { true }, application.Run("Upload from the drive"));
                WaitUntil(() => Equals("66", list.Grid.Rows[list.RowOf("DEC")].Cells["Value"].Value));
                Assert.Equal("66", list.Grid.Rows[list.RowOf("DEC")].Cells["Value"].Value);
            }
        }

        [Fact]
        public void AnIdentifiedAndAppliedTopologyHoldsTheDrivesIdentificationInRam()
        {
            Assert.Equal("3", Ram("SIZE").AsString());   // the model's size, as the topology says
            Drive.GetParameter("VGP").Value = 7;          // the drive's VGP, other than the project's
            Assert.Equal(new object[] { true }, application.Run("Identify the drive"));

            // Applied as the topology panel does: the applied topology edited, then applied.
            application.SystemDevice.PrepareForEditTopology(true);
            application.SystemDevice.ApplyTopology(false);
            Assert.Equal("5", Ram("NCV").AsString());      // ATV630U15N4: 1.5 kW
            Assert.Equal("4", Ram("VCAL").AsString());     // N4
            // VGP now reads the drive's 7, while SIZE keeps the 3 it had before identifying.
            Assert.Equal("7", Ram("VGP").AsString());
            Assert.Equal("3", Ram("SIZE").AsString());
        }

        [Fact]
        public void AConfigurationSavedToASlotFromTheMenuComesBackWhenRestored()
        {
            // The slot dialog is answered with the second entry of the list passed as its second
            // data item, every other dialog with Yes.
            DialogBoxAnswers.Provider = (id, data) => id == CommonDtmShared.Services.ConfigurationSlotDialogBox.DialogId ? ((System.Collections.Generic.IList<string>)data[1])[1] : (object)DD.FM.MsgBt.Yes;
            using (var window = new MainForm(application))
            {
                // Both entries are found by their text among the drop-down items of the main menu
                // and must occur exactly once.
                var items = window.MainMenu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
                var save = items.Single(i => i.Text == "Save configuration to a slot");
                var restore = items.Single(i => i.Text == "Restore configuration from a slot");
                Assert.True(save.Enabled);

                // 77 goes into the slot and is then overwritten with 40, so only the restore can
                // bring 77 back.
                Ram("ACC").ChangeFromString(this, "77", true);
                save.PerformClick();
                Ram("ACC").ChangeFromString(this, "40", true);
                restore.PerformClick();

                Assert.Equal("77", Ram("ACC").AsString());
                // If the attribute's parent is not an IParameter, the comparison is against null
                // and fails.
                Assert.Equal("77", Ram("ACC").Parent is ParametersManager.Valorizations.Parameters.IParameter p ? p.GetAttributeValue("CusConf2Value") : null);
            }
        }

        [Fact]
        public void TheWrittenParametersDisplayedTextFollowsItsValue()
        {
            using (var window = new MainForm(application))
            {
                var list = window.ShowParameterList(Device);
                // DisplayedValue is read from the parameter owning the RAM value attribute, so it
                // shows whether the written value reached the displayed text.
                Assert.True(list.SetValue(list.RowOf("TCC"), "3C"));
                Assert.Equal("3-wire control", ((CommonParameterTemplates.DeviceParameter)Ram("TCC").Parent).DisplayedValue);
                Assert.True(list.SetValue(list.RowOf("ACC"), "55"));
                Assert.StartsWith("5.5", ((CommonParameterTemplates.DeviceParameter)Ram("ACC").Parent).DisplayedValue);
            }
        }

        [Fact]
        public void AnImportLeavesNoPendingEditSoTheNextImportRuns()
        {
            // Two packages exported by the program, each imported after the edits it was exported from are cancelled:
            // the first import leaves nothing pending (its values stay after Cancel changes), so the second runs.
            foreach (var values in new[] { new[] { "111", "333" }, new[] { "55", "444" } })
            {
                // A fresh temporary file per round keeps the two packages apart; it is deleted
                // once the import has finished.
                var package = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".cfg");
                Ram("ACC").ChangeFromString(this, values[0]);
                Ram("HSP").ChangeFromString(this, values[1]);
                new ElveViaTests(application).Export(package);   // its file dialogs then choose this package
                // Cancel changes discards the edits just exported, so the values asserted below
                // can only come from the import.
                application.Run("Cancel changes");
                application.Run("Import configuration file");
                var service = (ArchitectureLayer.Services.AsynchronousService)Device.GetService("ImportService");
                // The import runs as the asynchronous ImportService, so values are read only after
                // it stops.
                WaitUntil(() => !service.IsRunning);
                System.IO.File.Delete(package);
                Assert.Equal(values, new[] { Ram("ACC").AsString(), Ram("HSP").AsString() });
                Assert.False(application.SystemDevice.ExtraDataParametersManager.GetAttribute(ParametersManager.Services.ParametersManagerServices.IsEditingPath).AsBoolean());
            }
        }

        [Fact]
        public void CancelChangesAfterAnUploadKeepsTheDrivesValues()
        {
            Assert.Equal(new object[] { true }, application.Run("Connect"));
            Drive.GetParameter("ACC").Value = 77;
            Assert.Equal(new object[] { true }, application.Run("Upload from the drive"));
            var upload = (ArchitectureLayer.Services.AsynchronousService)application.SystemDevice.GetService("RefreshConfigurationSystem");
            // The wait also requires ACC to read 77, so the uploaded value is in RAM before Cancel
            // changes runs.
            WaitUntil(() => !upload.IsRunning && Ram("ACC").AsString() == "77");

            application.Run("Cancel changes");
            // The uploaded 77 is the baseline Cancel changes returns to, not the project's earlier
            // value.
            Assert.Equal("77", Ram("ACC").AsString());
        }

        [Fact]
        public void TheOnlineCompareShowsDisplayedValuesAndComparesAgainAfterAChangeOnTheDrive()
        {
            using (var window = new MainForm(application))
            {
                window.Show();
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                // ACC is edited to 55 in the project, making it the one differing row before the
                // compare opens.
                Ram("ACC").ChangeFromString(this, "55", true);
                window.ShowPanel(application.Panels.First(p => p.Id == "OnlineCompare"));
                var panel = window.CurrentPanel;
                var grid = panel.Controls.Find("grid", true).OfType<ExtGUILibrary.Controls.Syncfusion.ExtPSGridGrouping.ExtPSGridGrouping>().Single();
                var compare = panel.Controls.Find("btnCompare", true).OfType<Button>().Single();
                WaitUntil(() => grid.RowIds.Count > 0 && compare.Visible);
                Assert.Equal(new[] { "ACC" }, grid.RowIds);
                var view = grid.Controls.OfType<DataGridView>().Single();
                // The grid shows displayed values with units, 5.5 s in the project against 3 s on
                // the drive.
                Assert.Equal("5.5 s", view.Rows[0].Cells["Value"].Value);
                Assert.Equal("3 s", view.Rows[0].Cells["CompareValue"].Value);

                // Each change of the drive's configuration: the drive reads as out of sync and Compare compares again.
                var written = new[] { Tuple.Create("ACC", 55, ""), Tuple.Create("DEC", 66, "DEC"), Tuple.Create("HSP", 444, "DEC HSP") };
                foreach (var change in written)
                {
                    WaitUntil(() => !compare.Enabled);   // in sync with the drive since the last compare
                    Assert.False(compare.Enabled, change.Item1);
                    // The write goes straight to the simulated drive by parameter address; Compare
                    // must then become enabled.
                    Drive.WriteParameters(new[] { new System.Collections.Generic.KeyValuePair<ushort, DriveTransportServices.DriveTransportTypes.WriteParamArgs>(
                        Drive.GetParameter(change.Item1).Address, new DriveTransportServices.DriveTransportTypes.WriteParamArgs { value = change.Item2 }) }, out _);
                    WaitUntil(() => compare.Enabled);
                    Assert.True(compare.Enabled, change.Item1);
                    compare.PerformClick();
                    WaitUntil(() => string.Join(" ", grid.RowIds) == change.Item3 && compare.Visible);
                    Assert.Equal(change.Item3, string.Join(" ", grid.RowIds));
                }
            }
        }

        [Fact]
        public void TheDrivesEthernetParametersFormTheEthernetNodeOfTheParameterList()
        {
            var shown = new System.Collections.Generic.List<string>();
            // Every dialog id is recorded and answered Ok, so the test can check that selecting
            // the Ethernet row shows a message.
            DialogBoxAnswers.Provider = (id, data) => { shown.Add(id); return DD.FM.MsgBt.Ok; };
            using (var window = new MainForm(application))
            {
                var list = window.ShowParameterList(Device);
                var row = list.Grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Group"].Value) == "Ethernet");
                Assert.Equal("IM00", row.Cells["Parameter"].Value);
                list.Grid.CurrentCell = row.Cells["Parameter"];
                Assert.Contains("MessageDialogBox", shown);
            }
        }
    }
}
