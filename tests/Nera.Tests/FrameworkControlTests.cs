/*
 * Checks framework controls used by the panels: editing and exporting preset values, the buttons
 * of a three-button message box, and the widths of the booster control lists. Dialog answers come
 * from the static DialogBoxAnswers.Provider, which Dispose clears after each test. Open, Find,
 * Value and All come from PumpPanelTests through the using static directive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using DD.FM.Architecture;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class FrameworkControlTests : IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            DialogBoxAnswers.Provider = null;
        }

        /// <summary>Types a value in a parameter's current value cell of the preset grid, as the user does.</summary>
        private static void Type(DataGridView grid, string code, string text)
        {
            // Single throws unless exactly one row has the code; that row's CurrentValue cell
            // becomes current.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Code"].Value == code).Cells["CurrentValue"];
            // BeginEdit(true) selects the cell's text so the new Text replaces it, and EndEdit
            // commits the edit like leaving the cell.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void APresetValueTypedIsReadInItsUnitAndEachOfferedParameterExportsWithItsValue()
        {
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".ini");
            // Answers the save dialog by naming the temporary file and returning 1 with the
            // settings.
            object Save(GUILibraryInterfaces.DialogBox.FileDialogSettings settings)
            {
                settings.SelectedFile = file;
                return new object[] { 1, settings };
            }
            // Message boxes are answered Ok, the save dialog through Save, and any other dialog
            // with null.
            DialogBoxAnswers.Provider = (id, data) => id == "MessageDialogBox" ? DD.FM.MsgBt.Ok
                : id == "SaveFileDialog" ? Save((GUILibraryInterfaces.DialogBox.FileDialogSettings)data[0]) : null;
            using (var window = new MainForm(application))
            using (PresetAndAutoTestTests.PickInSelectionDialog("ACC", "HSP", "LSP"))
            {
                var panel = Open(application, window, "PresetSettingPg2");
                Find<Button>(panel, "btnAdd").PerformClick();
                Application.DoEvents();
                var grid = ((CommonFmkHmiLib.HierarchicalGridPanel.GridPanel)application.GuiManager.GetPanel("PS3PresetPanel")).Grid;

                Type(grid, "ACC", "45");
                // The second typed value, 99999, does not replace the first: afterwards the model
                // still holds "450".
                Type(grid, "ACC", "99999");

                // The value typed in the displayed unit, 45 s, is stored as 450, ten times larger.
                Assert.Equal("450", Value(application, "ACC").AsString());
                Assert.Equal("45 s", ((string)grid.CurrentCell.Value).Trim());
                // Rows past index 1 are the three offered parameters in the order picked, each
                // with code, label and unit.
                Assert.Equal(new[] { "ACC Acceleration s", "HSP High speed Hz", "LSP Low speed Hz" }, grid.Rows.Cast<DataGridViewRow>()
                    .Where(r => r.Index > 1).Select(r => r.Cells["Code"].Value + " " + r.Cells["Label"].Value + " " + r.Cells["Unit"].Value));
                Find<Button>(panel, "SupplyCtlBtn").PerformClick();
                Find<Button>(panel, "btnExport").PerformClick();
                // The export writes one INI section with each parameter's stored value, DEC
                // included, in the order shown.
                Assert.Equal("[Preset]\r\nDEC=30\r\nACC=450\r\nHSP=500\r\nLSP=0\r\n", System.IO.File.ReadAllText(file));
            }
            // Runs after the window is disposed and only when every assertion passed; a failure
            // leaves the file.
            System.IO.File.Delete(file);
        }

        [Fact]
        public void AThreeButtonMessageShowsEachButtonInTheBox()
        {
            var shown = new List<string>();
            using (var window = new MainForm(application))
            using (DialogBoxes.ActOnce(() => Application.OpenForms.OfType<MessageDialogBox>().FirstOrDefault(), box =>
            {
                var buttons = All(box).OfType<Button>().ToList();
                // A button counts as shown only if it is visible and its rectangle, mapped through
                // screen coordinates into the box's client area, lies wholly inside it.
                shown.AddRange(buttons.Where(b => b.Visible && box.ClientRectangle.Contains(box.RectangleToClient(b.RectangleToScreen(b.ClientRectangle)))).Select(b => b.Text));
                buttons.Single(b => b.Text == "Retry").PerformClick();
            }))
            {
                var panel = Open(application, window, "PresetSettingPg2");
                Find<Button>(panel, "SupplyCtlBtn").PerformClick();
            }
            // Checked after the window and the ActOnce scope are disposed, so the box has been
            // handled.
            Assert.Equal(new[] { "Cancel", "Retry", "Abort" }, shown);
        }

        [Fact]
        public void TheBoosterControlListsAreWideEnoughForTheirChoices()
        {
            using (var window = new MainForm(application))
            {
                var list = (ComboBox)Find<SketchviewUserControl>(Open(application, window, "BoosterControlSettingVndol"), "bsdmSketchViewUserControl").ValueControl;
                Assert.Equal(new[] { "BSPD", "BFBK", "ADVC" }, list.Items.Cast<string>());
                // Each choice plus a vertical scroll bar's width must fit the list's width, so no
                // text is cut off.
                Assert.All(list.Items.Cast<string>(), c => Assert.True(TextRenderer.MeasureText(c, list.Font).Width + SystemInformation.VerticalScrollBarWidth <= list.Width, c));
                var pif = Find<SketchviewUserControl>(Open(application, window, "BoosterControlSettingNvsdMaster"), "pifSketchviewUserControl").ValueControl;
                // The pif control's current text must be narrower than the control.
                Assert.True(TextRenderer.MeasureText(pif.Text, pif.Font).Width < pif.Width, pif.Text);
            }
        }
    }
}
