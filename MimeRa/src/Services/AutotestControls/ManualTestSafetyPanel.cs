/*
 * Shows a warning-level safety popup with OK and Cancel buttons, whose title, hazard and
 * consequence texts come from the application's resources while the avoidance text stays empty.
 * The constructor builds the base dialog, then applies the layout and fills in the statements.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static DD.FM.Architecture.SafetyParams;
using GUIDeviceLibrary.SafetyPopup;
using GUILibraryInterfaces.Common.PropertyModel;
using MimeRa.Properties;

namespace MimeRa.Services.AutotestControls
{
    /// <summary>
    ///     A Safety Control Panel
    /// </summary>
    public class ManualTestSafetyPanel : GenericSafetyDialogBox
    {
        private IContainer components;

        #region --Construcors--

        /// <summary>
        ///     Creates a new instance of the <see cref="ManualTestSafetyPanel"/> class
        /// </summary>
        public ManualTestSafetyPanel()
            : base(eSafetyType.Warning, Resources.Message_WarningTitle, ePopupButtonType.OKCancel)
        {
            InitializeComponent();

            StatementOfHazard = Resources.Message_WarningDialogHeader;
            StatementOfConsequence = Resources.Message_WarningDialogFailure;
            StatementOfAvoidance = "";
        }

        #endregion

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only during explicit disposal; base.Dispose still runs
            // afterwards in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resets the binding attributes of both the inner popup and the panel, and sizes each to
        /// 888 by 438.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // safetyPopupControl
            // 
            safetyPopupControl.PSBackColor.AttributeName = "";
            safetyPopupControl.PSBackColor.AttributeType = "";
            safetyPopupControl.PSBackColor.Operation = default(OperationValue);
            safetyPopupControl.PSVisible.AttributeName = "";
            safetyPopupControl.PSVisible.AttributeType = "";
            safetyPopupControl.PSVisible.Operation = default(OperationValue);
            safetyPopupControl.PSWidgetIdentifer.AttributeName = "";
            safetyPopupControl.PSWidgetIdentifer.AttributeType = "";
            safetyPopupControl.PSWidgetIdentifer.Operation = default(OperationValue);
            safetyPopupControl.Size = new Size(888, 438);
            // 
            // ManualTestSafetyPanel
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ManualTestSafetyPanel";
            PSBackColor.AttributeName = "";
            PSBackColor.AttributeType = "";
            PSBackColor.Operation = default(OperationValue);
            PSVisible.AttributeName = "";
            PSVisible.AttributeType = "";
            PSVisible.Operation = default(OperationValue);
            PSWidgetIdentifer.AttributeName = "";
            PSWidgetIdentifer.AttributeType = "";
            PSWidgetIdentifer.Operation = default(OperationValue);
            Size = new Size(888, 438);
            ResumeLayout(false);
        }
    }
}
