// Stand-in for Syncfusion (Windows Forms tools): a node of the advanced tree view, as a plain WinForms tree node.
namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeNodeAdv : System.Windows.Forms.TreeNode
    {
        public TreeNodeAdv()
        {
        }

        public TreeNodeAdv(string text)
            : base(text)
        {
        }
    }
}
