// Stand-in for the maker's DTM framework: the dialog box that configures a list of parameters ("ConfigureParametersDialog",
// "ConfigureAlarmParametersDialog"): given { all parameters (group nodes with their parameter nodes), the parameters
// chosen so far } as ConfigureParams lists, it shows the tree with a check box per parameter; OK answers
// { "OK", parameter id -> node text of each checked parameter }, Cancel { "CANCEL" }.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;
using UIMessagesLibrary;

namespace CommonDtmPanels.Dialogs
{
    public class ConfigureParametersDialog : PSDialogBoxGeneric
    {
        private readonly TreeView tree = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };

        public ConfigureParametersDialog()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Cancel" };
            var ok = new Button { Text = "OK" };
            cancel.Click += (s, e) => Close(new object[] { "CANCEL" });
            ok.Click += (s, e) => Close(new object[] { "OK", Checked() });
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(tree);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(420, 480);
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            var all = userData != null && userData.Length > 0 ? userData[0] as List<ConfigureParams> : null;
            var chosen = new HashSet<string>((userData != null && userData.Length > 1 ? userData[1] as List<ConfigureParams> : null)?.Select(p => p.ParamId) ?? new string[0]);
            tree.Nodes.Clear();
            foreach (var group in all ?? new List<ConfigureParams>())
            {
                var groupNode = tree.Nodes.Add(group.Node);
                foreach (var parameter in group.ChileNodes ?? new List<ConfigureParams>())
                {
                    var node = groupNode.Nodes.Add(parameter.Node);
                    node.Tag = parameter.ParamId;
                    node.Checked = chosen.Contains(parameter.ParamId);
                }
            }
            tree.ExpandAll();
        }

        private Dictionary<string, string> Checked()
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>())
                .Where(n => n.Checked && n.Tag is string).GroupBy(n => (string)n.Tag).ToDictionary(g => g.Key, g => g.First().Text);
        }

        private void Close(object[] answer)
        {
            Result[ResultIndex] = answer;
            CloseDialogBox();
        }
    }
}
