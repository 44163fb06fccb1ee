/*
 * Shows a caution popup for modifying the topology, starting with OK/Cancel buttons and the modify
 * hazard, avoidance and consequence texts. SetUserData first passes the whole array to the base
 * class. It then reads a message style from the second element and rebuilds the popup control to
 * match it. Finally it swaps in the downgrade texts when the third element reads "DownGrade".
 */
using System.ComponentModel;
using System.Windows.Forms;
using DD.FM;
using static DD.FM.Architecture.SafetyParams;
using GUIDeviceLibrary.SafetyPopup;
using ElviLia.Properties;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// Generic Safety Popup for Modify topology panel which contains safety message and add/remove message
    /// </summary>
    public class ModifyTopologySafetyDialogBox : GenericSafetyDialogBox
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModifyTopologySafetyDialogBox" /> class.
        /// </summary>
        public ModifyTopologySafetyDialogBox()
            : base(eSafetyType.Caution, Resources.ModifyTitle, ePopupButtonType.OkCancel)
        {
            Title = " ";
            StatementOfHazard = Resources.MODIFY_SAFETY_DIALOGBOX_HEADER;
            StatementOfAvoidance = Resources.MODIFY_SAFETY_DIALOGBOX_BODY;
            StatementOfConsequence = Resources.MODIFY_SAFETY_DIALOGBOX_FAILURE;
            InitializeComponent();

        }

        /// <summary>
        /// Sets the user data for the panel
        /// </summary>
        /// <param name="userData">The user data</param>
        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);

            if (userData != null)
            {
                // The second element must be a MsgStyle, so a non-null array with fewer than two
                // items, or with another type there, throws at this cast.
                var messageType = (MsgStyle)userData[1];
                // Styles other than OK and OKCancel leave the popup control as the constructor and
                // base class set it up.
                if (messageType == MsgStyle.OK)
                {
                    safetyPopupControl.InitializeSafetyPopup(eSafetyType.Caution, Resources.ModifyTitle,
                                                             ePopupButtonType.OkOnly);
                }
                else if (messageType == MsgStyle.OKCancel)
                {
                    safetyPopupControl.InitializeSafetyPopup(eSafetyType.Caution, Resources.ModifyTitle,
                                                             ePopupButtonType.OkCancel);
                    // The search includes nested child controls. Only the first control named
                    // "buttonCancel" is explicitly enabled and shown.
                    Control[] buttonCtrl = safetyPopupControl.Controls.Find("buttonCancel", true);

                    if (buttonCtrl.Length != 0)
                    {
                        buttonCtrl[0].Enabled = true;
                        buttonCtrl[0].Visible = true;
                    }
                }

                // The third element is optional and is matched by its string form, so any object
                // whose ToString gives "DownGrade" selects the downgrade texts.
                if (userData.Length >= 3)
                {
                    if (userData[2].ToString() == "DownGrade")
                    {
                        // These replace the texts set in the constructor; without a "DownGrade"
                        // marker the modify texts stay.
                        StatementOfHazard = Resources.MODIFY_SAFETY_DOWNGRADE_HEADER;
                        StatementOfAvoidance = Resources.MODIFY_SAFETY_DOWNGRADE_BODY;
                        StatementOfConsequence = Resources.MODIFY_SAFETY_DOWNGRADE_FAILURE;
                    }
                }
            }
        }


        #region WindowsFormsDesignerCode
        private IContainer components;
        
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyTopologySafetyDialogBox));
            this.SuspendLayout();
            // 
            // safetyPopupControl
            // 
            this.safetyPopupControl.PSBackColor.AttributeName = "";
            this.safetyPopupControl.PSBackColor.AttributeType = "";
            this.safetyPopupControl.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.safetyPopupControl.PSVisible.AttributeName = "";
            this.safetyPopupControl.PSVisible.AttributeType = "";
            this.safetyPopupControl.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.safetyPopupControl.PSWidgetIdentifer.AttributeName = "";
            this.safetyPopupControl.PSWidgetIdentifer.AttributeType = "";
            this.safetyPopupControl.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModifyTopologySafetyDialogBox";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Set;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
