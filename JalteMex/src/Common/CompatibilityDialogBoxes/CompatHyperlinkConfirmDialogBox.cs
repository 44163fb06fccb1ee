/*
 * Shows a firmware compatibility heading and message with a link that opens a local release-notes
 * page at its limitations anchor, and records the button the user pressed. SetUserData fills the
 * labels and sets the button style, BuildLayout presets the result to Cancel, and a command-bar
 * click stores the result and closes the box. A link click finds the default browser in the
 * registry and builds the release-notes file URI. It then starts that browser on the URI or, when
 * no usable browser path is found, hands the URI to the shell.
 */
namespace JalteMex.Common.CompatibilityDialogBoxes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    using GUILibraryInterfaces.DialogBox;

    /// <summary>
    /// Dialog box that reports a firmware compatibility message and links to the limitations section of the release notes.
    /// </summary>
    public partial class CompatHyperlinkConfirmDialogBox : PSDialogBoxGeneric
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private PictureBox resultPictureBox;
        private LinkLabel lnkLabelLimitation;
        private Label lblHeading;
        private Label lblMessage;
        protected CompatibilityCommandBar commandBar;

        /// <summary>
        /// Creates instance of <see cref="CompatHyperlinkConfirmDialogBox"/>
        /// </summary>
        public CompatHyperlinkConfirmDialogBox()
        {
            InitializeComponent();
            this.commandBar.ButtonClickedEvent += OnButtonClicked;
        }

        /// <summary>
        /// Sets the User Data for the particular Dialog
        /// </summary>
        /// <param name="userData"> </param>
        public override void SetUserData(params object[] userData)
        {
            // The base receives the data even when it is null or short; only the label and style
            // updates need two entries.
            base.SetUserData(userData);
            if ((userData != null) && (userData.Length >= 2))
            {
                var message = userData[0] as IList<string>;
                // Once two entries are present, the second is always cast to DialogBoxStyle; a
                // value that cannot be unboxed to that enum throws InvalidCastException.
                this.DialogBoxStyle = (DialogBoxUtility.DialogBoxStyle)userData[1];

                // Only a count of at least one is checked, yet both inherited index members must
                // fall within the list.
                if (message != null && message.Count >= 1)
                {
                    lblHeading.Text = message[confirmationMessage];
                    lblMessage.Text = message[questionIndex];
                }
            }
        }

        /// <summary>
        /// Builds the layout of the dialog box.
        /// </summary>
        /// <param name="context">The context name under which the loading has occurs (cf. CreateDialogBox).</param> 
        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            // Keeps Cancel as the stored result until a button click replaces it.
            Result[ResultIndex] = DialogBoxUtility.DialogBoxResult.Cancel;
        }

        private void lnkLabelLimitation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var defaultBrowser = this.GetSystemDefaultBrowser();
            var filePath = this.GetReleaseNotesUri();
            // Text from GetSystemDefaultBrowser that starts with "ERROR" is treated like no
            // browser; an empty URI means the release-notes file was not found, and nothing is
            // launched.
            if (!string.IsNullOrEmpty(defaultBrowser) && !defaultBrowser.StartsWith("ERROR") && !string.IsNullOrEmpty(filePath))
            {
                Process.Start(defaultBrowser, filePath);
            }
            else if (!string.IsNullOrEmpty(filePath))
            {
                // Without a usable browser path, the URI is started directly, so the shell opens
                // it with its registered handler.
                Process.Start(filePath);
            }
        }

        #region Internal Business

        /// <summary>
        /// Gets or sets the dialog box style.
        /// </summary>
        [Description("Predefined DialogResult Box")]
        public DialogBoxUtility.DialogBoxStyle DialogBoxStyle
        {
            get
            {
                return this.commandBar.DialogBoxStyle;
            }
            set
            {
                this.commandBar.DialogBoxStyle = value;
            }
        }

        /// <summary>
        /// Builds on button events as per user action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="result"></param>
        protected void OnButtonClicked(object sender, int result)
        {
            // Only OK is mapped to a DialogBoxResult; any other button leaves the raw integer code
            // in the slot before the box closes.
            this.Result[ResultIndex] = result;

            switch (result)
            {
                case (int)DialogBoxUtility.DialogResult.OK:
                    this.ValidateDialog(DialogBoxUtility.DialogBoxResult.OK);
                    break;
            }
            this.CloseDialogBox();
        }

        /// <summary>
        /// Validates dialog banner results.
        /// </summary>
        /// <param name="result"> Dialog result as DialogBoxUtility.DialogBoxResult </param>
        protected void ValidateDialog(DialogBoxUtility.DialogBoxResult result)
        {
            this.Result[ResultIndex] = result;
        }

        /// <summary>
        /// Retrive ReleaseNotes URI location.
        /// </summary>
        /// <returns>ReleaseNotes file URI</returns>
        private string GetReleaseNotesUri()
        {
            // Uses the 32-bit Program Files folder when that environment variable exists and
            // otherwise falls back to the standard Program Files path.
            var programDataFolderLocation = Environment.GetEnvironmentVariable("PROGRAMFILES(X86)") ?? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            var  applicationFilesFolderLocation = programDataFolderLocation + @"\" + "Common Files\\Zallanex Electric Shared\\Altivar6xxDTMLibrary";
            var releaseNotesFolder = applicationFilesFolderLocation + @"\" + "ReleaseNotes";
            var path = releaseNotesFolder + @"\" + "ReleaseNotes.EN.htm";
            // The anchor is added only after the existence check, because File.Exists would
            // otherwise look for a file name ending in it; a missing file yields an empty string,
            // which the link handler treats as nothing to open.
            if (File.Exists(path))
            {
                path += "#Limitations_Section";
                return new Uri("File://" + path).AbsoluteUri;
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves default system browser location.
        /// </summary>        
        /// <returns>Browser path.</returns>
        private string GetSystemDefaultBrowser()
        {
            // Takes the ProgId the current user chose for http links, then reads that ProgId's
            // open command from the classes root.
            string name = Microsoft.Win32.Registry.CurrentUser?.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice", false)?.GetValue("ProgId")?.ToString();
            string retVal = name + @"\shell\open\command";
            string regKey = "";
            try
            {
                using (var urlKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(retVal))
                {
                    if (urlKey == null)
                    {
                        return "";
                    }

                    // The command's default value is lowercased, stripped of quotes and cut just
                    // after the last ".exe" to drop arguments; e.g. "C:\App\Browser.exe" --flag
                    // "%1" becomes c:\app\browser.exe --flag %1 and then c:\app\browser.exe.
                    retVal = urlKey.GetValue(null).ToString().ToLower().Replace("\"", "");
                    if (!retVal.EndsWith(".exe"))
                    {
                        regKey = retVal.Substring(0, retVal.LastIndexOf(".exe", StringComparison.Ordinal) + 4);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any registry or parsing exception is returned as text beginning with "ERROR"
                // instead of propagating, and the link handler checks for that prefix.
                regKey = string.Format("ERROR: An exception of type: {0} occurred in method: {1} in the following module: {2}", ex.GetType(), ex.TargetSite, this.GetType());
            }

            return regKey;
        }
        #endregion Internal Business

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompatHyperlinkConfirmDialogBox));
            this.resultPictureBox = new System.Windows.Forms.PictureBox();
            this.lnkLabelLimitation = new System.Windows.Forms.LinkLabel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.commandBar = new JalteMex.Common.CompatibilityDialogBoxes.CompatibilityCommandBar();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // resultPictureBox
            // 
            resources.ApplyResources(this.resultPictureBox, "resultPictureBox");
            this.resultPictureBox.Image = global::JalteMex.Properties.Resources.info;
            this.resultPictureBox.Name = "resultPictureBox";
            this.resultPictureBox.TabStop = false;
            // 
            // lnkLabelLimitation
            // 
            resources.ApplyResources(this.lnkLabelLimitation, "lnkLabelLimitation");
            this.lnkLabelLimitation.Name = "lnkLabelLimitation";
            this.lnkLabelLimitation.TabStop = true;
            this.lnkLabelLimitation.UseCompatibleTextRendering = true;
            this.lnkLabelLimitation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLabelLimitation_LinkClicked);
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.Name = "lblHeading";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // commandBar
            // 
            this.commandBar.BackColor = System.Drawing.SystemColors.Control;
            this.commandBar.DialogBoxStyle = DialogBoxUtility.DialogBoxStyle.OK;
            resources.ApplyResources(this.commandBar, "commandBar");
            this.commandBar.Name = "commandBar";
            // 
            // CompatHyperlinkConfirmDialogBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.commandBar);
            this.Controls.Add(this.lnkLabelLimitation);
            this.Controls.Add(this.resultPictureBox);
            this.Name = "CompatHyperlinkConfirmDialogBox";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
