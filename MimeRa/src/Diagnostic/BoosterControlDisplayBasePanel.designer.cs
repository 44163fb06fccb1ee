namespace MimeRa.Diagnostic
{
    partial class BoosterControlDisplayBasePanel
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoosterControlDisplayBasePanel));
            this.dtmTextControl1 = new CommonDtmControls.DtmTextControl();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // dtmTextControl1
            // 
            this.dtmTextControl1.AttributeName = null;
            this.dtmTextControl1.BackColor = System.Drawing.SystemColors.Control;
            this.dtmTextControl1.ConfigurationName = "RAM";
            resources.ApplyResources(this.dtmTextControl1, "dtmTextControl1");
            this.dtmTextControl1.Name = "dtmTextControl1";
            this.dtmTextControl1.ParameterName = "MPSA";
            this.dtmTextControl1.ReadOnly = true;
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.BackColor = System.Drawing.Color.White;
            this.panelContainer.Name = "panelContainer";
            // 
            // BoosterControlDisplayBasePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.dtmTextControl1);
            this.Name = "BoosterControlDisplayBasePanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Equal;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Equal;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Equal;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonDtmControls.DtmTextControl dtmTextControl1;
        private System.Windows.Forms.Panel panelContainer;
    }
}
