namespace MimeRa.Services.AutotestControls
{
    partial class SupplyPowerUC
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Effectuer les tâches de nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplyPowerUC));
            this.pbProgressIcon = new System.Windows.Forms.PictureBox();
            this.lblPowerSupplyTestResult = new System.Windows.Forms.Label();
            this.lblFanSpeed = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl24VPowerSupplyVal = new System.Windows.Forms.Label();
            this.lblCustomr24V = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbProgressIcon
            // 
            this.pbProgressIcon.Image = global::MimeRa.Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIcon, "pbProgressIcon");
            this.pbProgressIcon.Name = "pbProgressIcon";
            this.pbProgressIcon.TabStop = false;
            // 
            // lblPowerSupplyTestResult
            // 
            resources.ApplyResources(this.lblPowerSupplyTestResult, "lblPowerSupplyTestResult");
            this.lblPowerSupplyTestResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblPowerSupplyTestResult.Name = "lblPowerSupplyTestResult";
            // 
            // lblFanSpeed
            // 
            resources.ApplyResources(this.lblFanSpeed, "lblFanSpeed");
            this.lblFanSpeed.Name = "lblFanSpeed";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lbl24VPowerSupplyVal
            // 
            resources.ApplyResources(this.lbl24VPowerSupplyVal, "lbl24VPowerSupplyVal");
            this.lbl24VPowerSupplyVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl24VPowerSupplyVal.Name = "lbl24VPowerSupplyVal";
            // 
            // lblCustomr24V
            // 
            resources.ApplyResources(this.lblCustomr24V, "lblCustomr24V");
            this.lblCustomr24V.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblCustomr24V.Name = "lblCustomr24V";
            // 
            // SupplyPowerUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblCustomr24V);
            this.Controls.Add(this.lbl24VPowerSupplyVal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pbProgressIcon);
            this.Controls.Add(this.lblPowerSupplyTestResult);
            this.Controls.Add(this.lblFanSpeed);
            this.Controls.Add(this.btnTest);
            this.Name = "SupplyPowerUC";
            // 
            // 
            // 
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            // 
            // 
            // 
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            // 
            // 
            // 
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbProgressIcon;
        private System.Windows.Forms.Label lblPowerSupplyTestResult;
        private System.Windows.Forms.Label lblFanSpeed;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl24VPowerSupplyVal;
        private System.Windows.Forms.Label lblCustomr24V;
    }
}
