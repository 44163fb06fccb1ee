// Stand-in for the maker's DTM framework: the base of the DTM's dialog-box panels: a panel shown in a modal window by the GUI
// manager (ShowDialogBox), given the caller's data (SetUserData) and leaving its answer in Result.
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using GUILibraryInterfaces.BaseClassContainer;

namespace GUILibraryInterfaces.DialogBox
{
    public class PSDialogBoxGeneric : PanelContainer
    {
        public const int ResultIndex = 0;

        public PSDialogBoxGeneric()
        {
            Result = new object[] { (int)DialogBoxResult.Cancel, null };
        }

        /// <summary>The dialog's answer: an object[] whose first element the dialog sets (the button it was closed with; Cancel,
        /// 0, for a window closed without one), the second what it gives back with it, if anything.</summary>
        public object[] Result { get; set; }

        public string Title { get; set; }

        /// <summary>Whether the dialog's window shows its title bar.</summary>
        public bool ShowTitleBar { get; set; } = true;

        public IKernel Kernel { get; private set; }

        public virtual void SetKernel(IKernel kernel)
        {
            Kernel = kernel;
        }

        public virtual void SetConfiguration(string buffer)
        {
        }

        /// <summary>Closes the window that shows the dialog.</summary>
        protected virtual void CloseDialogBox()
        {
            var form = FindForm();
            if (form != null && form.Modal)
            {
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }
    }
}
