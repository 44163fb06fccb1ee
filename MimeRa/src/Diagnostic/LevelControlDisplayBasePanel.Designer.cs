namespace MimeRa.Diagnostic
{
    partial class LevelControlDisplayBasePanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelControlDisplayBasePanel));
            this.dtmTextControl1 = new CommonDtmControls.DtmTextControl();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // dtmTextControl1
            // 
            this.dtmTextControl1.AttributeName = null;
            this.dtmTextControl1.ConfigurationName = "RAM";
            resources.ApplyResources(this.dtmTextControl1, "dtmTextControl1");
            this.dtmTextControl1.Name = "dtmTextControl1";
            this.dtmTextControl1.ParameterName = "MPSA";
            this.dtmTextControl1.ReadOnly = true;
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.Name = "panelContainer";
            // 
            // LevelControlDisplayBasePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.dtmTextControl1);
            this.Name = "LevelControlDisplayBasePanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.setToDefault;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.setToDefault;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.setToDefault;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonDtmControls.DtmTextControl dtmTextControl1;
        private System.Windows.Forms.Panel panelContainer;
    }
}
