/*
 * Extends the personalisation screen with two extra tabs, QR code customisation and auto backup,
 * and wires help so the help button opens the topic of the selected tab. CreateHMIPresenter must
 * run before BuildLayout, because both tab initialisers, ValidateDialog and HelpDialog go through
 * the V3 presenter it creates. BuildLayout fills each tab from the presenter's GetInfo data. When
 * the presenter accepts the changes, ValidateDialog writes the tab contents back with SetInfo
 * before deferring to the base validation.
 */
namespace NeraDriveFunctionsPanels.V3.Personalisation
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GUILibraryInterfaces.UIPresenter;
    using NeraDriveFunctionsPanels.Personalisation;
    using GUILibraryInterfaces.Common;
    using PropertyModel = GUILibraryInterfaces.Common.PropertyModel;

    public class NeraPersonalisationScreenV3 : NeraPersonalisationScreen
    {
        private QRCodeCustomization qrCodeCustomizationControl;
        private AutoBackup autoBackupControl;
        private Timer timer;
        private NeraPersonalisationScreenHMIPresenterV3 hmiPresenterV3;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// constructor
        /// </summary>
        public NeraPersonalisationScreenV3()
        {
            this.InitializeComponent();

            // Default help topic until a tab click replaces it with that tab's Tag.
            CommandBar.buttonHelp.Tag = "HHID=DTMHelp::IDH_HMI_CUSTOM";

            m_tabPersonalisation.Click += new EventHandler(this.m_tabPersonalisation_Click);
            CommandBar.buttonHelp.Click += new EventHandler(buttonHelp_Click);

        }

        private void m_tabPersonalisation_Click(object sender, EventArgs e)
        {
            // The handler only acts when the sender is a TabControl; a tab without a Tag sets both
            // the screen's Tag and the help tag to null.
            TabControl selectedTabControl = sender as TabControl;
            if (selectedTabControl != null)
            {
                this.Tag = selectedTabControl.SelectedTab?.Tag?.ToString();
                CommandBar.buttonHelp.Tag = selectedTabControl.SelectedTab?.Tag?.ToString();
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null tag into an empty string, so ShowHelp receives a
            // string even then.
            _hmiPresenter.ShowHelp(Convert.ToString(CommandBar.buttonHelp.Tag));
        }

        /// <summary>
        /// Create HMI Presenter
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is created once; later calls return the same instance and ignore the
            // new id. hmiPresenterV3 is only set on that first call, and the V3-specific methods
            // depend on it.
            if (_hmiPresenter == null)
            {
                hmiPresenterV3 = new NeraPersonalisationScreenHMIPresenterV3(id, this);
                _hmiPresenter = hmiPresenterV3;
            }
            return _hmiPresenter;
        }

        /// <summary>
        /// Get HMI Presenter
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return _hmiPresenter;
        }

        public override void BuildLayout( string context )
        {
            // The base layout is built first, then the QR tab and the auto-backup tab are appended
            // in that order.
            base.BuildLayout( context );
            this.InitializeQRCode();
            this.InitializeAutoBack();
            timer = new Timer { Interval = 1500, Enabled = true };
        }

        protected override void HelpDialog()
        {
            hmiPresenterV3.ShowHelp(Convert.ToString(this.Tag));
        }

        /// <summary> unloads the layout </summary>
        public override void Unload()
        {
            base.Unload();
        }

        /// <summary> destroys the layout </summary>
        public override void DestroyLayout()
        {
            base.DestroyLayout();
        }

        protected override bool ValidateDialog()
        {
            // The modified data type is updated before ValidateModification decides whether the
            // edits are accepted.
            hmiPresenterV3.UpdateModifiedDataType();

            bool valid = hmiPresenterV3.ValidateModification();

            if (valid)
            {
                // Eight strings in label/link pairs for entries 1 to 4, the same order
                // InitializeQRCode reads back.
                string[] qrCodeData =
                  {
                      this.qrCodeCustomizationControl.Label1, this.qrCodeCustomizationControl.Link1,
                      this.qrCodeCustomizationControl.Label2, this.qrCodeCustomizationControl.Link2,
                      this.qrCodeCustomizationControl.Label3, this.qrCodeCustomizationControl.Link3,
                      this.qrCodeCustomizationControl.Label4, this.qrCodeCustomizationControl.Link4
                  };

                hmiPresenterV3.SetInfo("QR_Code_Info", qrCodeData);
                // Two strings: the drop-down answer ("YES" or "NO") followed by the DRKP text as
                // typed.
                hmiPresenterV3.SetInfo("Auto_Backup", new string[] { this.autoBackupControl.DRKEValue, this.autoBackupControl.DRKPValue });
            }

            // The base result is returned whether or not the presenter accepted the modification;
            // on rejection only the SetInfo calls are skipped.
            return base.ValidateDialog();
        }

        private void InitializeQRCode()
        {
            TabPage qrCodePage = new TabPage(Properties.Resources.QR_Codes);
            qrCodePage.Tag = "HHID=DTMHelp::IDH_QR_CODES";
            this.qrCodeCustomizationControl = new QRCodeCustomization() { Dock = DockStyle.Fill };
            qrCodePage.Controls.Add(this.qrCodeCustomizationControl);
            base.AddTabPage(qrCodePage);

            // Anything other than an array of exactly eight strings, including null, leaves the
            // text boxes at their designer defaults.
            string[] qrCodeData = hmiPresenterV3.GetInfo("QR_Code_Info") as string[];

            if (qrCodeData != null && qrCodeData.Length == 8)
            {
                this.qrCodeCustomizationControl.Label1 = qrCodeData[0];
                this.qrCodeCustomizationControl.Link1 = qrCodeData[1];
                this.qrCodeCustomizationControl.Label2 = qrCodeData[2];
                this.qrCodeCustomizationControl.Link2 = qrCodeData[3];
                this.qrCodeCustomizationControl.Label3 = qrCodeData[4];
                this.qrCodeCustomizationControl.Link3 = qrCodeData[5];
                this.qrCodeCustomizationControl.Label4 = qrCodeData[6];
                this.qrCodeCustomizationControl.Link4 = qrCodeData[7];
            }
        }

        private void InitializeAutoBack()
        {
            TabPage autoBackUp = new TabPage(Properties.Resources.Auto_Backup);
            autoBackUp.Tag = autoBackUp.Tag = "HHID=DTMHelp::IDH_AUTO_BACKUP";
            this.autoBackupControl = new AutoBackup() { Dock = DockStyle.Fill };
            autoBackUp.Controls.Add(this.autoBackupControl);
            base.AddTabPage(autoBackUp);

            // Supported values are loaded before the current value below, because AutoBackup
            // selects an item only if the drop-down already contains it; a null or empty list
            // keeps the designer items.
            var values = hmiPresenterV3.GetInfo("GetDrkeSupportedValues") as List<string>;
            if (values != null && values.Count > 0)
            {
                this.autoBackupControl.DrkeSupportedValues = values;
            }

            string[] autoBackUpInfo = hmiPresenterV3.GetInfo("AutoBackUpInfo") as string[];
            // Only a two-element array is applied: element 0 selects the drop-down item and
            // element 1 fills the DRKP text box.
            if (autoBackUpInfo != null && autoBackUpInfo.Length == 2)
            {
                this.autoBackupControl.DRKEValue = autoBackUpInfo[0];
                this.autoBackupControl.DRKPValue = autoBackUpInfo[1];
            }

            // The unboxing cast requires GetInfo to return a boxed int; a null result or another
            // type throws here.
            int keypadStatus = (int)hmiPresenterV3.GetInfo("KeypadState");
            this.autoBackupControl.SetKeypadState(keypadStatus);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the three PS property models get empty attribute names and types and no
        /// operation.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "NeraPersonalisationScreenV3";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = PropertyModel.OperationValue.None;
            this.ResumeLayout(false);
        }
    }
}
