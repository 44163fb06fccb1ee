/*
 * Error dialog that looks up the message text in the MimeRa error-code resources. The resource key
 * is the string form of the first user-data item. The full user data and the looked-up text are
 * then passed on for display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonDtmPanels.Dialogs;

namespace MimeRa.ErrorDialog
{
    public class NeraErrorMessageDialog : CommonDtmPanels.Dialogs.ErrorMessageDialog
    {
        private System.ComponentModel.IContainer components;

        public NeraErrorMessageDialog()
        {
            InitializeComponent();
        }

        public override void SetUserData(params object[] userData)
        {
            // With null or empty user data nothing is updated; the first item must not be null,
            // since ToString is called on it.
            if (userData != null && userData.Length != 0)
            {
                // ResourceManager.GetString returns null when no entry has this key.
                String errorText = MimeRa.Properties.ErrorCodeResource.ResourceManager.GetString(userData[0].ToString());
                UpdatedDisplayData(userData, errorText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
