/*
 * Tests the drive's parameter model from the outside: through the parameter list window, the
 * brick's interpreter and the IDtmParametersManagerPort. xUnit builds a new instance of the class
 * for each test, so every test starts from its own freshly loaded application. Most tests make an
 * edit and then check that the RAM value, the interpreter's current value and, where a window is
 * open, the grid cell all agree. The Drive and Brick properties look their element up again on
 * each access, and Value reads a RAM parameter's Value attribute as a string.
 */
using CommonParametersManager;
using DD.SysDev.Architecture;
using Frame;
using NeraParametersManager;
using Xunit;

namespace Nera.Tests
{
    public class ParametersManagerTests
    {
        /// <summary>
        /// Path into the system device's extra-data manager. The first test expects it to read
        /// VALID_MODIFIED once a value has been edited.
        /// </summary>
        private const string DataSetState = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DeviceConfigurationStatus|ATB#DataSetState.Value";

        /// <summary>
        /// This is an instance field, so each test gets its own loaded application and no edit
        /// carries over into the next test.
        /// </summary>
        private readonly FrameApplication application = new FrameApplication().Load();

        private DeviceBrick Drive
        {
            get { return application.FindDevice("DEV#Drive#DeviceModule.DD.Device"); }
        }

        private NeraParametersManagerBrick Brick
        {
            get { return application.Kernel.ElementsProvider.GetElement<NeraParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ParameterModel"); }
        }

        /// <summary>
        /// Builds the RAM Value path around the code. For example, "HSP" becomes
        /// "MDL#DeviceParameters|CFG#RAM|PRM#HSP|ATB#Value".
        /// </summary>
        private string Value(string parameterId)
        {
            return Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#" + parameterId + "|ATB#Value").AsString();
        }

        [Fact]
        public void EditingTheParameterListRunsThroughTheBrickAndTheInterpreter()
        {
            using (var window = new MainForm(application))
            {
                var list = window.ShowParameterList(Drive);

                // The maximum frequency bounds the high speed: the interpreter lowers it too.
                Assert.True(list.SetValue(list.RowOf("TFR"), "400"));
                // The interpreter holds the number while the model holds the string, so both sides
                // of the edit are checked.
                Assert.Equal(400, Brick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("TFR"));
                Assert.Equal("400", Value("HSP"));
                // The HSP row of the grid must show the lowered value too, not only the model.
                Assert.Equal("400", list.Grid.Rows[list.RowOf("HSP")].Cells["Value"].Value);
                Assert.Equal("VALID_MODIFIED", application.SystemDevice.ExtraDataParametersManager.GetAttribute(DataSetState).AsString());
            }
        }

        [Fact]
        public void AValueOutOfTheInterpretersRangeIsRefused()
        {
            using (var window = new MainForm(application))
            {
                var list = window.ShowParameterList(Drive);

                Assert.False(list.SetValue(list.RowOf("HSP"), "700"));   // above the maximum frequency (60.0 Hz)
                // A refused edit leaves the model at 500, its starting value.
                Assert.Equal("500", Value("HSP"));
                // The interpreter is not left holding the rejected 700 either.
                Assert.Equal(500, Brick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("HSP"));
            }
        }

        [Fact]
        public void FactorySettingsFromTheMenuRestoreTheDefaults()
        {
            using (var window = new MainForm(application))
            {
                var list = window.ShowParameterList(Drive);
                list.SetValue(list.RowOf("ACC"), "55");
                list.SetValue(list.RowOf("TFR"), "450");

                // Restores the defaults after two edits, so both edited parameters must come back.
                window.RestoreFactorySettings(Drive);

                Assert.Equal("30", Value("ACC"));
                Assert.Equal("600", Value("TFR"));
                // The grid cell is checked as well, so the window shows the restored value and not
                // the stale 55.
                Assert.Equal("30", list.Grid.Rows[list.RowOf("ACC")].Cells["Value"].Value);
            }
        }

        [Fact]
        public void FactorySettingsGiveAPresetParameterWithNoPresetValueItsDefault()
        {
            // Writes straight into the model, with no window open, before the port resets it.
            Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DEC|ATB#Value").ChangeFromString(this, "55", true);

            ((IDtmParametersManagerPort)Drive.ParametersManager).ResetToFactorySettings();
            Assert.Equal("30", Value("DEC"));
        }

        [Fact]
        public void WithConsistencyOffTheDependentParametersWaitUntilItIsOnAgain()
        {
            var port = (IDtmParametersManagerPort)Drive.ParametersManager;
            // While consistency is off, the edit to TFR does not yet pull HSP down from 500.
            Assert.True(port.DisableConsistency());
            Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#TFR|ATB#Value").ChangeFromString(this, "300", true);
            Assert.Equal("500", Value("HSP"));

            // Turning consistency back on applies the pending dependency, so HSP follows TFR down
            // to 300.
            Assert.True(port.EnableConsistency());
            Assert.Equal("300", Value("HSP"));
        }

        [Fact]
        public void AConfigurationSlotIsCopiedAndRestored()
        {
            var port = (IDtmParametersManagerPort)Drive.ParametersManager;
            var acc = Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#ACC|ATB#Value");
            acc.ChangeFromString(this, "77", true);
            // Saves 77 into the slot named "Conf1Value". ACC is then changed to 40, so the restore
            // has to bring back a different value.
            port.CopyConfiguration("Conf1Value");
            acc.ChangeFromString(this, "40", true);

            port.RestoreConfiguration("Conf1Value");
            Assert.Equal("77", Value("ACC"));
            // The restore must reach the interpreter as well as the model.
            Assert.Equal(77, Brick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("ACC"));
        }

        [Fact]
        public void ThePortConvertsRawAndDisplayedValuesWithTheParametersDecimals()
        {
            var port = (IDtmParametersManagerPort)Drive.ParametersManager;
            var acc = Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#ACC|ATB#Value");
            var ram = Drive.ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM");

            // With one decimal, raw 30 is shown as "3" and shown "3.5" goes back to raw 35, a
            // factor of 10 each way.
            Assert.Equal("3", port.TransformRealValueToDisplayedValue(acc, "30"));
            Assert.Equal("35", port.TransformDisplayedValueToRealValue(acc, "3.5"));
            Assert.Equal("Second_0_1", port.GetParameterUnitId(ram.GetParameter("ACC")));
            // The enum's id "3C" maps to 1 in the dictionary returned for TCC's Value attribute.
            Assert.Equal(1, Brick.GetEnumIdsAndPossibleValues(ram.GetParameter("TCC").GetAttribute("Value"))["3C"]);
        }

        [Fact]
        public void EthernetFactorySettingsRestoreThePortsAndTheOptionBoardsAddresses()
        {
            var port = (IDtmParametersManagerPort)Drive.ParametersManager;
            Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#IC01|ATB#Value").ChangeFromString(this, "192", true);
            Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#IC11|ATB#Value").ChangeFromString(this, "10", true);
            // Both addresses are set first, so the test can tell which of them this factory
            // setting resets.
            port.ExecuteEthernetFCS();
            Assert.Equal("0", Value("IC01"));
            Assert.Equal("10", Value("IC11"));   // the option board's only with an EtherNet/IP board in slot A

            // Naming option board 1 as EtherNet/IP - ModbusTCP gives the advanced factory setting
            // an option board's address to reset.
            application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name")
                .ChangeFromString(this, "EtherNet/IP - ModbusTCP");
            Brick.BaseHandlerManager.DtmFactorySettingHandler.ExecuteAdvancedEthernetFCS();
            // With the board named, IC11 now returns to 0.
            Assert.Equal("0", Value("IC11"));
        }

        [Fact]
        public void OemFactorySettingsRestoreTheValuesTheOemCustomized()
        {
            var acc = Drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#ACC|ATB#Value");
            // 55 is made the OEM value, then overwritten with 77, so the OEM factory setting has
            // to bring 55 back.
            acc.ChangeFromString(this, "55", true);
            ((IDtmParametersManagerPort)Drive.ParametersManager).CustomizeOemFactorySettings();
            acc.ChangeFromString(this, "77", true);

            Brick.BaseHandlerManager.DtmFactorySettingHandler.ExecuteOemFactorySettings();
            Assert.Equal("55", Value("ACC"));
            // The interpreter must also hold the OEM value.
            Assert.Equal(55, Brick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("ACC"));
        }

        /// <summary>
        /// Prefix of the new topology's drive identification attributes, with the attribute name
        /// appended. Replacing "_New" with "_Temp" turns System_New and Drive_New into System_Temp
        /// and Drive_Temp.
        /// </summary>
        private const string NewDrive = "MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_";

        [Fact]
        public void AnAppliedTopologyCopiesTheDrivesIdentificationIntoRam()
        {
            // The topology being edited (as the identification and the import write it) becomes the new one when applied.
            application.SystemDevice.ParametersManager.GetAttribute(NewDrive.Replace("_New", "_Temp") + "NCV").ChangeFromString(this, "42");
            application.SystemDevice.ParametersManager.GetAttribute(NewDrive.Replace("_New", "_Temp") + "VGP").ChangeFromString(this, "7");

            // Applying moves the Temp topology to New and copies the identification into RAM.
            application.SystemDevice.ApplyTopology(false);
            Assert.Equal("42", Value("NCV"));
            Assert.Equal("7", Value("VGP"));
            Assert.Equal(42, Brick.ActiveGP.ps3Interpreter.GetParameterCurrentValue("NCV"));
            // After the apply, the brick no longer reports a topology change in progress.
            Assert.False(Brick.modifyTopologyInProgress);
        }

        [Fact]
        public void TheIdentificationHandlerCopiesTheDrivesIdentificationIntoRam()
        {
            // Unlike the topology test, this writes under the New topology directly and runs only
            // the identification handler.
            application.SystemDevice.ParametersManager.GetAttribute(NewDrive + "VCAL").ChangeFromString(this, "5");
            application.SystemDevice.ParametersManager.GetAttribute(NewDrive + "SFE1").ChangeFromString(this, "3");

            Brick.BaseHandlerManager.DtmIdentificationParameterHandler.UpdateIdentificationParameters();
            Assert.Equal("5", Value("VCAL"));
            Assert.Equal("3", Value("SFE1"));
        }
    }
}
