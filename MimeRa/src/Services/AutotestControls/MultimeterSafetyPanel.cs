/*
 * Shows a warning popup with Yes/Cancel buttons and fixed hazard and avoidance text. Clicking OK
 * raises IsSafetyResultOk, so the owner learns the user confirmed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static DD.FM.Architecture.SafetyParams;

namespace MimeRa.Services.AutotestControls
{
    public class MultimeterSafetyPanel : GUIDeviceLibrary.SafetyPopup.SafetyPopupControl
    {
        public event CancelEventHandler IsSafetyResultOk;
        private System.ComponentModel.IContainer components;

        public MultimeterSafetyPanel()
        {
            // The consequence and user-action statements are set to empty strings, so only the
            // hazard and avoidance text carry content.
            this.StatementOfHazard = "Unintented equipment operation";
            this.StatementOfAvoidance = "Drive has to be disconnected from the mains";
            this.StatementOfConsequence = "";
            this.StatementOfUserAction = "";
            this.buttonOk.Click += new EventHandler(OnButtonClicked);
            this.InitializeSafetyPopup(eSafetyType.Warning, "WARNING", ePopupButtonType.YesCancel);
            // Centres the OK button horizontally and puts it 50 pixels above the bottom edge,
            // using the panel size at this point; for example, a 600-wide panel and a 100-wide
            // button give x = 250.
            this.buttonOk.Location = new System.Drawing.Point((Width - buttonOk.Width) / 2, this.Height - 50);
        }


        /// <summary>
        /// With no subscribers the click does nothing. Handlers receive a CancelEventArgs whose
        /// Cancel starts as false.
        /// </summary>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            CancelEventArgs args = null;
            if (IsSafetyResultOk != null)
            {
                args = new CancelEventArgs(false);
                IsSafetyResultOk(this, args);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(354, 248);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(197, 248);
            // 
            // MultimeterSafetyPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "MultimeterSafetyPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Dynamic;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Dynamic;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Dynamic;
            this.Size = new Size(746, 468);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
