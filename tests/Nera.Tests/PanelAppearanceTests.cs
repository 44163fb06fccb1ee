/*
 * Opens panels of a loaded frame application in a MainForm and checks what a user sees and can
 * click. It checks that controls are not covered, that a tab header shows whole, and that captions
 * carry parameter labels rather than designer-style texts. At does the hit-testing; Open, Find,
 * All and WaitFor come from PumpPanelTests.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class PanelAppearanceTests
    {
        /// <summary>The control a click at the middle of the given control lands on, from the panel down.</summary>
        private static Control At(Control panel, Control control)
        {
            // The middle is taken in screen coordinates so that each level of the walk can map it
            // into its own client area; a 100 by 30 button gives (50, 15) in its own coordinates.
            var point = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            Control child, found = panel;
            // GetChildAtPoint looks only at direct children, so the loop goes down one level per
            // pass and stops where the point hits no child. A control lying on top of the target
            // is returned instead of it, which the Assert.Same checks catch.
            while ((child = found.GetChildAtPoint(found.PointToClient(point))) != null)
            {
                found = child;
            }
            return found;
        }

        [Fact]
        public void TheMultimetersButtonsAndResultsAreUncoveredAndAClickReachesAllOk()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "MultimeterControl");
                foreach (var name in new[] { "btnSrtTest", "button1", "D1_OK", "SCR3_NOK", "T1_OK", "T2_NOK" })
                {
                    var control = Find<Control>(panel, name);
                    Assert.Same(control, At(panel, control));
                }

                ((Button)At(panel, Find<Button>(panel, "btnAllOk"))).PerformClick();
                var info = Find<Label>(panel, "lblInfo");
                // The result text is compared only once WaitFor sees it non-empty.
                WaitFor(() => info.Text != "");
                Assert.Equal("Test passed", info.Text);
                Assert.Same(info, At(panel, info));
                Assert.True(Find<RadioButton>(panel, "T2_OK").Checked);

                var igbt = Open(application, window, "IGBTWithoutMotorUC");
                foreach (var control in All(igbt).OfType<ButtonBase>())
                {
                    Assert.Same(control, At(igbt, control));
                    // Each button of the IGBT panel must also lie wholly inside the panel's client
                    // area; both rectangles pass through screen coordinates to be comparable, and
                    // the button's name is the failure message.
                    Assert.True(igbt.ClientRectangle.Contains(igbt.RectangleToClient(control.RectangleToScreen(control.ClientRectangle))), control.Name);
                }
            }
        }

        [Fact]
        public void TheDriveReportShowsItsTestsTabWhole()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var tabs = Find<TabControl>(Open(application, window, "MntReportTabPage"), "customTabControl1");
                var tests = tabs.GetTabRect(tabs.TabPages.IndexOf(Find<TabPage>(tabs, "tpTests")));
                // The header must end within the tab control's width and be at least as wide as
                // "Tests" measured in the tab font, so a clipped header fails and prints its
                // rectangle.
                Assert.True(tests.Right <= tabs.Width && tests.Width >= TextRenderer.MeasureText("Tests", tabs.Font).Width, tests.ToString());
            }
        }

        [Fact]
        public void TheDiagnosticParametersCaptionsReadAsTheLabelsOfTheParametersBesideThem()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager;
            using (var window = new MainForm(application))
            {
                foreach (var id in new[] { "DiagnosticParametersPanel", "DiagnosticParameterPanelExtended" })
                {
                    var panel = Open(application, window, id);
                    foreach (var row in new[] { "longlblSUP1:SUP1Lbl:SUP1", "label65:VBUSLbl:VBUS", "label22:label20:FSPD", "label5:lblTSU1:TSU1" })
                    {
                        // Each row is caption name, value label name and parameter id; for
                        // "label22:label20:FSPD", label22 must hold FSPD's LongLabel and sit to
                        // the left of label20.
                        var names = row.Split(':');
                        var caption = Find<Label>(panel, names[0]);
                        var value = Find<Label>(panel, names[1]);
                        Assert.Equal(model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#" + names[2] + "|ATB#LongLabel").AsString(), caption.Text);
                        // Beside means the same parent, the caption ending at or before the
                        // value's left edge, and tops less than 8 pixels apart.
                        Assert.True(caption.Parent == value.Parent && caption.Right <= value.Left && System.Math.Abs(caption.Top - value.Top) < 8, names[0]);
                    }
                    Assert.DoesNotContain(All(panel).OfType<Label>(), l => l.Text.Replace(" ", "").ToLower().Contains("lbl") || l.Text.StartsWith("Lb "));
                }
            }
        }

        [Fact]
        public void TheLevelAndBoosterPanelsShowNoDesignerNames()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                foreach (var entry in application.Panels.Where(p => p.Id.StartsWith("LevelControl") || p.Id.StartsWith("BoosterControl")))
                {
                    var texts = All(Open(application, window, entry.Id)).Where(c => c is Label || c is GroupBox || c is TabPage || c is ButtonBase).Select(c => c.Text);
                    // Rejects a capitalised word followed directly by a digit (as in "Label3"),
                    // texts starting with "Lbl ", "Box " or "Page ", "Parameter Value", and any
                    // word ending in "Label".
                    Assert.DoesNotContain(texts, t => Regex.IsMatch(t, @"\b[A-Z][a-z]+\d|^(Lbl|Box|Page) |Parameter Value|Label\b"));
                }
            }
        }
    }
}
