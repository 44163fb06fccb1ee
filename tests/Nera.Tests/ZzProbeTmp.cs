using System;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Xunit;
namespace Nera.Tests
{
    public class ZzProbeTmp
    {
        [Fact]
        public void Probe()
        {
            var application = new FrameApplication().Load();
            var sb = new System.Text.StringBuilder();
            using (var window = new MainForm(application))
            {
                window.Show();
                foreach (var p in application.Panels)
                {
                    try { var panel = application.OpenPanel(p); if (panel != null) { window.Workspace.Controls.Add(panel); Application.DoEvents(); window.Workspace.Controls.Remove(panel); } application.GuiManager.ReleasePanel(p.Id); }
                    catch (Exception e) { var x = e; while (x.InnerException != null) x = x.InnerException; sb.AppendLine("FAIL " + p.Id + ": " + x.Message); try { application.GuiManager.ReleasePanel(p.Id); } catch { } }
                }
            }
            System.IO.File.WriteAllText("/tmp/probe/out.txt", sb.ToString() + "done");
        }
    }
}
