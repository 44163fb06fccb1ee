/*
 * Shows a confirmation message and a question under a fixed title, and records which command-bar
 * button the user pressed. The constructor subscribes to the command bar's click event,
 * BuildLayout presets the result slot to Cancel, and SetUserData fills both labels and may change
 * the button style. Each click writes a value into the inherited Result array at ResultIndex and
 * then closes the box, so callers read the outcome from that slot after the dialog ends.
 */
namespace JalteMex.Common.CompatibilityDialogBoxes
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using GUILibraryInterfaces.DialogBox;

    public partial class CompatConfirmDialogBox : PSDialogBoxGeneric
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        protected CompatibilityCommandBar commandBar;
        private Label question;
        private Label confirmationLabel;
        private PictureBox resultPictureBox;

        /// <summary>
        /// Builds an instance of <see cref="CompatConfirmDialogBox"/>.
        /// </summary>
        public CompatConfirmDialogBox()
        {
            InitializeComponent();
            // Without this subscription, clicks would neither set a result nor close the dialog.
            commandBar.ButtonClickedEvent += OnButtonClicked;
        }

        /// <summary>
        /// Builds the layout of the dialog box.
        /// </summary>
        /// <param name="context">The context name under which the loading has occurs (cf. CreateDialogBox).</param> 
        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            // Set after the base layout so the slot reads Cancel until a button click overwrites
            // it.
            Result[ResultIndex] = DialogBoxUtility.DialogBoxResult.Cancel;
        }

        public override void SetUserData(params object[] userData)
        {
            // Null or empty user data is ignored entirely, leaving the labels with their resource
            // text and the base data untouched.
            if ((userData != null) && (userData.Length >= 1))
            {
                base.SetUserData(userData);
                var message = userData[0] as IList<string>;
                // The optional second entry is cast to DialogBoxStyle and replaces the designer
                // default of OK.
                if (userData.Length >= 2)
                {
                    this.DialogBoxStyle = (DialogBoxUtility.DialogBoxStyle)userData[1];
                }

                // A first entry that is not a string list leaves the labels unchanged; the list
                // must hold enough entries for both inherited index members.
                if (message != null)
                {
                    this.confirmationLabel.Text = message[confirmationMessage];
                    this.question.Text = message[questionIndex];
                }
            }
        }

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
        /// The raw button code is stored first. OK, Ignore, Continue, Cancel and Help then
        /// overwrite it with the matching DialogBoxResult, and any other code stays as the raw
        /// integer. The box closes in every case, Help included.
        /// </summary>
        protected void OnButtonClicked(object sender, int result)
        {
            this.Result[ResultIndex] = result;

            switch (result)
            {
                case (int)DialogBoxUtility.DialogResult.OK:
                    this.ValidateDialog(DialogBoxUtility.DialogBoxResult.OK);
                    break;

                case (int)DialogBoxUtility.DialogResult.Ignore:
                    this.ValidateDialog(DialogBoxUtility.DialogBoxResult.Ignore);
                    break;

                case (int)DialogBoxUtility.DialogResult.Continue:
                    this.ValidateDialog(DialogBoxUtility.DialogBoxResult.Continue);
                    break;

                case (int)DialogBoxUtility.DialogResult.Cancel:
                    this.CancelDialog();
                    break;

                case (int)DialogBoxUtility.DialogResult.Help:
                    this.HelpDialog();
                    break;
            }

            this.CloseDialogBox();
        }

        protected void ValidateDialog(DialogBoxUtility.DialogBoxResult result)
        {
            this.Result[ResultIndex] = result;
        }

        protected void CancelDialog()
        {
            this.Result[ResultIndex] = DialogBoxUtility.DialogBoxResult.Cancel;
        }

        protected void HelpDialog()
        {
            this.Result[ResultIndex] = DialogBoxUtility.DialogBoxResult.Help;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompatConfirmDialogBox));
            this.question = new System.Windows.Forms.Label();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.resultPictureBox = new System.Windows.Forms.PictureBox();
            this.commandBar = new JalteMex.Common.CompatibilityDialogBoxes.CompatibilityCommandBar();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // question
            // 
            resources.ApplyResources(this.question, "question");
            this.question.Name = "question";
            // 
            // confirmationLabel
            // 
            resources.ApplyResources(this.confirmationLabel, "confirmationLabel");
            this.confirmationLabel.Name = "confirmationLabel";
            // 
            // resultPictureBox
            // 
            this.resultPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.resultPictureBox.ErrorImage = null;
            this.resultPictureBox.Image = global::JalteMex.Properties.Resources.info;
            resources.ApplyResources(this.resultPictureBox, "resultPictureBox");
            this.resultPictureBox.InitialImage = null;
            this.resultPictureBox.Name = "resultPictureBox";
            this.resultPictureBox.TabStop = false;
            // 
            // commandBar
            // 
            this.commandBar.BackColor = System.Drawing.SystemColors.Control;
            this.commandBar.DialogBoxStyle = DialogBoxUtility.DialogBoxStyle.OK;
            resources.ApplyResources(this.commandBar, "commandBar");
            this.commandBar.Name = "commandBar";
            // 
            // CompatConfirmDialogBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.resultPictureBox);
            this.Controls.Add(this.confirmationLabel);
            this.Controls.Add(this.question);
            this.Controls.Add(this.commandBar);
            this.Name = "CompatConfirmDialogBox";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.Title = "Incompatible Firmware";
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
